using UnityEngine;

/// <summary>
/// Typer of the true/false quiz (on TextPregunta and TextRespuesta). The question is typed and
/// then ButtonTrue and ButtonFalse show; the explanation is typed and then ButtonOk shows.
/// </summary>
public class TextTyperTrueFalse : TextTyperDialogos {

	private GameObject botonTrue;
	private GameObject botonFalse;

	void Awake () {
		// The buttons are found here, before ControlEscenaMagico hides them in its Start.
		botonTrue = GameObject.Find("ButtonTrue");
		botonFalse = GameObject.Find("ButtonFalse");
		botonOk = GameObject.Find("ButtonOk");
	}

	public void SetTextoPregunta(string texto)
	{
		Escribir(texto, botonTrue, botonFalse);
	}

	public void SetTextoRespuesta(string texto)
	{
		Escribir(texto, botonOk);
	}
}
