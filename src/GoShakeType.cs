using System;

// Specifies the type of shake we apply
[Flags]
public enum GoShakeType
{
	/// <summary>
	/// Powers of two so types combine, e.g. Position | Eulers is 5.
	/// </summary>
	Position = 1,
	Scale = 2,
	Eulers = 4
}
