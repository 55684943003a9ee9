using UnityEngine;


// for internal use since the target can be of any type needing this ensures it implements the equivalent op for TargetType=T
public interface IGenericProperty
{
	/// <summary>
	/// Name of the property an implementation targets.
	/// </summary>
	string propertyName { get; }
}
