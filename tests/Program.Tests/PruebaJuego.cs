// Base of the tests: a fresh world with its own PlayerPrefs folder, driven by the start's commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class PruebaJuego : IDisposable
{
	protected readonly string carpeta = Path.Combine(Path.GetTempPath(), "pruebas-" + Guid.NewGuid().ToString("N"));

	protected PruebaJuego()
	{
		PlayerPrefs.Folder = carpeta;
		Consola.Preparar();
		UnityEngine.Random.InitState(7);
		Ejecutar("load escenaLogos");
	}

	public void Dispose()
	{
		EngineHost.Reset();
		if (Directory.Exists(carpeta)) Directory.Delete(carpeta, true);
	}

	/// <summary>Runs the start's commands, one a line.</summary>
	protected static void Ejecutar(params string[] lineas)
	{
		foreach (string l in lineas) Consola.Ejecutar(l);
	}

	protected static string Texto(string objeto) { return Consola.Buscar(objeto).GetComponent<Text>().text; }
	protected static bool Activo(string objeto) { return EngineHost.Escena().Any(g => g.name == objeto && g.activeInHierarchy); }
	protected static string Escena { get { return Application.loadedLevelName; } }
	protected static ControlDatosGlobales Datos { get { return GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>(); } }
	protected static ControlMisiones Misiones { get { return GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>(); } }

	/// <summary>The scene's text of a key, which its language file must hold.</summary>
	protected static string Clave(string clave)
	{
		string texto = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>().getText(clave);
		Assert.NotEqual(clave, texto);
		return texto;
	}

	/// <summary>What the city leaves when it enters a mission: the mission chosen and in play, its scene loaded.</summary>
	protected static void Entrar(int mision, string escena)
	{
		Misiones.misionActiva = mision;
		Misiones.estado = TipoEstado.enJuego;
		Ejecutar("load " + escena);
	}

	/// <summary>Back in the city after the first day's mission: the day advanced, the mission recorded and no longer in play.</summary>
	protected static void Vuelta(int mision)
	{
		Assert.Equal("escenaCiudad", Escena);
		Assert.Equal(1, Datos.dia);
		Assert.Equal(mision, Datos.aMisionesJugadas[0]);
		Assert.Equal(TipoEstado.nada, Misiones.estado);
	}
}
