/*
 * Runs the figure-selection screen: a click on either figure shows its ground highlight, hides the
 * other and reveals the OK button; OK stores the choice in ControlDatosGlobales and loads Intro.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlMenuInicial : MonoBehaviour {

	ControlDatosGlobales cDG;
	ControlIdiomaManager IM;
	GameObject gChicoClick;
	GameObject gChicaClick;
	GameObject gBotonOk;
	public AudioClip sonidoBotones;

	void Start () {
		cDG = GameObject.Find ("DatosGlobales").GetComponent<ControlDatosGlobales>();
		IM = GameObject.Find ("IdiomaManager").GetComponent<ControlIdiomaManager>();
		IM.loadLanguageFile (Application.loadedLevelName);
		// The label's current text is the lookup key for the translated string that replaces it.
		GameObject.Find ("TextSeleccionar").GetComponent<Text> ().text = IM.getText(GameObject.Find ("TextSeleccionar").GetComponent<Text> ().text);
		gBotonOk=GameObject.Find("BotonOk");
		gBotonOk.SetActive(false);
		// Both highlights are found while still active, since GameObject.Find skips inactive
		// objects, and only then hidden.
		gChicoClick = GameObject.Find("ChicoSuelo");
		gChicaClick = GameObject.Find("ChicaSuelo");
		gChicoClick.SetActive(false);
		gChicaClick.SetActive(false);
	}
	

	void Update () {
	}

	public void ChicoSeleccionado(){

		if (sonidoBotones) {
			SoundManager.instance.PlaySingle(sonidoBotones);
		}

		gChicoClick.SetActive(true);
		gChicaClick.SetActive(false);
		gBotonOk.SetActive(true);
	}

	public void ChicaSeleccionado(){

		if (sonidoBotones) {
			SoundManager.instance.PlaySingle(sonidoBotones);
		}

		gChicoClick.SetActive(false);
		gChicaClick.SetActive(true);
		gBotonOk.SetActive(true);
	}

	public void BotnOkPulsado(){

		if (sonidoBotones) {
			SoundManager.instance.PlaySingle(sonidoBotones);
		}

		// The choice is read back from the highlight: true only if ChicoSuelo is the active one.
		cDG.SetChico(gChicoClick.activeSelf);
		Application.LoadLevel("Intro");
	}
}
