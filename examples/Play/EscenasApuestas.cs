// Scene table: the gambling missions (escenaRuleta, escenaPoker, escenaRasca, escenaReta, escenaTraga).
// Each scene: its controller on objetoJuego<Game>, the intro (ControlIntroCandy on CanvasDialogoSimple,
// typing on TextoIntro; its last Ok is the game's OkIntroTerminado), the game's canvas, the bars,
// the gambling alert and the replay/exit buttons.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Escenas
{
	static void Apuestas(Dictionary<string, Action> t)
	{
		t["escenaRuleta"] = () =>
		{
			ControlJuegoRuleta ruleta = Objeto("objetoJuegoRuleta", typeof(ControlJuegoRuleta)).GetComponent<ControlJuegoRuleta>();
			Referencia(ruleta, "PrefabRuleton", Prefab("PrefabRuleton", typeof(ControlRuleton)));
			ComunApuestas(true);
			// AceptarApuesta switches the main camera off while the wheel spins.
			Objeto("Main Camera", typeof(Camera)).tag = "MainCamera";
			Hijos(Objeto("ButtonApostar"), Objeto("TextApostar", typeof(Text), typeof(ControlTextoApostarRuleta)).name);
			Hijos(Objeto("CanvasRuleta"), "ButtonRojo", "ButtonNegro", "ButtonApostar");
			Dinerito(GameObject.Find("CanvasRuleta"));
			Hijos(Objeto("CanvasResultado"), "TextAposti", "TextResultati", "wrong", "bien");
		};

		t["escenaPoker"] = () =>
		{
			Objeto("objetoJuegoPoker", typeof(ControlJuegoPoker));
			ComunApuestas(true);
			GameObject canvas = Objeto("CanvasPoker");
			for (int i = 1; i <= 5; i++)
			{
				Hijos(canvas, "TextCarta" + i, "ImageCarta" + i, "Carta" + i + "Back");
				Hijos(canvas, Hijos(Objeto("Hold" + i, typeof(Toggle)), "TextHold" + i).name);
			}
			Hijos(canvas, Hijos(Objeto("ButtonRepartir"), "TextRepartir").name, Hijos(Objeto("ButtonRepartir2"), "TextRepartir2").name,
				Hijos(Objeto("ImagePremios"), "TextPremios").name, Hijos(Objeto("PanelResultado"), "TextResultado").name,
				"ImageWrong", "ImageGanar");
			Dinerito(canvas);
		};

		t["escenaRasca"] = () =>
		{
			Objeto("objetoJuegoRasca", typeof(ControlJuegoRasca));
			ComunApuestas(true);
			GameObject canvas = Objeto("CanvasRasca");
			for (int i = 1; i <= 4; i++)
				Hijos(canvas, "Text" + i, Objeto("Rasca" + i, typeof(Button), typeof(Animator), typeof(ControlBotonRasca)).name);
			Hijos(canvas, "ImageWrong", "ImageGanar");
		};

		t["escenaReta"] = () =>
		{
			Objeto("objetoJuegoReta", typeof(ControlJuegoReta));
			ComunApuestas(true);
			GameObject canvas = Objeto("CanvasReta");
			Dinerito(canvas);
			// Labels whose scene text is their language key.
			foreach (string etiqueta in new[] { "Resultados", "Cuotas", "Cantidad", "Ganancia", "GananciaNumero", "BotonApostar" })
				Hijos(canvas, Texto("Text" + etiqueta, "*" + char.ToLowerInvariant(etiqueta[0]) + etiqueta.Substring(1)).name);
			// Shows stake x odds; it finds objetoJuegoReta and DineritoApuestas when added.
			GameObject.Find("TextGananciaNumero").AddComponent<ControlTextGananciaReta>();
			Hijos(canvas, "TextEquipos1", "TextEquipos2", Hijos(Objeto("ButtonApostar"), "TextBotonApostar").name);
			// The eight scorelines AceptarApuestaPulsado draws, and their odds ('.' decimals). The eight
			// are equally likely, so odds below 7 pay the player less than the stake on average.
			string[] goles = { "0-0", "1-0", "2-0", "3-0", "1-1", "0-1", "0-2", "0-3" };
			string[] cuotas = { "6.00", "4.50", "6.50", "6.80", "5.00", "5.50", "6.60", "6.90" };
			for (int i = 1; i <= 8; i++)
			{
				Hijos(canvas, Hijos(Objeto("ButtonResultado" + i, typeof(Button)), Texto("TextResultado" + i, goles[i - 1]).name).name);
				Hijos(canvas, Hijos(Objeto("ButtonCuota" + i, typeof(Button)), Texto("TextCuota" + i, cuotas[i - 1]).name).name);
			}
			Hijos(Objeto("CanvasResultado"), "TextoResultante", "TextoGolesFinales", "ImageWrong", "ImageAcertar");
		};

		t["escenaTraga"] = () =>
		{
			ControlJuegoTraga traga = Objeto("objetoJuegoTraga", typeof(ControlJuegoTraga)).GetComponent<ControlJuegoTraga>();
			// Its Start finds these by name: the blanks made for its public fields go.
			UnityEngine.Object.DestroyImmediate(traga.ButtonSalir);
			UnityEngine.Object.DestroyImmediate(traga.ButtonPremio);
			UnityEngine.Object.DestroyImmediate(traga.TextPremio);
			ComunApuestas(false);
			Hijos(Objeto("CanvasTraga"), Objeto("TextDineroTraga", typeof(Text), typeof(ControlTextDineroTraga)).name,
				Hijos(Objeto("ButtonPremio"), "TextPremio").name, "ButtonSalir");
			// After objetoJuegoTraga and CanvasAlertaJuego: the machine finds them when added.
			Objeto("JuegoTraga", typeof(ControlMaquinaTraga));
		};
	}

	/// <summary>What every gambling scene holds: title, intro, bars, alert, exit and (but the slot machine) replay.</summary>
	static void ComunApuestas(bool rejugar)
	{
		Texto("TextTitulo", "");
		GameObject intro = Objeto("CanvasDialogoSimple", typeof(ControlIntroCandy));
		intro.GetComponent<ControlIntroCandy>().numfrases = 3;
		// The intro's Next calls ControlIntroCandy.NextClickado, its Ok the game's OkIntroTerminado.
		TextTyperDialogos typer = Objeto("TextoIntro", typeof(Text), typeof(TextTyperDialogos)).GetComponent<TextTyperDialogos>();
		typer.botonNext.name = "ButtonNextIntro";
		typer.botonOk.name = "ButtonOkIntro";
		Hijos(intro, "TextoIntro");
		Hijos(Objeto("CanvasBarritasSumar"), Objeto("BarritasSumar", typeof(ControlBarras)).name);
		// The alert's Ok calls the game's OkAlertaJuegoPulsado.
		Objeto("TextAlertaJuego", typeof(Text), typeof(TextTyperAlertas)).GetComponent<TextTyperAlertas>().botonOk.name = "ButtonOkAlerta";
		Hijos(Objeto("CanvasAlertaJuego"), "TextAlertaJuego");
		Hijos(Objeto("ButtonSalir"), "TextSalir");
		if (rejugar) Hijos(Objeto("ButtonRejugar"), "TextRejugar");
	}

	/// <summary>The stake counter of the betting games, with its +/- buttons, on the game's canvas.</summary>
	static void Dinerito(GameObject canvas)
	{
		Hijos(canvas, Objeto("DineritoApuestas", typeof(Text), typeof(ControlDineritoApuestas)).name, "ButtonMas", "ButtonMenos", "ImageMax");
	}
}
