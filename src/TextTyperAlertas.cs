using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Types an alert into the Text on this object, a letter at a time, and then shows the alert's
/// Ok button. The button's OnClick calls the scene's Ok handler (e.g.
/// BotonOkAlertaEntrarCityPulsado, OkAlertaJuegoPulsado).
/// </summary>
public class TextTyperAlertas : MonoBehaviour {

	// Set in the scene: the alert's Ok button.
	public GameObject botonOk;

	private const float fPausaLetra = 0.02f;

	private Text tTexto;
	// Counts the calls; a typing coroutine stops as soon as a newer call starts.
	private int iEscritura;

	public void SetTexto(string texto, bool mostrarOk)
	{
		tTexto = GetComponent<Text>();
		iEscritura++;

		// Ok stays hidden until the whole alert has been typed.
		botonOk.SetActive(false);

		tTexto.text = "";
		StartCoroutine(Escribir(texto, mostrarOk, iEscritura));
	}

	IEnumerator Escribir(string texto, bool mostrarOk, int iVez)
	{
		for (int i = 0; i < texto.Length; i++)
		{
			tTexto.text += texto[i];
			yield return new WaitForSeconds(fPausaLetra);
			if (iVez != iEscritura) yield break;
		}

		if (mostrarOk)
		{
			botonOk.SetActive(true);
		}
	}
}
