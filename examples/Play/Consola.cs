// The start's commands: each line a command, as DESIGN.md lists them; after each, one frame runs.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Consola
{
	/// <summary>Empties the world and plugs the scene table into the engine stand-in.</summary>
	public static void Preparar()
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		EngineHost.Reset();
		EngineHost.SceneBuilder = Escenas.Construir;
	}

	public static void Ejecutar(string linea)
	{
		string[] p = linea.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0 || p[0].StartsWith("#")) return;
		switch (p[0])
		{
			case "load":
				Escenas.ScriptExtra = p.Length > 2 ? p[2] : null;
				EngineHost.LoadScene(p[1]);
				break;
			case "click":
				Clic(p[1], p.Length > 2 ? (int?)int.Parse(p[2]) : null);
				break;
			case "type":
				Buscar(p[1]).GetComponent<Text>().text = p.Length > 2 ? p[2] : "";
				break;
			case "toggle":
				Toggle casilla = Buscar(p[1]).GetComponent<Toggle>();
				casilla.isOn = !casilla.isOn;
				break;
			case "send":
				string[] q = linea.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
				GameObject destino = Buscar(q[1]), otro = q.Length > 3 ? Buscar(q[3]) : null;
				object arg = q[2] == "OnTriggerEnter" ? otro.GetComponent<Collider>() : q[2] == "OnCollisionEnter" ? new Collision(otro) : null;
				// No trigger or collision comes while either side's Rigidbody has detectCollisions off.
				if (arg != null && new[] { destino, otro }.Any(g => g.GetComponents<Rigidbody>().Any(r => !r.detectCollisions))) break;
				destino.SendMessage(q[2], arg);
				break;
			case "score":
				Buscar("ShapesManager").GetComponent<ShapesManager>().score = int.Parse(p[1]);
				break;
			case "axis":
				EngineHost.SetAxis(p[1], float.Parse(p[2], CultureInfo.InvariantCulture));
				break;
			case "seed":
				UnityEngine.Random.InitState(int.Parse(p[1]));
				return;
			case "wait":
				EngineHost.Run(float.Parse(p[1], CultureInfo.InvariantCulture));
				return;
			case "show":
				Mostrar();
				return;
			default:
				throw new ArgumentException("unknown command: " + p[0]);
		}
		string escena = Application.loadedLevelName;
		EngineHost.Frame();
		// A scene loaded at the end of that frame starts on the next one.
		if (Application.loadedLevelName != escena) EngineHost.Frame();
	}

	/// <summary>What a UI button's OnClick does: Script.Method on the first active object holding it, or Object/Script.Method.</summary>
	public static void Clic(string destino, int? valor)
	{
		string objeto = destino.Contains('/') ? destino.Split('/')[0] : null;
		string[] sm = destino.Substring(destino.IndexOf('/') + 1).Split('.');
		MonoBehaviour mb = EngineHost.Escena()
			.Where(g => g.activeInHierarchy && (objeto == null || g.name == objeto))
			.Select(g => (MonoBehaviour)g.GetComponents<MonoBehaviour>().FirstOrDefault(c => c.GetType().Name == sm[0]))
			.FirstOrDefault(m => m != null);
		if (mb == null) throw new ArgumentException("no active " + destino);
		MethodInfo m = mb.GetType().GetMethod(sm[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		m.Invoke(mb, valor.HasValue ? new object[] { valor.Value } : null);
	}

	/// <summary>An object of the scene by name, active or not.</summary>
	public static GameObject Buscar(string nombre)
	{
		return EngineHost.Escena().FirstOrDefault(g => g.name == nombre && g.activeInHierarchy)
			?? EngineHost.Escena().FirstOrDefault(g => g.name == nombre)
			?? throw new ArgumentException("no object " + nombre);
	}

	public static void Mostrar()
	{
		Console.WriteLine("[" + Application.loadedLevelName + "]");
		foreach (GameObject g in EngineHost.Escena())
			if (g.activeInHierarchy && g.GetComponents<Text>().Length > 0 && g.GetComponent<Text>().text != "")
				Console.WriteLine("  " + g.name + ": " + g.GetComponent<Text>().text);
	}
}
