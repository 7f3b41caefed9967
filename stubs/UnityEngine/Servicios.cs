// Stand-in for the Unity engine's services: Time, Input, Debug, Application, Resources, PlayerPrefs,
// WWW and WWWForm, and the plain assets (AudioClip, Sprite, Material, TextAsset).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		/// <summary>
		/// An axis the host never set reads 0, with no smoothing; Unity throws for an axis not set
		/// up.
		/// </summary>
		public static float GetAxis(string eje) { return EngineHost.ejes.TryGetValue(eje, out float v) ? v : 0f; }
	}

	public static class Debug
	{
		public static void Log(object mensaje) { Console.WriteLine(mensaje); }
	}

	public enum RuntimePlatform { LinuxPlayer }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>
		/// Always LinuxPlayer, whatever machine runs it.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string escena) { EngineHost.escenaPendiente = escena; }
		/// <summary>Ends the host; saved settings are written, as Unity does on quit.</summary>
		public static void Quit() { PlayerPrefs.Save(); EngineHost.QuitRequested = true; }
	}

	public static class Resources
	{
		/// <summary>The folder holding the game's resources: Resources beside the program.</summary>
		public static readonly string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		/// <summary>
		/// Only a TextAsset from a .txt file loads; any other type gives null, unlike Unity.
		/// </summary>
		public static T Load<T>(string ruta) where T : Object
		{
			string fichero = Path.Combine(Folder, ruta + ".txt");
			if (typeof(T) != typeof(TextAsset) || !File.Exists(fichero)) return null;
			return (T)(Object)new TextAsset { name = ruta, text = File.ReadAllText(fichero) };
		}
		/// <summary>
		/// Does nothing here.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	public class TextAsset : Object { public string text; }
	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Material : Object
	{
		public Color color = Color.white;
		/// <summary>
		/// Ignores both arguments, so color is unchanged; in Unity this sets the named shader
		/// property.
		/// </summary>
		public void SetColor(string nombre, Color valor) { }
	}

	/// <summary>Saved settings, written to a file (PlayerPrefs.txt in Folder) by Save and on quit, so they survive a restart.</summary>
	public static class PlayerPrefs
	{
		public static string Folder = Environment.GetEnvironmentVariable("PLAYERPREFS_DIR") ?? ".";
		private static Dictionary<string, string> valores;
		private static string cargadoDe;

		private static string Fichero { get { return Path.Combine(Folder, "PlayerPrefs.txt"); } }
		private static Dictionary<string, string> Valores
		{
			get
			{
				if (valores == null || cargadoDe != Fichero)
				{
					cargadoDe = Fichero;
					valores = File.Exists(Fichero)
						? File.ReadAllLines(Fichero).Where(l => l.Contains('\t')).ToDictionary(l => l.Split('\t')[0], l => l.Substring(l.IndexOf('\t') + 1))
						: new Dictionary<string, string>();
				}
				return valores;
			}
		}

		public static bool HasKey(string clave) { return Valores.ContainsKey(clave); }
		public static void SetInt(string clave, int v) { Poner(clave, v.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string clave, float v) { Poner(clave, v.ToString("R", CultureInfo.InvariantCulture)); }
		/// <summary>
		/// Tabs and line breaks become spaces, unlike Unity, which stores the string as given.
		/// </summary>
		public static void SetString(string clave, string v) { Poner(clave, (v ?? "").Replace("\t", " ").Replace("\n", " ")); }
		public static int GetInt(string clave) { return Valores.TryGetValue(clave, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0; }
		public static float GetFloat(string clave) { return Valores.TryGetValue(clave, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f; }
		public static string GetString(string clave) { return Valores.TryGetValue(clave, out string v) ? v : ""; }
		public static void Save()
		{
			Directory.CreateDirectory(Folder);
			File.WriteAllLines(Fichero, Valores.Select(p => p.Key + "\t" + p.Value));
		}
		private static void Poner(string clave, string v) { Valores[clave] = v; }
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> campos = new List<KeyValuePair<string, string>>();
		public void AddField(string nombre, string valor) { campos.Add(new KeyValuePair<string, string>(nombre, valor ?? "")); }
		public void AddField(string nombre, int valor) { AddField(nombre, valor.ToString(CultureInfo.InvariantCulture)); }
	}

	/// <summary>A real HTTP POST of the form's fields; HttpClient honours the HTTP_PROXY setting.</summary>
	public class WWW
	{
		private static readonly HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		private readonly Task tarea;
		public string text { get; private set; }
		public string error { get; private set; }
		public bool isDone { get { return tarea.IsCompleted; } }

		public WWW(string url, WWWForm form)
		{
			tarea = Enviar(url, form);
		}

		private async Task Enviar(string url, WWWForm form)
		{
			try
			{
				HttpResponseMessage r = await cliente.PostAsync(url, new FormUrlEncodedContent(form.campos)).ConfigureAwait(false);
				text = await r.Content.ReadAsStringAsync().ConfigureAwait(false);
				if (!r.IsSuccessStatusCode) error = ((int)r.StatusCode).ToString() + " " + r.ReasonPhrase;
			}
			catch (Exception e)
			{
				error = e.Message;
				text = "";
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float segundos;
		internal float hasta;
		public WaitForSeconds(float segundos) { this.segundos = segundos; }
	}
}
