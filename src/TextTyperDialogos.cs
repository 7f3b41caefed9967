using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Types a dialogue line into the Text on this object, a letter at a time. While a line is not
/// the last one the Next button shows; on the last line Next hides and Ok shows once the line is
/// fully typed. A new call replaces the line being typed. TextTyperAlertas and
/// TextTyperTrueFalse type the same way.
/// </summary>
public class TextTyperDialogos : MonoBehaviour {

	// Set in the scene: the dialogue's Next and Ok buttons (Find can't see them once hidden).
	public GameObject botonNext;
	public GameObject botonOk;

	private const float fPausaLetra = 0.02f;

	private Text tTexto;
	// Counts the calls; a typing coroutine stops as soon as a newer call starts.
	private int iEscritura;

	public void SetTexto(string texto, bool ultimaFrase)
	{
		botonOk.SetActive(false);
		botonNext.SetActive(!ultimaFrase);
		Escribir(texto, ultimaFrase ? botonOk : null);
	}

	/// <summary>Types the text, then shows the given buttons.</summary>
	protected void Escribir(string texto, params GameObject[] botonesAlFinal)
	{
		tTexto = GetComponent<Text>();
		iEscritura++;
		tTexto.text = "";
		StartCoroutine(Teclear(texto, botonesAlFinal, iEscritura));
	}

	IEnumerator Teclear(string texto, GameObject[] botonesAlFinal, int iVez)
	{
		for (int i = 0; i < texto.Length; i++)
		{
			tTexto.text += texto[i];
			yield return new WaitForSeconds(fPausaLetra);
			// A newer line took over.
			if (iVez != iEscritura) yield break;
		}

		foreach (GameObject boton in botonesAlFinal)
		{
			if (boton)
			{
				boton.SetActive(true);
			}
		}
	}
}
