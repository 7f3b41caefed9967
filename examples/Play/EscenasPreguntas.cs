// Scene table: (to be filled).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Escenas
{
	static void Preguntas(Dictionary<string, Action> t)
	{
	}
}
