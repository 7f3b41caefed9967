// Scene table: the account scene (log in, register, new game, play without connection).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Escenas
{
	static void Cuenta(Dictionary<string, Action> t)
	{
		t["MenuInicialBD"] = () =>
		{
			// Outside the canvases: it keeps running and showing messages while they are hidden.
			Objeto("database", typeof(database));
			Controles(Objeto("PanelMessage"), "ButtonOkMessage", "TextMessage");
			GameObject login = Objeto("CanvasLogin");
			Controles(login,
				"PanelUser", "TextUser", "InputUser", "TextInputUser",
				"PanelPass", "TextPass", "InputPass", "TextInputPass",
				"ButtonLogin", "TextLogin", "ButtonRegister", "TextRegister",
				"PanelEdad", "TextEdad", "InputEdad", "TextInputEdad",
				"PanelPoblacion", "TextPoblacion", "InputPoblacion", "TextInputPoblacion",
				"ButtonChico", "TextChico", "ButtonChica", "TextChica");
			Hijos(login, "posBotonRegistrar2", "posChico", "posChica", "ImagenCorrect");
			Controles(Objeto("CanvasNoConexion"),
				"ButtonContinuarSinCon", "TextBotoncontinuarSinCon",
				"ButtonNuevaPartidaSinCon", "TextBotonNuevaPartidaSinCon");
			Controles(Objeto("CanvasJugar"),
				"ButtonContinuar", "TextBotoncontinuar",
				"ButtonNuevaPartida", "TextBotonNuevaPartida");
		};
	}

	/// <summary>Controls placed under a canvas, each with its label inside: pairs of names (control, label).</summary>
	static void Controles(GameObject canvas, params string[] pares)
	{
		for (int i = 0; i < pares.Length; i += 2)
			Hijos(Hijo(canvas, pares[i]), pares[i + 1]);
	}
}
