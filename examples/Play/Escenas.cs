// The scene table: for each scene the code loads, the scripts it holds on the objects their code
// looks up, and the few inspector values a job needs. Scenes are not written; objects that only
// need to exist are made blank by GameObject.Find. Each part of the game fills its scenes in its
// own file (EscenasInicio, EscenasCuenta, EscenasApuestas, EscenasPreguntas, EscenasPaseo).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static partial class Escenas
{
	/// <summary>Another controller to place in the next loaded scene (the command load's third word).</summary>
	public static string ScriptExtra;

	private static readonly Dictionary<string, Action> tabla = new Dictionary<string, Action>();

	static Escenas()
	{
		Inicio(tabla);
		Cuenta(tabla);
		Apuestas(tabla);
		Preguntas(tabla);
		Paseo(tabla);
	}

	public static void Construir(string escena)
	{
		if (tabla.TryGetValue(escena, out Action construir)) construir();
		ScriptExtra = null;
	}

	/// <summary>An object of the scene with the given scripts.</summary>
	public static GameObject Objeto(string nombre, params Type[] scripts)
	{
		GameObject g = new GameObject(nombre);
		foreach (Type t in scripts) g.AddComponent(t);
		return g;
	}

	/// <summary>A prefab with the given scripts: kept outside the scene until a script instantiates it.</summary>
	public static GameObject Prefab(string nombre, params Type[] scripts)
	{
		GameObject g = EngineHost.CreatePrefab(nombre);
		foreach (Type t in scripts) g.AddComponent(t);
		return g;
	}

	/// <summary>The destination glow prefab, with the script that reacts to the player; its parts Ray, Sparkles and Ring are tinted by mission type.</summary>
	public static GameObject Llama(string nombre, Type script)
	{
		GameObject llama = Prefab(nombre, typeof(Renderer), script);
		foreach (string parte in new[] { "Ray", "Sparkles", "Ring" })
			Prefab(parte, typeof(Renderer)).transform.SetParent(llama.transform);
		return llama;
	}

	/// <summary>A label whose scene text is given (often the key its script looks up).</summary>
	public static Text Texto(string nombre, string texto)
	{
		Text t = new GameObject(nombre).AddComponent<Text>();
		t.text = texto;
		return t;
	}

	/// <summary>An object with the given scripts placed under a parent.</summary>
	public static GameObject Hijo(GameObject padre, string nombre, params Type[] scripts)
	{
		GameObject g = Objeto(nombre, scripts);
		g.transform.SetParent(padre.transform);
		return g;
	}

	/// <summary>Sets a script's scene reference, removing the blank object the engine stand-in had filled the field with.</summary>
	public static void Referencia(Component c, string campo, Object valor)
	{
		FieldInfo f = c.GetType().GetField(campo);
		Object blanco = f.GetValue(c) as Object;
		if (blanco) Object.DestroyImmediate(blanco is Component b ? b.gameObject : blanco);
		f.SetValue(c, valor);
	}

	/// <summary>Objects placed under a parent, so that hiding the parent hides them.</summary>
	public static GameObject Hijos(GameObject padre, params string[] nombres)
	{
		foreach (string n in nombres)
		{
			GameObject hijo = GameObject.Find(n) ?? new GameObject(n);
			hijo.transform.SetParent(padre.transform);
		}
		return padre;
	}
}
