/*
 * Shows a dialogue with the active mission's secondary character, then applies the mission's two
 * rewards and returns to the city scene. Start frees unused assets, shows the character chosen by
 * the mission's secundario with its background pair, and derives the range of dialogue lines from
 * that character's starting line and parametroEscena. NextClickado moves one line at a time up to
 * the last. OkClickado closes the dialogue, updates the bars from bonus1 and bonus2 and chains
 * MostrarBarrasGuay after 2 s and FindeJuego 1 s later, which marks the mission played, advances
 * the day and loads escenaCiudad.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlHistoriaDinero : MonoBehaviour {	

	private ControlDatosGlobales cDG;
	private ControlIdiomaManager IM; 	
	private ControlMisiones cM;

	//Control de audio
	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;

	/// <summary>
	/// Last dialogue line number, computed once in Start.
	/// </summary>
	private int numfrases;

	/// <summary>
	/// Line currently displayed; "*frase" plus this number is the language key.
	/// </summary>
	private int fraseActual;

	private GameObject gTextoIntro;
	//Personajes
	private GameObject ImagenPersonajeChoni;
	private GameObject ImagenPersonajeAma;
	private GameObject ImagenPersonajeDeportista;
	private GameObject CanvasDialogo;
	private GameObject Barritas;

	//Fondos
	private GameObject fondoCasa;
	private GameObject fondoBar;
	private GameObject fondoParque;

	private GameObject fondoCasaB;
	private GameObject fondoBarB;
	private GameObject fondoParqueB;

	// Use this for initialization
	void Start () {


		//Descargar recursos no usados
		Resources.UnloadUnusedAssets();

		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		// Loaded before any getText call in this scene.
		IM.loadLanguageFile (Application.loadedLevelName);
		cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();

		fraseActual = 1;

		gTextoIntro = GameObject.Find ("TextoIntro");

		ImagenPersonajeChoni = GameObject.Find ("ImagenPersonajeChoni");
		ImagenPersonajeAma = GameObject.Find ("ImagenPersonajeAma");
		ImagenPersonajeDeportista = GameObject.Find ("ImagenPersonajeDeportista");
		CanvasDialogo = GameObject.Find ("CanvasDialogoSimple");
		Barritas = GameObject.Find ("BarritasSumar");

		// Hidden after its lookup because GameObject.Find only returns active objects; OkClickado
		// re-enables it through this field.
		Barritas.SetActive (false);

		//FONDOS
		fondoCasa = GameObject.Find ("FondoCasa");
		fondoBar = GameObject.Find ("FondoBar");
		fondoParque = GameObject.Find ("FondoParque");

		fondoCasaB = GameObject.Find ("FondoCasaB");
		fondoBarB = GameObject.Find ("FondoBarB");
		fondoParqueB = GameObject.Find ("FondoParqueB");

		if (cM.arrayMisiones [cM.misionActiva].secundario == TipoSecundario.deportista) {
			ImagenPersonajeChoni.SetActive (false);
			ImagenPersonajeAma.SetActive (false);
			ImagenPersonajeDeportista.SetActive (true);

			//FONDOS
			fondoCasa.SetActive (false);
			fondoBar.SetActive (false);
			fondoParque.SetActive (true);

			fondoCasaB.SetActive (false);
			fondoBarB.SetActive (false);
			fondoParqueB.SetActive (true);

			fraseActual = 5;
		}else if (cM.arrayMisiones [cM.misionActiva].secundario == TipoSecundario.choni) {
			ImagenPersonajeChoni.SetActive (true);
			ImagenPersonajeAma.SetActive (false);
			ImagenPersonajeDeportista.SetActive (false);

			//FONDOS
			fondoCasa.SetActive (false);
			fondoBar.SetActive (true);
			fondoParque.SetActive (false);

			fondoCasaB.SetActive (false);
			fondoBarB.SetActive (true);
			fondoParqueB.SetActive (false);

			fraseActual = 3;
		}else{
			ImagenPersonajeChoni.SetActive (false);
			ImagenPersonajeAma.SetActive (true);
			ImagenPersonajeDeportista.SetActive (false);

			//FONDOS
			fondoCasa.SetActive (true);
			fondoBar.SetActive (false);
			fondoParque.SetActive (false);

			fondoCasaB.SetActive (true);
			fondoBarB.SetActive (false);
			fondoParqueB.SetActive (false);

			fraseActual = 1;
		}

		//Calculo el numero total de frases del dialogo
		numfrases = fraseActual + cM.arrayMisiones[cM.misionActiva].parametroEscena - 1;

		// The second SetTexto argument is true only for the final line.
		if (fraseActual == numfrases) {
			gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),true);
		} else {
			gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),false);
		}
		
		//Empezar cancion de fondo
		if (cancionFondo) { SoundManager.instance.PlayMusic(cancionFondo); }

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void NextClickado(){
		//Reproducir audio del botón
		if (sonidoBotones) { SoundManager.instance.PlaySingle(sonidoBotones); }

		//Mostrar frase correspondiente
		if (fraseActual+1 <= numfrases) {
			fraseActual++;

			switch (fraseActual) {
			case 3:
				break;
			case 4:
				break;
			case 5:
				break;
			default:
				break;
			}		

			if (fraseActual == numfrases) {
				gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),true);
			} else {
				gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),false);
			}
		}
		} 
	//Pulsadol boton Ok
	public void OkClickado(){
		//Reproducir audio del botón
		if (sonidoBotones) { SoundManager.instance.PlaySingle(sonidoBotones); }
					
		// From here the dialogue is gone and the bars show while their values change.
		CanvasDialogo.SetActive (false);
		Barritas.SetActive (true);

		//Actualizo las barritas
		switch (cM.arrayMisiones [cM.misionActiva].bonus1) {
		case TipoMision.D:
			Debug.Log ("DDD");
			Barritas.GetComponent<ControlBarras> ().ActualizarBarraDineroCash (cM.arrayMisiones [cM.misionActiva].valorBonus1);
			break;
		case TipoMision.F:
			Debug.Log ("FFF");
			Barritas.GetComponent<ControlBarras> ().ActualizarBarraFamilia (cM.arrayMisiones [cM.misionActiva].valorBonus1);
			break;
		case TipoMision.A:
			Debug.Log ("AAA");
			Barritas.GetComponent<ControlBarras> ().ActualizarBarraAmistad (cM.arrayMisiones [cM.misionActiva].valorBonus1);
			break;
		case TipoMision.E:
			Debug.Log ("EEE");
			Barritas.GetComponent<ControlBarras> ().ActualizarBarraEmocional (cM.arrayMisiones [cM.misionActiva].valorBonus1);
			break;
		default:
			break;
		}

		// Handled separately from bonus1, so two bonuses of the same type both reach one bar.
		switch (cM.arrayMisiones[cM.misionActiva].bonus2){
		case TipoMision.D:
			Debug.Log ("DDD");
			Barritas.GetComponent<ControlBarras> ().ActualizarBarraDineroCash (cM.arrayMisiones [cM.misionActiva].valorBonus2);
			break;
		case TipoMision.F:
			Debug.Log ("FFF");
			Barritas.GetComponent<ControlBarras> ().ActualizarBarraFamilia (cM.arrayMisiones [cM.misionActiva].valorBonus2);
			break;
		case TipoMision.A:
			Debug.Log ("AAA");
			Barritas.GetComponent<ControlBarras> ().ActualizarBarraAmistad (cM.arrayMisiones [cM.misionActiva].valorBonus2);
			break;
		case TipoMision.E:
			Debug.Log ("EEE");
			Barritas.GetComponent<ControlBarras> ().ActualizarBarraEmocional (cM.arrayMisiones [cM.misionActiva].valorBonus2);
			break;
		default:
			break;
		}

		//Llamo despues de 2 segundos
		Invoke ("MostrarBarrasGuay", 2f);
	}

	private void MostrarBarrasGuay(){		

		// Runs two seconds after OkClickado, then queues FindeJuego for one second later.
		Barritas.GetComponent<ControlBarras> ().MostrarBarras ();

		//Llamo despues de 1 segundos
		Invoke ("FindeJuego", 1.0f);
	}

	private void FindeJuego(){
		// Uses the day before the increment, so the mission is recorded under the day just played;
		// SetDia then stores the new value.
		cDG.SetMisionJugada (cDG.dia, cM.misionActiva);

		cDG.dia ++;
		cDG.SetDia (cDG.dia);

		// estado goes back to nada before escenaCiudad loads.
		cM.estado = TipoEstado.nada;

		Application.LoadLevel ("escenaCiudad");
	}

}
