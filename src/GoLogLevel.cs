/*
 * Log levels, ordered from None through Info and Warn to Error.
 */
using UnityEngine;

public enum GoLogLevel
{
	None,
	Info,
	Warn,
	Error
}
