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
}
