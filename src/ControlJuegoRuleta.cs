/*
 * Runs one roulette betting scene: the player picks red or black, confirms a stake, watches a
 * wheel made from a prefab, and has the stake added or removed through the bar display. Start
 * loads the shared managers and language text, then calls Inicializar. On the first pass
 * Inicializar finds and hides the scene's UI; on later passes it resets that cached UI for another
 * round. Play moves through button callbacks and a chain of timed Invoke calls from FinRuleta
 * through WrongOrBien, Puntuar and MostrarBarrasGuay to MostrarRejugar. RejugarPulsado counts
 * rounds and may show an alert before the next round, while SalirPulsado ends the day.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlJuegoRuleta : MonoBehaviour {

	private ControlDatosGlobales cDG;
	private ControlMisiones cM;
	private ControlIdiomaManager IM;
	
	private GameObject CanvasDialogoSimple;
	private GameObject CanvasRuleta;
	private GameObject Barritas;
	private GameObject titulo;

	public GameObject PrefabRuleton;
	private GameObject Ruleton;
	
	private GameObject ButtonApostar;
	/// <summary>
	/// Public so that ControlTextoApostarRuleta can read the chosen colour every frame; true means
	/// red.
	/// </summary>
	public bool bRojo;
	/// <summary>
	/// Stake locked in for the current round, read later by FinRuleta and Puntuar.
	/// </summary>
	private int iApostado;
	
	private GameObject TextAposti;
	private GameObject TextResultati;
	private GameObject wrong;
	private GameObject bien;
	private GameObject CanvasResultado;
	/// <summary>
	/// Outcome of the last spin, set in FinRuleta and read after delays by WrongOrBien and Puntuar.
	/// </summary>
	private bool bGanado;

	private ControlDineritoApuestas cDA;

	/// <summary>
	/// False only on the first Inicializar call; RejugarPulsado sets it so that later calls reuse
	/// the cached references instead of searching again.
	/// </summary>
	private bool bRejugar;
	private GameObject ButtonRejugar;
	private GameObject ButtonSalir;
	private GameObject TextRejugar;
	private GameObject TextSalir;

	/// <summary>
	/// Replays pressed since Start; RejugarPulsado raises the first alert when this reaches 3.
	/// </summary>
	private int vecesJugado;
	private GameObject CanvasBarritasSumar;
	private GameObject CanvasAlertaJuego;
	private GameObject TextAlertaJuego;

	private GameObject Camarita;

	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;
	public AudioClip sonidoGanar;
	public AudioClip sonidoPerder;
	// Use this for initialization
	void Start () {
		//CARGO AQUI EL IDIOMA
		Resources.UnloadUnusedAssets();
		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		IM.loadLanguageFile(Application.loadedLevelName);
		

		bRejugar = false;
		if(cancionFondo){
			SoundManager.instance.PlayMusic(cancionFondo);
		}
		vecesJugado = 0;
		Inicializar();
	}
	
	void Inicializar () {
		
		// GameObject.Find returns only active objects, so each object is looked up here before it
		// is hidden, and the reference is kept for later rounds.
		if (!bRejugar) {
			titulo = GameObject.Find ("TextTitulo");
			titulo.GetComponent<Text>().text = IM.getText("*titulo");
			ButtonApostar = GameObject.Find ("ButtonApostar");
			ButtonApostar.SetActive (false);
			
			cDA = GameObject.Find ("DineritoApuestas").GetComponent <ControlDineritoApuestas>();
			
			// Caps the stake at the cash held, rounded down to whole units. For example, a bet of
			// 50 with cash 37.6 becomes 37.
			if (cDA.iApuesta > cDG.fDineroCash) {
				cDA.iApuesta = Mathf.FloorToInt(cDG.fDineroCash);	
				cDA.ActualizarTextito ();
			}
			iApostado = cDA.iApuesta;
			
			
			CanvasRuleta = GameObject.Find ("CanvasRuleta");
			CanvasRuleta.SetActive (false);
			CanvasDialogoSimple = GameObject.Find ("CanvasDialogoSimple");
			
			ButtonRejugar = GameObject.Find ("ButtonRejugar");
			ButtonSalir = GameObject.Find ("ButtonSalir");
			TextRejugar = GameObject.Find ("TextRejugar");
			TextSalir = GameObject.Find ("TextSalir");
			TextRejugar.GetComponent<Text>().text = IM.getText("*rejugar");
			TextSalir.GetComponent<Text>().text = IM.getText("*salir");
			ButtonRejugar.SetActive (false);
			ButtonSalir.SetActive (false);
			
			Barritas = GameObject.Find ("BarritasSumar");
			Barritas.SetActive (false);
			
			// Each round gets a fresh wheel instance; RejugarPulsado destroys the previous one
			// before either branch here creates the next.
			Ruleton = Instantiate(PrefabRuleton) as GameObject;
			Ruleton.SetActive (false);
			
			
			TextAposti = GameObject.Find ("TextAposti");
			TextResultati = GameObject.Find ("TextResultati");
			
			wrong = GameObject.Find ("wrong");
			wrong.SetActive (false);
			bien = GameObject.Find ("bien");
			bien.SetActive (false);
			
			CanvasResultado = GameObject.Find ("CanvasResultado");
			CanvasResultado.SetActive (false);
			
			Camarita = GameObject.Find("Main Camera");
			
			CanvasBarritasSumar = GameObject.Find ("CanvasBarritasSumar");
			CanvasAlertaJuego = GameObject.Find ("CanvasAlertaJuego");
			TextAlertaJuego = GameObject.Find ("TextAlertaJuego");
			CanvasAlertaJuego.SetActive (false);
			bGanado = false;
		} else {

			// Replay branch: the intro dialogue is skipped, the betting panel is shown at once,
			// and the camera that AceptarApuesta switched off is turned back on.
			Ruleton = Instantiate(PrefabRuleton) as GameObject;
			Ruleton.SetActive (false);
			Camarita.SetActive(true);
			Camarita.GetComponent<Camera>().enabled = true;
			CanvasDialogoSimple.SetActive (false);
			ButtonApostar.SetActive (false);
			CanvasRuleta.SetActive (true);
			ButtonRejugar.SetActive (false);
			ButtonSalir.SetActive (false);
			Barritas.SetActive (false);
			Ruleton.SetActive (false);
			wrong.SetActive (false);
			bien.SetActive (false);
			CanvasResultado.SetActive (false);
			// Same cap as on the first pass, applied again each round so the stake is checked
			// against the current cash value.
			if (cDA.iApuesta > cDG.fDineroCash) {
				cDA.iApuesta = Mathf.FloorToInt(cDG.fDineroCash);	
				cDA.ActualizarTextito ();
			}
			iApostado = cDA.iApuesta;
			bGanado = false;

		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void OkAlertaJuegoPulsado(){
		CanvasBarritasSumar.SetActive (true);
		CanvasAlertaJuego.SetActive (false);
		Inicializar();
	}
	
	public void RojoPulsado () {
		if(sonidoBotones){
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		bRojo = true;
		ButtonApostar.SetActive (true);
	}
	public void NegroPulsado () {
		if(sonidoBotones){
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		bRojo = false;
		ButtonApostar.SetActive (true);
	}
	public void OkIntroTerminado () {
		if(sonidoBotones){
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		CanvasDialogoSimple.SetActive (false);
		// The betting panel appears two seconds after the intro closes.
		Invoke("MostrarPlanoApuesta", 2);
	}
	
	public void MostrarPlanoApuesta () {
		CanvasRuleta.SetActive (true);
	}
	
	public void AceptarApuesta () {
		if(sonidoBotones){
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		// Read again on confirmation, so the stake recorded is what cDA holds now rather than the
		// value taken in Inicializar.
		iApostado = cDA.iApuesta;
		CanvasRuleta.SetActive (false);
		// The scene camera stays off while the wheel instance is shown. Music pitch is doubled for
		// the spin and set back to 1 in FinRuleta.
		Camera.main.enabled = false;
		Camarita.SetActive(false);
		Ruleton.SetActive (true);
		SoundManager.instance.musicSource.pitch = 2f;
	}
	
	/// <summary>
	/// Accepts "red", "black" or any other string, which is shown as green. Only red with bRojo, or
	/// black without it, wins, so green always loses: a bet on black with "green" sets bGanado to
	/// false.
	/// </summary>
	public void FinRuleta (string ganador) {
		
		SoundManager.instance.musicSource.pitch = 1f;
		
		CanvasResultado.SetActive (true);
		
		if (bRojo) {
			TextAposti.GetComponent<Text>().text = IM.getText("*apostado") +" "+ IM.getText("*rojo")+" "+iApostado+"€";
		} else {
			TextAposti.GetComponent<Text>().text = IM.getText("*apostado") +" "+ IM.getText("*negro")+" "+iApostado+"€";
		}
		
		if (ganador == "red") {
			TextResultati.GetComponent<Text>().text = IM.getText("*rojo");
		} else if (ganador == "black") {
			TextResultati.GetComponent<Text>().text = IM.getText("*negro");
		} else { //GANO GREEN
			TextResultati.GetComponent<Text>().text = IM.getText("*verde");;
		}
		
		if (ganador == "red" && bRojo) {
			bGanado = true;
		} else if (ganador == "black" && !bRojo) {
			bGanado = true;
		} else {
			bGanado = false;
		}
        
		// Timed chain: result text now, win or lose image after 2 s, scoring after 4 s, bars after
		// 6 s, replay buttons after 7 s.
		Invoke("WrongOrBien", 2);
		
	}
	
	void WrongOrBien () {
		if (bGanado) {
			if(sonidoGanar){
				SoundManager.instance.PlaySingle(sonidoGanar);
			}
			bien.SetActive (true);
		} else {
			if(sonidoPerder){
				SoundManager.instance.PlaySingle(sonidoPerder);
			}
			wrong.SetActive (true);
		}
		Invoke("Puntuar", 2);
	}
	
	public void Puntuar () {
		CanvasResultado.SetActive (false);
		Barritas.SetActive (true);
		
		if (bGanado) {
			// Even-money scoring: a stake of 20 passes +20 to the bar on a win and -20 on a loss,
			// and the matching mission alert flag is raised.
			Barritas.GetComponent<ControlBarras>().ActualizarBarraDineroCash (iApostado);
			cM.bPosibleAlertaGanar = true;
		} else {
			Barritas.GetComponent<ControlBarras>().ActualizarBarraDineroCash (-iApostado);
			cM.bPosibleAlertaPerder = true;
		}
		
		Invoke("MostrarBarrasGuay", 2);
		
	}
	
	void MostrarBarrasGuay () {
		Barritas.GetComponent<ControlBarras>().MostrarBarras ();
		Invoke ("MostrarRejugar", 1);
	}
	
	void MostrarRejugar () {
		ButtonRejugar.SetActive (true);
		ButtonSalir.SetActive (true);
	}
	
	public void RejugarPulsado () {
		
		// The old wheel is destroyed at once, so only the instance created by the next Inicializar
		// remains.
		Ruleton.SetActive (false);
		DestroyImmediate(Ruleton);
		
		bRejugar = true;
		
		vecesJugado ++;
		cDG.SetVecesJugada (cDG.dia, vecesJugado);
		
		// The third replay shows the first alert, and cash of 600 or more shows the second; the
		// round count is checked first. In both cases the next round waits until
		// OkAlertaJuegoPulsado calls Inicializar.
		if (vecesJugado >= 3) {
			CanvasBarritasSumar.SetActive (false);
			CanvasAlertaJuego.SetActive (true);
			TextAlertaJuego.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta1"), true);
		} else if (cDG.fDineroCash >= 600) {
			CanvasBarritasSumar.SetActive (false);
			CanvasAlertaJuego.SetActive (true);
			TextAlertaJuego.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta2"), true);
		} else {
			Inicializar();
		}
	}
	
	public void SalirPulsado () {
		FindeJuego();
	}
	
	/// <summary>
	/// Marks the active mission as played for this day, advances the day, clears the mission state
	/// and loads the city scene.
	/// </summary>
	void FindeJuego () {
		//INDICO QUE HE JUGADO Y EMPIEZA DEL DIA, O DE DIA
		cDG.SetMisionJugada (cDG.dia, cM.misionActiva);
		cDG.dia++;
		cDG.SetDia(cDG.dia);
		cM.estado = TipoEstado.nada;
		
		Application.LoadLevel("escenaCiudad");
	}
}
