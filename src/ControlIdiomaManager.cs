using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Texts of the current scene in the player's language. Lives on "IdiomaManager" in the first
/// scene and persists across scenes; a second copy removes itself.
/// Language files: Resources/Idiomas/<idioma>/<scene>, one "*key=text" a line.
/// </summary>
public class ControlIdiomaManager : MonoBehaviour {

	static ControlIdiomaManager instancia;

	Dictionary<string, string> textos = new Dictionary<string, string>();

	void Awake () {
		// Only the first copy stays; escenaLogos is loaded again after the ending.
		if (instancia) {
			DestroyImmediate(gameObject);
			return;
		}
		instancia = this;
		DontDestroyOnLoad(gameObject);
	}

	// Replaces the loaded texts with the scene's file in the language of DatosGlobales.
	public void loadLanguageFile(string sceneName){
		string idioma = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>().idioma;
		textos.Clear();

		TextAsset fichero = Resources.Load<TextAsset>("Idiomas/" + idioma + "/" + sceneName);

		foreach (string lineaLeida in fichero.text.Split('\n')) {
			string linea = lineaLeida.TrimEnd('\r');
			// The key ends at the first '='; the text may hold more.
			int igual = linea.IndexOf('=');
			if (igual < 0) {
				continue;
			}
			textos[linea.Substring(0, igual)] = linea.Substring(igual + 1);
		}
	}

	// The text of the key, or the key itself when the file has no such key.
	public string getText(string key){
		string texto;
		if (textos.TryGetValue(key, out texto)) {
			return texto;
		}
		return key;
	}
}
