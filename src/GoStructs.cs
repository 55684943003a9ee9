using UnityEngine;


// implemented public since GoConfig needs to see it, but not internal use
public enum GoUpdateType
{
	Update,
	LateUpdate,
	FixedUpdate,
	TimeScaleIndependentUpdate
}


public enum GoLoopType
{
	RestartFromBeginning,
	PingPong
}


// for future use; when a tween is added it can verify properties are not already used


public enum GoDuplicatePropertyRuleType
{
	None,
	RemoveRunningProperty,
	DontAddCurrentProperty
}

public enum GoTweenState
{
	Running,
	Paused,
	Complete,
	Destroyed
}

/// <summary>
/// Power-of-two values so types combine, e.g. Position | Eulers = 5.
/// </summary>
[System.Flags]
public enum GoShakeType
{
	Position = 1,
	Scale = 2,
	Eulers = 4
}

public enum GoSmoothingType
{
	Lerp,
	Slerp
}
