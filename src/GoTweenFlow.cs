using UnityEngine;


/// <summary>
/// How a path is interpolated between its nodes.
/// </summary>
public enum GoSplineType
{
	StraightLine,
	QuadraticBezier,
	CubicBezier,
	CatmullRom
}

/// <summary>
/// specifies where to look for GoLookAtType.NextPathNode and GoLookAtType.TargetTransform
/// </summary>
public enum GoLookAtType
{
	/// <summary>
	/// all rotations will be zeroed
	/// </summary>
	None,
	
	/// <summary>
	/// makes the object look at the next (future) node
	/// </summary>
	NextPathNode,
	
	/// <summary>
	/// makes the object look at the target transform
	/// </summary>
	TargetTransform
}
