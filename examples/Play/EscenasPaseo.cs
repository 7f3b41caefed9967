// Scene table: (to be filled).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Escenas
{
	static void Paseo(Dictionary<string, Action> t)
	{
	}
}
