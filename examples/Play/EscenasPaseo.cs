// Scene table: the candy and sky games, the walks (dialogue scenes and the city walk), the ending,
// and the city's moving scenery (pedestrians and cars).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Escenas
{
	static void Paseo(Dictionary<string, Action> t)
	{
		foreach (string tipo in new[] { "Familia", "Amistad", "Emocional" })
		{
			t["escenaCandy" + tipo] = TablaPaseo.Candy;
			t["escenaCielo" + tipo] = TablaPaseo.Cielo;
		}
		foreach (string tipo in new[] { "Dinero", "Familia", "Amistad", "Emocional" })
			t["escenaPaseo" + tipo] = TablaPaseo.DialogoPaseo;
		t["escenaCiudadPaseo"] = TablaPaseo.CiudadPaseo;
		t["escenaFinal"] = TablaPaseo.Final;
	}

	/// <summary>The city's moving scenery (pedestrians and cars), placed by the city's entry.</summary>
	static void TranseuntesCiudad()
	{
		TablaPaseo.Transeunte("peaton1", typeof(ControlAnonimos), new[] { new Vector3(5, 0, 5), new Vector3(5, 0, 12), new Vector3(-3, 0, 12) });
		TablaPaseo.Transeunte("peaton2", typeof(ControlAnonimos), new[] { new Vector3(-15, 0, -5), new Vector3(-15, 0, 6), new Vector3(-8, 0, 6), new Vector3(-8, 0, -5) });
		TablaPaseo.Transeunte("coche1", typeof(ControlCoche), new[] { new Vector3(-60, 0, 30), new Vector3(60, 0, 30), new Vector3(60, 0, 35), new Vector3(-60, 0, 35) });
		TablaPaseo.Transeunte("coche2", typeof(ControlCoche), new[] { new Vector3(40, 0, -60), new Vector3(40, 0, 60), new Vector3(45, 0, 60), new Vector3(45, 0, -60) });
	}

	// The scenes of this file and their helpers, apart from the other parts of the table.
	static class TablaPaseo
	{
		internal static GameObject Punto(string nombre, float x, float z)
		{
			GameObject g = new GameObject(nombre);
			g.transform.position = new Vector3(x, 0, z);
			return g;
		}

		/// <summary>The one-panel dialogue: a canvas, with the given scripts, holding the typed text (with its Next and Ok buttons).</summary>
		internal static GameObject Dialogo(params Type[] scripts)
		{
			GameObject canvas = Objeto("CanvasDialogoSimple", scripts);
			Hijo(canvas, "TextoIntro", typeof(Text), typeof(TextTyperDialogos));
			return canvas;
		}

		/// <summary>The bars that show a mission's bonus, hidden by the games until the end.</summary>
		internal static void BarritasSumar()
		{
			Hijo(Objeto("CanvasBarritasSumar"), "BarritasSumar", typeof(ControlBarras));
		}

		// Candy (missions 27, 36, 45): the match-3 board stands in as ShapesManager (its score is set by the host).
		internal static void Candy()
		{
			Objeto("objetoJuegoCandy", typeof(ControlJuegoCandy));
			GameObject canvasJuego = Objeto("CanvasJuego");
			Hijo(canvasJuego, "TextReloj", typeof(Text));
			Hijo(canvasJuego, "Reloj", typeof(ControlReloj));
			Hijo(Objeto("Juego"), "ShapesManager", typeof(ShapesManager));
			Dialogo(typeof(ControlIntroCandy)).GetComponent<ControlIntroCandy>().numfrases = 3;
			BarritasSumar();
		}

		// Sky game (missions 28, 37, 46): good and bad things fall from the launcher; the host delivers the catches.
		internal static void Cielo()
		{
			Objeto("ObjetoJuegoCielo", typeof(ControlObjetoJuegoCielo));
			GameObject canvasJuego = Objeto("CanvasJuego");
			Hijo(canvasJuego, "ScoreText", typeof(Text));
			Hijo(canvasJuego, "TextReloj", typeof(Text));
			Hijo(canvasJuego, "Reloj", typeof(ControlRelojCielo));

			GameObject juego = Objeto("JuegoCielo");
			foreach (string sprite in new[] { "SpriteChico", "SpriteChica" })
				Hijo(juego, sprite, typeof(Rigidbody), typeof(Animator), typeof(ScriptControlProtaCielo));
			GameObject bueno = Prefab("ObjetoBueno", typeof(Rigidbody), typeof(ControlObjetoCielo));
			bueno.GetComponent<ControlObjetoCielo>().bSumar = true;
			GameObject malo = Prefab("ObjetoMalo", typeof(Rigidbody), typeof(ControlObjetoCielo));
			GameObject lanzador = Hijo(juego, "LanzadorObjetos", typeof(ControlCreadorDeObjetos));
			lanzador.transform.position = new Vector3(0, 10, 0);
			lanzador.GetComponent<ControlCreadorDeObjetos>().aObjetosALanzar = new[] { bueno, malo };
			Hijo(juego, "SueloCielo", typeof(ControlInferiorCielo)).transform.position = new Vector3(0, -6, 0);

			Dialogo(typeof(ControlIntroCielo)).GetComponent<ControlIntroCielo>().numfrases = 3;
			BarritasSumar();
		}

		// The walk's dialogue and result scene (missions 8, 29, 38, 47). ObjetoPaseo is not placed:
		// the first visit's Find makes it and it is kept for the return. Pictures are left to Find.
		internal static void DialogoPaseo()
		{
			Objeto("objetoJuegoPaseo", typeof(ControlPaseoAmistad));
			Dialogo();
			GameObject canvasFinal = Objeto("CanvasFinal");
			Hijo(canvasFinal, "TextTitulo", typeof(Text));
			Hijo(canvasFinal, "TextFinal", typeof(Text));
			Objeto("BarritasSumar", typeof(ControlBarras));
		}

		// The city walk: destinations per kind, the characters, the flame, the brother and the cannons.
		internal static void CiudadPaseo()
		{
			// The mission's starting points (pos_<localizacion>) of the four walks.
			Punto("pos_pizzeria", 20, 0);
			Punto("pos_casa", -20, 0);
			Punto("pos_lonja", 0, 20);
			Punto("pos_parque", 0, -20);

			foreach (string prota in new[] { "chico", "chica" })
			{
				GameObject p = Objeto(prota, typeof(Collider));
				p.tag = "Player";
				Hijo(Hijo(p, "FlechaGuiaDummy" + (prota == "chico" ? "Chico" : "Chica"), typeof(ControlFlechaGuia)), "FlechaGuia", typeof(Renderer));
				// The point the brother keeps up with, just behind the player at the family walk's start.
				Hijo(p, "PuntoSeguirHermano").transform.position = new Vector3(-20, 0, 1);
			}

			// The HUD's pictures and labels are left to Find; the clock is placed.
			Objeto("Reloj", typeof(ControlRelojPaseo));

			// The rock cannons, aimed across the emotional walk's way.
			GameObject roca = Prefab("roca", typeof(Rigidbody), typeof(ControlRoca));
			for (int i = 1; i <= 3; i++)
			{
				GameObject canion = Objeto("canionRocas" + i, typeof(ControlCanion));
				canion.transform.position = new Vector3(-30, 2, -20 - 10 * i);
				canion.transform.rotation = Quaternion.FromToRotation(Vector3.forward, new Vector3(1, 0, 0));
				Referencia(canion.GetComponent<ControlCanion>(), "Roca", roca);
			}

			// The pizza walk goes from client to pizzeria (odd points) and back; the others go from place to place.
			ControlCiudadPaseo c = Objeto("ciudad_juego", typeof(ControlCiudadPaseo)).GetComponent<ControlCiudadPaseo>();
			c.arrayPuntosDestinoDinero = new[] { Punto("destinoDinero1", 40, 10), Punto("destinoDinero2", 20, 0), Punto("destinoDinero3", 30, 40), Punto("destinoDinero4", 20, 0) };
			c.arrayPuntosDestinoFamilia = new[] { Punto("destinoFamilia1", -40, 10), Punto("destinoFamilia2", -50, 40), Punto("destinoFamilia3", -20, 50) };
			c.arrayPuntosDestinoAmistad = new[] { Punto("destinoAmistad1", 10, 40), Punto("destinoAmistad2", -15, 45), Punto("destinoAmistad3", 5, 70) };
			c.arrayPuntosDestinoEmocional = new[] { Punto("destinoEmocional1", -10, -40), Punto("destinoEmocional2", 10, -60), Punto("destinoEmocional3", -5, -80) };

			// Friends in the order of their HUD images; the pizza walk's clients are taken from them too.
			List<GameObject> secundarios = new List<GameObject>();
			foreach (string amigo in new[] { "chino", "choni", "deportista", "freak", "gordo", "malote", "negra", "pija" })
				secundarios.Add(Personaje(amigo));
			c.secundarios = secundarios.ToArray();
			Referencia(c, "gPizzero", Personaje("pizzero"));

			GameObject hermano = Prefab("hermano", typeof(Rigidbody), typeof(Animator), typeof(ControlSecundarioPerseguidor), typeof(ControlHermanito));
			Referencia(c, "ghermano", hermano);

			Referencia(c, "gParticle", Llama("llama", typeof(ControlFlamaPaseo)));
		}

		/// <summary>A walk character: its script is off until the walk places it at a destination.</summary>
		internal static GameObject Personaje(string nombre)
		{
			GameObject g = Prefab(nombre, typeof(Animator), typeof(ControlSecundariosCiudadPaseo));
			g.GetComponent<ControlSecundariosCiudadPaseo>().enabled = false;
			return g;
		}

		// The ending: five pictures and five text panels, the bars, the suggestion canvas.
		internal static void Final()
		{
			Objeto("ObjetoEscenaFinal", typeof(ControlObjetoEscenaFinal));
			GameObject textos = Objeto("CanvasTextos");
			Panel<ControlFinalaEmocional>(textos, "PanelEmocionall", "TextoIntroEmocional").numfrases = 3;
			Panel<ControlFinalFamilia>(textos, "PanelFamiliaa", "TextoIntroFamilia").numfrases = 3;
			Panel<ControlFinalAmistad>(textos, "PanelAmistadd", "TextoIntroAmistad").numfrases = 3;
			Panel<ControlFinalDinero>(textos, "PanelDineroo", "TextoIntroDinero").numfrases = 3;
			Panel<ControlFinalGanar>(textos, "PanelNormall", "TextoIntroNormal").numfrases = 3;

			GameObject sugerencia = Objeto("CanvasSugerencia");
			Hijo(sugerencia, "TextInputSugerencia", typeof(Text));
			Hijo(sugerencia, "TextSugerencia", typeof(Text));
			// The ten pictures are left to Find.
			Objeto("BarritasSumar", typeof(ControlBarras));
		}

		internal static T Panel<T>(GameObject canvas, string panel, string texto) where T : MonoBehaviour
		{
			GameObject p = Hijo(canvas, panel, typeof(T));
			Hijo(p, texto, typeof(Text), typeof(TextTyperDialogos));
			return p.GetComponent<T>();
		}

		/// <summary>A pedestrian or car at its first waypoint, with its loop of waypoints.</summary>
		internal static void Transeunte(string nombre, Type script, Vector3[] puntos)
		{
			GameObject g = Objeto(nombre, typeof(Rigidbody), script);
			g.transform.position = puntos[0];
			GameObject[] aPuntos = new GameObject[puntos.Length];
			for (int i = 0; i < puntos.Length; i++)
			{
				aPuntos[i] = new GameObject("punto_" + nombre + "_" + (i + 1));
				aPuntos[i].transform.position = puntos[i];
			}
			if (script == typeof(ControlCoche)) g.GetComponent<ControlCoche>().aPuntos = aPuntos;
			else g.GetComponent<ControlAnonimos>().aPuntos = aPuntos;
		}
	}
}
