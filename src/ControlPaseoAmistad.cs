/*
 * Handles both ends of a walk mission in one scene. Start gets the persistent ControlObjetoPaseo,
 * copies the active mission's type into it and branches on its bInicio flag. When the flag is set,
 * Start shows a three-phrase intro that NextClickado steps through and OkClickado leaves by
 * loading the walk scene. When it is clear, Start shows how many targets were reached and
 * schedules PuntuarPaseo. Scoring applies the mission's first bonus to one bar, then timed calls
 * show the bars and FindeJuego ends the day.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlPaseoAmistad : MonoBehaviour {

	private ControlDatosGlobales cDG;
	private ControlIdiomaManager IM;
	private ControlMisiones cM;
	private ControlObjetoPaseo cOP;

	private int numfrases;
	private int fraseActual;
	
	private GameObject gTextoIntro;
	private GameObject ImagenPersonajeNegra;
	private GameObject CanvasDialogo;
	private GameObject Barritas;
	
	private GameObject fondoLonja;
	private GameObject fondoLonjaB;
	private GameObject CanvasFinal;
	private GameObject TextTitulo;
	private GameObject TextFinal;

	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;

	// Use this for initialization
	void Start () {
		Resources.UnloadUnusedAssets();
		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		IM.loadLanguageFile(Application.loadedLevelName);
		cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();
		// ControlObjetoPaseo calls DontDestroyOnLoad, so this object keeps its target count and
		// bInicio flag across scene loads.
		cOP = GameObject.Find("ObjetoPaseo").GetComponent<ControlObjetoPaseo>();

		cOP.tipoDePaseo = cM.arrayMisiones [cM.misionActiva].tipoDeMision;

		if (cOP.bInicio) {
			fraseActual = 1;
			gTextoIntro = GameObject.Find ("TextoIntro");
			ImagenPersonajeNegra = GameObject.Find ("ImagenPersonajeNegra");
			CanvasDialogo = GameObject.Find ("CanvasDialogoSimple");
			Barritas = GameObject.Find ("BarritasSumar");
			Barritas.SetActive (false);
			
			fondoLonja = GameObject.Find ("FondoLonja");
			fondoLonjaB = GameObject.Find ("FondoLonjaB");
			
			CanvasFinal = GameObject.Find ("CanvasFinal");
			TextTitulo =  GameObject.Find ("TextTitulo");
			TextTitulo.GetComponent<Text>().text = IM.getText("*titulo");
			TextFinal =  GameObject.Find ("TextFinal");
			CanvasFinal.SetActive (false);
			
			ImagenPersonajeNegra.SetActive (true);
			fondoLonja.SetActive (true);
			fondoLonjaB.SetActive (true);
			
			numfrases = 3; //CANTIDAD DE FRASES QUE VAS A NECESITAR
			fraseActual = 1; //PRIMERA FRASE A MOSTRAR, IGUAL PARA TODOS LOS JUEGOS
			
			// Only the last phrase is passed to SetTexto with true; with numfrases at 3, the first
			// phrase always gets false.
			if (fraseActual == numfrases) {
				gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto (IM.getText("*frase"+fraseActual), true);
			} else {
				gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto (IM.getText("*frase"+fraseActual), false);
			}
		} else {
			CanvasDialogo = GameObject.Find ("CanvasDialogoSimple");
			CanvasDialogo.SetActive (false);
			Barritas = GameObject.Find ("BarritasSumar");
			Barritas.SetActive (false);
			CanvasFinal = GameObject.Find ("CanvasFinal");
			CanvasFinal.SetActive (true);
			TextTitulo =  GameObject.Find ("TextTitulo");
			TextTitulo.GetComponent<Text>().text = IM.getText("*titulo");
			TextFinal =  GameObject.Find ("TextFinal");
			if(cOP.tipoDePaseo == TipoMision.D){
				// For type D the count is shown rounded up to pairs: 5 targets give 5/2 + 5%2 = 2
				// + 1 = 3.
				TextFinal.GetComponent<Text>().text = IM.getText("*resultado")+" "+((cOP.iNumObjetivosConseguidos/2)+(cOP.iNumObjetivosConseguidos%2)).ToString();
			} else {
				TextFinal.GetComponent<Text>().text = IM.getText("*resultado")+" "+(cOP.iNumObjetivosConseguidos).ToString();
			}
			// Scoring starts three seconds after the result text appears.
			Invoke("PuntuarPaseo",3);

		}
		if(cancionFondo){
			SoundManager.instance.PlayMusic(cancionFondo);
			SoundManager.instance.musicSource.pitch = 1f;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void NextClickado(){
		if(sonidoBotones){
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		// Clicks after the final phrase do nothing, because fraseActual never goes past numfrases.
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
				gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto (IM.getText("*frase"+fraseActual), true);
			} else {
				gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto (IM.getText("*frase"+fraseActual), false);

			}
		}
	}
	
	public void OkClickado(){
		if(sonidoBotones){
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		Application.LoadLevel ("escenaCiudadPaseo");
	}

	public void PuntuarPaseo () {
		CanvasFinal.SetActive (false);
		Barritas.SetActive (true);
		
		// The bar is chosen by the mission's bonus1 type and scaled by valorBonus1; any other type
		// changes no bar, but the timed chain still runs.
		switch (cM.arrayMisiones[cM.misionActiva].bonus1) {
		case TipoMision.D:
			Debug.Log("DDD");
			// Integer division pays only for whole pairs: 5 targets give 5/2 = 2 times
			// valorBonus1.
			Barritas.GetComponent<ControlBarras>().ActualizarBarraDineroCash(cM.arrayMisiones[cM.misionActiva].valorBonus1 * (cOP.iNumObjetivosConseguidos/2));
			break;
		case TipoMision.F:
			Debug.Log("FFF");
			Barritas.GetComponent<ControlBarras>().ActualizarBarraFamilia(cM.arrayMisiones[cM.misionActiva].valorBonus1 * cOP.iNumObjetivosConseguidos );
			break;
		case TipoMision.A:
			Debug.Log("AAA");
			Barritas.GetComponent<ControlBarras>().ActualizarBarraAmistad(cM.arrayMisiones[cM.misionActiva].valorBonus1 * cOP.iNumObjetivosConseguidos);
			break;
		case TipoMision.E:
			Debug.Log("EEE");
			Barritas.GetComponent<ControlBarras>().ActualizarBarraEmocional(cM.arrayMisiones[cM.misionActiva].valorBonus1 * cOP.iNumObjetivosConseguidos);
			break;
		default:
			break;
		}

		
		Invoke("MostrarBarrasGuay", 2);
		
	}
	
	void MostrarBarrasGuay () {
		Barritas.GetComponent<ControlBarras>().MostrarBarras ();
		Invoke ("FindeJuego", 1);
	}	
	
	void FindeJuego () {
		// The persistent object is destroyed here so it does not carry over into the city scene.
		DestroyImmediate (GameObject.Find ("ObjetoPaseo"));
		 
		//INDICO QUE HE JUGADO Y EMPIEZA DEL DIA, O DE DIA
		cDG.SetMisionJugada (cDG.dia, cM.misionActiva);
		cDG.dia++;
		cDG.SetDia(cDG.dia);
		cM.estado = TipoEstado.nada;
		
		Application.LoadLevel("escenaCiudad");
	}
}
