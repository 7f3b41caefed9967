/*
 * Plays a short dialogue with the active mission's secondary character, then applies the mission's
 * rewards and returns to the city. Start shows one of three characters with a matching pair of
 * backgrounds, picks the first dialogue line from the character type, and uses parametroEscena as
 * the count of consecutive lines. NextClickado steps through those lines. OkClickado hides the
 * dialogue, applies bonus1 and bonus2 to the bars and starts a timed chain: MostrarBarrasGuay
 * after 2 s, then FindeJuego 1 s later, which saves progress and loads escenaCiudad.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlHistoriaAmistad : MonoBehaviour {

	private ControlDatosGlobales cDG;
	private ControlIdiomaManager IM; 	
	private ControlMisiones cM;

	//Control de audio
	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;

	/// <summary>
	/// Number of the last dialogue line; lines run from the starting fraseActual up to this value.
	/// </summary>
	private int numfrases;

	/// <summary>
	/// Number of the line on screen; appended to "*frase" to form the language key.
	/// </summary>
	private int fraseActual;

	private GameObject gTextoIntro;
	//Personajes
	private GameObject ImagenPersonajeMalote;
	private GameObject ImagenPersonajeGordo;
	private GameObject ImagenPersonajePija;

	private GameObject CanvasDialogo;
	private GameObject Barritas;

	//Fondos
	private GameObject fondoClase;
	private GameObject fondoLonja;
	private GameObject fondoParque;

	private GameObject fondoClaseB;
	private GameObject fondoLonjaB;
	private GameObject fondoParqueB;

	// Use this for initialization
	void Start () 
	{
		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		IM.loadLanguageFile (Application.loadedLevelName);
		cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();

		fraseActual = 1;

		gTextoIntro = GameObject.Find ("TextoIntro");

		ImagenPersonajeMalote = GameObject.Find ("ImagenPersonajeMalote");
		ImagenPersonajeGordo = GameObject.Find ("ImagenPersonajeGordo");
		ImagenPersonajePija = GameObject.Find ("ImagenPersonajePija");

		CanvasDialogo = GameObject.Find ("CanvasDialogoSimple");
		Barritas = GameObject.Find ("BarritasSumar");

		// Hidden only after its Find call, since GameObject.Find cannot reach inactive objects;
		// OkClickado shows it again through this reference.
		Barritas.SetActive (false);

		//FONDOS
		fondoClase = GameObject.Find ("FondoClase");
		fondoLonja = GameObject.Find ("FondoLonja");
		fondoParque = GameObject.Find ("FondoParque");

		fondoClaseB = GameObject.Find ("FondoClaseB");
		fondoLonjaB = GameObject.Find ("FondoLonjaB");
		fondoParqueB = GameObject.Find ("FondoParqueB");

		if (cM.arrayMisiones [cM.misionActiva].secundario == TipoSecundario.pija) {
			ImagenPersonajeMalote.SetActive (false);
			ImagenPersonajeGordo.SetActive (false);
			ImagenPersonajePija.SetActive (true);

			//FONDOS
			fondoClase.SetActive (false);
			fondoLonja.SetActive (false);
			fondoParque.SetActive (true);

			fondoClaseB.SetActive (false);
			fondoLonjaB.SetActive (false);
			fondoParqueB.SetActive (true);

			fraseActual = 5;
		}else if (cM.arrayMisiones [cM.misionActiva].secundario == TipoSecundario.gordo) {
			ImagenPersonajeMalote.SetActive (false);
			ImagenPersonajeGordo.SetActive (true);
			ImagenPersonajePija.SetActive (false);

			//FONDOS
			fondoClase.SetActive (false);
			fondoLonja.SetActive (true);
			fondoParque.SetActive (false);

			fondoClaseB.SetActive (false);
			fondoLonjaB.SetActive (true);
			fondoParqueB.SetActive (false);

			fraseActual = 3;
		}else{
			ImagenPersonajeMalote.SetActive (true);
			ImagenPersonajeGordo.SetActive (false);
			ImagenPersonajePija.SetActive (false);

			//FONDOS
			fondoClase.SetActive (true);
			fondoLonja.SetActive (false);
			fondoParque.SetActive (false);

			fondoClaseB.SetActive (true);
			fondoLonjaB.SetActive (false);
			fondoParqueB.SetActive (false);

			fraseActual = 1;
		}

		//Calculo el numero total de frases del dialogo
		numfrases = fraseActual + cM.arrayMisiones[cM.misionActiva].parametroEscena - 1;
		// SetTexto's second argument is true only when the line shown is the last one.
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

		// Applied independently of bonus1, so when both bonuses name the same type that bar
		// receives both values.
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

		// Runs two seconds after the bars were updated, then schedules FindeJuego one second
		// later.
		Barritas.GetComponent<ControlBarras> ().MostrarBarras ();

		//Llamo despues de 1 segundos
		Invoke ("FindeJuego", 1.0f);
	}

	private void FindeJuego(){

		// Stored under the day just finished, so this must precede the increment; SetDia then
		// stores the new day.
		cDG.SetMisionJugada (cDG.dia, cM.misionActiva);

		cDG.dia ++;
		cDG.SetDia (cDG.dia);

		// estado is reset to nada before escenaCiudad loads.
		cM.estado = TipoEstado.nada;

		Application.LoadLevel ("escenaCiudad");
	}



}
