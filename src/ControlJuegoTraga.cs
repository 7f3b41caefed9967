/*
 * Runs the slot-machine scene and scores it by the change in balance. Start caches the UI, hides
 * the machine and records the starting cash, and OkIntroTerminado shows the machine. During play
 * the public fDineroActual holds the running balance, which other components read, and PonerAlerta
 * counts plays and may show an alert. Salir hides the machine, Puntuar passes the net change to
 * the bar display, and two timed Invoke calls show the bars and then end the day in the city
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlJuegoTraga : MonoBehaviour {
	
	private ControlDatosGlobales cDG;
	private ControlMisiones cM;
	private ControlIdiomaManager IM;
	
	private GameObject CanvasDialogoSimple;
	private GameObject CanvasTraga;

	private GameObject Barritas;
	private GameObject titulo;
	private GameObject TextSalir;
	public GameObject ButtonSalir;
	public GameObject ButtonPremio;
	public GameObject TextPremio;
	
	private GameObject Tragaperras;
	
	/// <summary>
	/// Cash at scene start; Puntuar measures the session result against it.
	/// </summary>
	private float fDineroInicial;
	public float fDineroActual;
	
	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;

	private int vecesJugado;
	private GameObject CanvasAlertaJuego;
	private GameObject TextAlertaJuego;
	
	public bool bPoniendoAlerta;
	
	// Use this for initialization
	void Start () {
		Resources.UnloadUnusedAssets();
		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		IM.loadLanguageFile(Application.loadedLevelName);

		titulo = GameObject.Find ("TextTitulo");
		titulo.GetComponent<Text>().text = IM.getText("*titulo");
		ButtonSalir = GameObject.Find ("ButtonSalir");
		TextSalir = GameObject.Find ("TextSalir");
		TextSalir.GetComponent<Text>().text = IM.getText("*salir");
		ButtonPremio = GameObject.Find ("ButtonPremio");
		TextPremio = GameObject.Find ("TextPremio");
		ButtonPremio.SetActive (false);
		
		CanvasTraga = GameObject.Find ("CanvasTraga");
		CanvasTraga.SetActive (false);
		
		CanvasDialogoSimple = GameObject.Find ("CanvasDialogoSimple");
		Barritas = GameObject.Find ("BarritasSumar");
		Barritas.SetActive (false);
		
		Tragaperras = GameObject.Find ("JuegoTraga");
		Tragaperras.SetActive (false);
		
		fDineroInicial = cDG.fDineroCash;
		fDineroActual = fDineroInicial;
		
		vecesJugado = 0;
		
		bPoniendoAlerta = false;
		
		CanvasAlertaJuego = GameObject.Find ("CanvasAlertaJuego");
		TextAlertaJuego = GameObject.Find ("TextAlertaJuego");
		CanvasAlertaJuego.SetActive (false);
		
		if(cancionFondo){
			SoundManager.instance.PlayMusic(cancionFondo);
			}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Only hides the alert; unlike the roulette scene, nothing is reinitialised here.
	/// </summary>
	public void OkAlertaJuegoPulsado(){
		CanvasAlertaJuego.SetActive (false);
	}
	
	public void OkIntroTerminado () {
		if(sonidoBotones){
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		CanvasDialogoSimple.SetActive (false);
		CanvasTraga.SetActive (true);
		Tragaperras.SetActive (true);
	}
	
	public void Salir () {
		if(sonidoBotones){
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		CanvasTraga.SetActive (false);
		Tragaperras.SetActive (false);
		Puntuar ();
	}
	
	public void Puntuar () {
		Barritas.SetActive (true);
		
		// Net session result. For example, starting at 200 and leaving at 150 gives -50, which
		// goes to the bar and flags a possible loss alert. A difference of exactly 0 sets neither
		// flag.
		float fDife = fDineroActual - fDineroInicial;
		
		Barritas.GetComponent<ControlBarras>().ActualizarBarraDineroCash (fDife);
		
		if (fDife < 0) {
			cM.bPosibleAlertaPerder = true;
		} else if (fDife > 0) {
			cM.bPosibleAlertaGanar = true;
		}
		
		Invoke("MostrarBarrasGuay", 2);
		
	}
	
	void MostrarBarrasGuay () {
		Barritas.GetComponent<ControlBarras>().MostrarBarras ();
		Invoke ("FindeJuego", 1);
	}	
	
	void FindeJuego () {
		//INDICO QUE HE JUGADO Y EMPIEZA DEL DIA, O DE DIA
		
		cDG.SetMisionJugada (cDG.dia, cM.misionActiva);
		cDG.dia++;
		
		cDG.SetDia(cDG.dia);
		cM.estado = TipoEstado.nada;
		
		Application.LoadLevel("escenaCiudad");
	}
	
	/// <summary>
	/// Counts one play and stores the count for the day. Returns true and shows an alert from the
	/// third play on, or when the running balance is 600 or more. Otherwise it returns false.
	/// </summary>
	public bool PonerAlerta () {

		vecesJugado ++;
		cDG.SetVecesJugada (cDG.dia, vecesJugado);

		// The play count is checked first, so the third play shows alert1 even when the balance is
		// also 600 or more.
		if (vecesJugado >= 3) {
			CanvasAlertaJuego.SetActive (true);
			TextAlertaJuego.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta1"), true);
			bPoniendoAlerta = true;
			return true;
		} else if (fDineroActual >= 600) {
			CanvasAlertaJuego.SetActive (true);
			TextAlertaJuego.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta2"), true);
			bPoniendoAlerta = true;
			return true;
		}
		
		return false;
	}
}
