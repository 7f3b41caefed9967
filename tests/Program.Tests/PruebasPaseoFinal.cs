// The ending chosen by the bars and cash, and the city's moving scenery.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PruebasPaseoFinal : PruebaJuego
{
	/// <summary>
	/// Each of these five ending names has a Chico and a Chica image, giving ten images, and
	/// exactly one of them may be active.
	/// </summary>
	static readonly string[] finales = { "Bien", "MalDinero", "MalFamilia", "MalAmistad", "MalEmocional" };

	/// <summary>
	/// Each case is checked in order: Emocional, then Familia, then Amistad, then Dinero. The first
	/// bar below 0.5, or cash below 500, picks the ending. In the first case both emocional 0.4 and
	/// familia 0.3 fail, yet Emocional wins. A bar of exactly 0.5 and cash of exactly 500 pass,
	/// which leads to the winning ending.
	/// </summary>
	[Theory]
	[InlineData(0.4f, 0.3f, 0.5f, 500f, true, "Emocional", "ControlFinalaEmocional", "*perder")]
	[InlineData(0.5f, 0.4f, 0.3f, 600f, false, "Familia", "ControlFinalFamilia", "*perderFamilia")]
	[InlineData(0.6f, 0.5f, 0.49f, 100f, true, "Amistad", "ControlFinalAmistad", "*perderAmistad")]
	[InlineData(0.5f, 0.5f, 0.5f, 499f, false, "Dinero", "ControlFinalDinero", "*perderDinero")]
	[InlineData(0.5f, 0.5f, 0.5f, 500f, true, "Normal", "ControlFinalGanar", "*ganar")]
	public void ElPrimerFalloEligeElFinalSusFrasesYLaSugerenciaSeGuarda(float emocional, float familia, float amigos, float cash, bool chico, string final, string script, string clave)
	{
		Datos.fEmocional = emocional;
		Datos.fFamilia = familia;
		Datos.fAmigos = amigos;
		Datos.fDineroCash = cash;
		Datos.bChico = chico;
		Ejecutar("load escenaFinal");
		// "Normal" maps to the Bien images and every other ending to Mal plus its name, so
		// ("Familia", chico false) gives "ImageMalFamiliaChica".
		string imagen = "Image" + (final == "Normal" ? "Bien" : "Mal" + final) + (chico ? "Chico" : "Chica");
		Assert.Equal(new[] { imagen }, finales.SelectMany(f => new[] { "Image" + f + "Chico", "Image" + f + "Chica" }).Where(Activo));
		Assert.False(Activo("BarritasSumar"));
		// The bars panel appears only after 4 s, and the texts canvas is still hidden then.
		Ejecutar("wait 4");
		Assert.True(Activo("BarritasSumar"));
		Assert.False(Activo("CanvasTextos"));

		Ejecutar("wait 7");
		// The panel name repeats the ending's last letter, so "Familia" gives "PanelFamiliaa" and
		// "Normal" gives "PanelNormall".
		string panel = "Panel" + final + final[final.Length - 1];
		Assert.False(Activo("BarritasSumar"));
		// Only one active object whose name starts with "Panel" may exist at this point, and it
		// must be the expected one.
		Assert.Equal(new[] { panel }, EngineHost.Escena().Where(g => g.name.StartsWith("Panel") && g.activeInHierarchy).Select(g => g.name));
		Assert.Equal(Clave(clave + "1"), Texto("TextoIntro" + final));
		Ejecutar("click " + script + ".NextClickado", "click " + script + ".NextClickado", "wait 3");
		Assert.Equal(Clave(clave + "3"), Texto("TextoIntro" + final));
		Assert.True(Activo("botonOk"));
		// A click past the last line changes nothing.
		Ejecutar("click " + script + ".NextClickado", "wait 3");
		Assert.Equal(Clave(clave + "3"), Texto("TextoIntro" + final));

		// The final button hides the texts and shows the suggestion input with its prompt.
		Ejecutar("click ControlObjetoEscenaFinal.PulsarBotonFinal", "wait 2");
		Assert.False(Activo("CanvasTextos"));
		Assert.Equal(Clave("*introduceSugerencia"), Texto("TextInputSugerencia"));
		Ejecutar("type TextSugerencia Más misiones con amigos", "click ControlObjetoEscenaFinal.SugerenciaEscrita");
		// The typed suggestion is kept both in Datos and in PlayerPrefs under "sugerencia".
		Assert.Equal("Más misiones con amigos", Datos.sugerencia);
		Assert.Equal("Más misiones con amigos", PlayerPrefs.GetString("sugerencia"));
		Ejecutar("wait 2");
		Assert.Equal("escenaLogos", Escena);
	}

	/// <summary>
	/// Each object gets its own radius for counting as "at" a point.
	/// </summary>
	[Theory]
	[InlineData("peaton1", 0.8f)]
	[InlineData("coche2", 0.2f)]
	public void PeatonesYCochesRecorrenSusPuntosEnBucle(string nombre, float radio)
	{
		Ejecutar("load escenaCiudad");
		GameObject g = GameObject.Find(nombre);
		List<GameObject> puntos = EngineHost.Escena().Where(p => p.name.StartsWith("punto_" + nombre + "_")).ToList();
		List<int> visitas = new List<int>();
		// The loop runs 3000 steps of 0.02 s, which is 60 s of play.
		for (int f = 0; f < 3000; f++)
		{
			Ejecutar("wait 0.02");
			// FindIndex returns the first point within the radius, or -1 when the object is
			// between points.
			int cerca = puntos.FindIndex(p => Vector3.Distance(p.transform.position, g.transform.position) < radio);
			// A point seen on several frames in a row is recorded once, so visitas holds the order
			// of arrival.
			if (cerca >= 0 && (visitas.Count == 0 || visitas[visitas.Count - 1] != cerca)) visitas.Add(cerca);
		}
		// Each point in turn, the first again after the last, at least twice round.
		int n = puntos.Count;
		Assert.True(visitas.Count >= 2 * n);
		// With n = 4 and a first visit of 2, the visits must read 2, 3, 0, 1, 2, 3, 0, 1, and so
		// on, which proves the route wraps from the last point to the first.
		Assert.Equal(Enumerable.Range(visitas[0], visitas.Count).Select(i => i % n), visitas);
	}
}
