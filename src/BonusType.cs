/*
 * Flags enum of bonus effects; None is zero, DestroyWholeRowColumn is bit 1.
 */
using UnityEngine;
using System;
[Flags]
public enum BonusType
{ 
	None = 0,
	DestroyWholeRowColumn = 1,
}
