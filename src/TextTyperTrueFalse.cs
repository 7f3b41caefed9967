using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Typer of the true/false quiz (on TextPregunta and TextRespuesta). The question is typed and
/// then ButtonTrue and ButtonFalse show; the explanation is typed and then ButtonOk shows.
/// </summary>
public class TextTyperTrueFalse : MonoBehaviour {

	private GameObject botonTrue;
	private GameObject botonFalse;
	private GameObject botonOk;

	private const float fPausaLetra = 0.02f;

	private Text tTexto;
	// Counts the calls; a typing coroutine stops as soon as a newer call starts.
	private int iEscritura;

	void Awake () {
		// The buttons are found here, before ControlEscenaMagico hides them in its Start.
		botonTrue = GameObject.Find("ButtonTrue");
		botonFalse = GameObject.Find("ButtonFalse");
		botonOk = GameObject.Find("ButtonOk");
	}

	public void SetTextoPregunta(string texto)
	{
		tTexto = GetComponent<Text>();
		iEscritura++;
		tTexto.text = "";
		StartCoroutine(Escribir(texto, true, iEscritura));
	}

	public void SetTextoRespuesta(string texto)
	{
		tTexto = GetComponent<Text>();
		iEscritura++;
		tTexto.text = "";
		StartCoroutine(Escribir(texto, false, iEscritura));
	}

	IEnumerator Escribir(string texto, bool esPregunta, int iVez)
	{
		for (int i = 0; i < texto.Length; i++)
		{
			tTexto.text += texto[i];
			yield return new WaitForSeconds(fPausaLetra);
			if (iVez != iEscritura) yield break;
		}

		if (esPregunta)
		{
			botonTrue.SetActive(true);
			botonFalse.SetActive(true);
		}
		else
		{
			botonOk.SetActive(true);
		}
	}
}
