// Scene table: the opening scenes, the character choice, the intro and the city.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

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
		t["MenuInicial"] = TablaInicio.MenuInicial;
		t["Intro"] = TablaInicio.Intro;
		t["escenaCiudad"] = () =>
		{
			TablaInicio.Ciudad();
			TranseuntesCiudad();
		};
	}

	// The scenes of this file and their helpers, apart from the other parts of the table.
	static class TablaInicio
	{
		// Character choice: ControlMenuInicial on Canvas; the characters get the clicks.
		internal static void MenuInicial()
		{
			Objeto("Canvas", typeof(ControlMenuInicial));
			Texto("TextSeleccionar", "*seleccionar");
			Objeto("BotonOk");
			// The highlight under each character, shown on its pick.
			Objeto("ChicoSuelo");
			Objeto("ChicaSuelo");
			Objeto("Chico", typeof(ControlChicoClick), typeof(Collider));
			Objeto("Chica", typeof(ControlChicaClick), typeof(Collider));
		}

		// Intro: five panels of *frase lines (3 + 2 + 2 + 2 + 2), one bar highlighted on each later panel.
		internal static void Intro()
		{
			ControlIntro intro = Objeto("Canvas", typeof(ControlIntro)).GetComponent<ControlIntro>();
			intro.numfrases = 3;
			intro.numfrasesDinero = 2;
			intro.numfrasesFamilia = 2;
			intro.numfrasesAmigos = 2;
			intro.numfrasesEmocional = 2;
			// ControlIntro hides a panel before it finds that panel's text and Ok button, so they
			// stand beside the panel, not under it. The later panels' buttons start hidden.
			foreach (string p in new[] { "Normal", "Dinero", "Familia", "Amigos", "Emocional" })
			{
				Objeto("Panel" + p);
				Dialogo("TextoIntro" + p, Objeto("BotonNext" + p), Objeto("BotonOK" + p), p == "Normal");
			}
			foreach (string b in new[] { "BarraDinero", "BarraFamilia", "BarraAmigos", "BarraEmocional" })
				Objeto(b, typeof(ControlAnimBarrasIntro));
		}

		// City: ControlCiudad keeps the chosen character, whose phones, arrow and UI it finds by name.
		internal static void Ciudad()
		{
			// Both characters stand in the city, each with its guide arrow and its two phones.
			foreach (string s in new[] { "Chico", "Chica" })
			{
				GameObject prota = Objeto(s.ToLower(), typeof(UnityChanControlScriptWithRgidBodyJoystick), typeof(Animator), typeof(Rigidbody), typeof(Collider));
				prota.tag = "Player";
				Hijo(Hijo(prota, "FlechaGuiaDummy" + s, typeof(ControlFlechaGuia)), "FlechaGuia", typeof(Renderer));
				GameObject movil = Hijo(prota, "CanvasMovil" + s);
				Hijo(movil, "Movil", typeof(Animation));
				for (int i = 1; i <= 2; i++)
					Hijo(Hijo(movil, "Boton" + i + s, typeof(Image), typeof(Button), typeof(ControlBotonMovil)), "TextBoton" + i, typeof(Text));
				GameObject menu = Hijo(prota, "CanvasMovilMenu" + s);
				Hijo(menu, "MovilMenu", typeof(Animation));
				foreach (string b in new[] { "Idioma", "Sonido", "Salir" })
					Hijo(Hijo(menu, "Boton" + b + s, typeof(Button)), "TextBoton" + b, typeof(Text));
			}
			Objeto("BotonMenu", typeof(Button));
			Objeto("BotonMensaje", typeof(Button));
			Objeto("TextDia", typeof(Text));
			Alerta(Objeto("PanelAlertasEntrada"), "TextAlertasEntrada", "BotonOkAlertaEntrada");
			Alerta(Objeto("PanelAlertasApostar"), "TextAlertasApostar", "BotonOkAlertaApostar");
			GameObject mensaje = Objeto("PanelMensajeInicial");
			Dialogo("TextMensajeInicial", Hijo(mensaje, "BotonNextMensajeInicial"), Hijo(mensaje, "BotonOkMensajeInicial"), true)
				.transform.SetParent(mensaje.transform);
			Hijo(mensaje, "ImagenInicial", typeof(Image));
			Objeto("BarritasSumar", typeof(ControlBarras));
			Objeto("Barritas", typeof(ControlBarras));
			// The places missions send the player to, 30 apart, facing the street.
			foreach (TipoLocalizacion l in Enum.GetValues(typeof(TipoLocalizacion)))
			{
				GameObject pos = Objeto("pos_" + l);
				pos.transform.position = new Vector3(30f * (int)l, 0f, 20f);
				pos.transform.rotation = Quaternion.FromToRotation(Vector3.forward, new Vector3(0f, 0f, -1f));
			}

			ControlCiudad ciudad = Objeto("ControlCiudad", typeof(ControlCiudad)).GetComponent<ControlCiudad>();
			// The glow at the destination enters the chosen mission; its parts are tinted by mission type.
			Referencia(ciudad, "gParticle", Llama("gParticle", typeof(ControlFlamaCiudad)));
			Referencia(ciudad, "imagenErrorPrefab", Prefab("imagenError", typeof(Image)));
			// The secondary characters waiting at the destinations: one prefab for each g<secundario> field.
			foreach (TipoSecundario s in Enum.GetValues(typeof(TipoSecundario)))
				if (typeof(ControlCiudad).GetField("g" + s) != null)
					Referencia(ciudad, "g" + s, Prefab(s.ToString()));
		}

		/// <summary>A text typed by TextTyperDialogos, with its Next and Ok buttons (shown or hidden to begin with).</summary>
		static GameObject Dialogo(string nombre, GameObject next, GameObject ok, bool visibles)
		{
			TextTyperDialogos typer = Objeto(nombre, typeof(Text), typeof(TextTyperDialogos)).GetComponent<TextTyperDialogos>();
			Referencia(typer, "botonNext", next);
			Referencia(typer, "botonOk", ok);
			next.SetActive(visibles);
			ok.SetActive(visibles);
			return typer.gameObject;
		}

		/// <summary>An alert text typed by TextTyperAlertas under its panel, with the panel's Ok button.</summary>
		static void Alerta(GameObject panel, string texto, string boton)
		{
			TextTyperAlertas typer = Hijo(panel, texto, typeof(Text), typeof(TextTyperAlertas)).GetComponent<TextTyperAlertas>();
			Referencia(typer, "botonOk", Hijo(panel, boton));
		}
	}
}
