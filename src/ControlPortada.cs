/*
 * Runs the title screen: Start loads saved settings from PlayerPrefs through ControlDatosGlobales,
 * sets the sound-toggle image from bsonidos and starts background music. The image's active state
 * is the sound setting; each language button copies it back, sets idioma and saves before loading
 * MenuInicialBD, and exit saves before quitting.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlPortada : MonoBehaviour {

	ControlDatosGlobales cDG;
	ControlIdiomaManager IM;
	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;
	GameObject ImagenNoMusic;

	void Start () {

		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		
		cDG.CargarDatosGlobalesPlayerPrefs();

		GameObject.Find("BotonJokatu").SetActive(true);
		GameObject.Find("BotonJugar").SetActive(true);
		GameObject.Find("ButtonExit").SetActive(true);
		GameObject.Find("ButtonMusic").SetActive(true);
		
		ImagenNoMusic = GameObject.Find ("ImagenNoMusic");
		// An active ImagenNoMusic stands for bsonidos being true.
		if (cDG.bsonidos) {
			ImagenNoMusic.SetActive(true);
		} else {
			ImagenNoMusic.SetActive(false);
		}

		if (cancionFondo) {
			SoundManager.instance.PlayMusic(cancionFondo);
		}
	}
	

	void Update () {
	}

	public void JugarPulsado(){

		if (sonidoBotones) {
			SoundManager.instance.PlaySingle(sonidoBotones);
		}

		cDG.bsonidos = ImagenNoMusic.activeSelf;
		cDG.idioma="Castellano";
		cDG.GrabarDatosGlobalesPlayerPrefs();
		Application.LoadLevel("MenuInicialBD");
	}

	public void JokatuPulsado(){

		if (sonidoBotones) {
			SoundManager.instance.PlaySingle(sonidoBotones);
		}

		cDG.bsonidos = ImagenNoMusic.activeSelf;;
		cDG.idioma="Euskera";
		cDG.GrabarDatosGlobalesPlayerPrefs();
		Application.LoadLevel("MenuInicialBD");
	}

	public void sonidoPulsado(){
		// The image is flipped first and bsonidos copied from it, so both stay equal; switching on
		// restarts the music, switching off plays the button clip and stops the music source.
		ImagenNoMusic.SetActive (!ImagenNoMusic.activeSelf);
		cDG.bsonidos = ImagenNoMusic.activeSelf;

		if (cDG.bsonidos) {
						if (cancionFondo) {
								SoundManager.instance.PlayMusic (cancionFondo);
						}
				} else {
					if (sonidoBotones) {
						SoundManager.instance.PlaySingle(sonidoBotones);
					}
						SoundManager.instance.musicSource.Stop ();
				}
	}

	public void SalirPulsado(){

		if (sonidoBotones) {
			SoundManager.instance.PlaySingle(sonidoBotones);
		}

		cDG.bsonidos = ImagenNoMusic.activeSelf;
		cDG.GrabarDatosGlobalesPlayerPrefs();
		Application.Quit();
	}

}
