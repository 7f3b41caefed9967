// Scene table: the opening scenes, the character choice, the intro and the city.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Escenas
{
	static void Inicio(Dictionary<string, Action> t)
	{
		t["escenaLogos"] = () =>
		{
			Objeto("DatosGlobales", typeof(ControlDatosGlobales));
			Objeto("IdiomaManager", typeof(ControlIdiomaManager));
			Objeto("MisionesGlobales", typeof(ControlMisiones));
			Objeto("SoundManager", typeof(SoundManager));
			Objeto("Logos", typeof(ControlLogos));
		};
		t["escenaPortada"] = () =>
		{
			Objeto("Canvas", typeof(ControlPortada));
		};
	}
}
