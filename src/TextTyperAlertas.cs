using UnityEngine;

/// <summary>
/// Types an alert into the Text on this object, a letter at a time, and then shows the alert's
/// Ok button. The button's OnClick calls the scene's Ok handler (e.g.
/// BotonOkAlertaEntrarCityPulsado, OkAlertaJuegoPulsado). An alert has no Next button.
/// </summary>
public class TextTyperAlertas : TextTyperDialogos {

	public new void SetTexto(string texto, bool mostrarOk)
	{
		// Ok stays hidden until the whole alert has been typed.
		botonOk.SetActive(false);
		Escribir(texto, mostrarOk ? botonOk : null);
	}
}
