/*
 * Runs a scratch-card minigame in which four numbers are rolled and the round is won only if all
 * four match once the card is revealed. Start plays music and calls Inicializar, which looks up
 * and hides the scene objects on its first pass; on replays it resets them and goes straight to a
 * new deal in OkIntroTerminado. After a reveal, timed Invoke calls show the result image, pay cash
 * two seconds later, show the bars two seconds after that and the replay and exit buttons one
 * second later. Replays are counted per day. From the third replay, or once cash reaches 600, an
 * alert appears before the next round. Exiting advances the day and loads the city scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlJuegoRasca : MonoBehaviour {
	
	private ControlDatosGlobales cDG;
	private ControlMisiones cM;
	private ControlIdiomaManager IM;
	private GameObject CanvasDialogoSimple;
	private GameObject CanvasRasca;
	private GameObject Barritas;
	private GameObject titulo;
	private GameObject imagenWrong;
	private GameObject imagenGanar;
	
	private int iNumero1;
	private int iNumero2;
	private int iNumero3;
	private int iNumero4;
	
	private GameObject texto1;
	private GameObject texto2;
	private GameObject texto3;
	private GameObject texto4;
	
	/// <summary>
	/// False on the first Inicializar pass. Once RejugarPulsado sets it, it stays true, so every
	/// later Inicializar takes the reset branch and skips the lookups.
	/// </summary>
	private bool bRejugar;
	private GameObject ButtonRejugar,ButtonSalir;
	private GameObject TextRejugar,TextSalir;
	
	/// <summary>
	/// Start sets this to 0, and each replay writes it to cDG for the current day.
	/// </summary>
	private int vecesJugado;
	
	private GameObject CanvasBarritasSumar;
	private GameObject CanvasAlertaJuego;
	private GameObject TextAlertaJuego;
	
	//audio
	public int iNumpulsados;
	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;
	public AudioClip sonidoGanar;
	public AudioClip sonidoPerder;	
	
	
	// Use this for initialization
	void Start () {	
		Resources.UnloadUnusedAssets ();
		
		//Reseteamos el flag
		bRejugar = false;
		
		//Control de sonido
		if(cancionFondo)
		{
			SoundManager.instance.PlayMusic(cancionFondo);
		}
		
		vecesJugado = 0;
		
		Inicializar();
	}
	
	void Inicializar()
	{
		// The lookups must happen before the objects below are deactivated, because
		// GameObject.Find only returns active objects; the replay branch reuses the stored
		// references.
		if(!bRejugar)
		{
			cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
			cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();
			IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();	
			IM.loadLanguageFile(Application.loadedLevelName);
			
			texto1 = GameObject.Find("Text1");
			texto2 = GameObject.Find("Text2");
			texto3 = GameObject.Find("Text3");
			texto4 = GameObject.Find("Text4");
			titulo = GameObject.Find("TextTitulo");
			titulo.GetComponent<Text>().text = IM.getText("*titulo");
			imagenWrong = GameObject.Find("ImageWrong");
			imagenWrong.SetActive(false);
			imagenGanar = GameObject.Find("ImageGanar");
			imagenGanar.SetActive(false);		
			CanvasRasca = GameObject.Find("CanvasRasca");
			CanvasRasca.SetActive(false);
			CanvasDialogoSimple = GameObject.Find("CanvasDialogoSimple");
			Barritas = GameObject.Find("BarritasSumar");
			Barritas.SetActive(false);
			
			//Activacion rejugar
			ButtonRejugar = GameObject.Find("ButtonRejugar");
			ButtonSalir = GameObject.Find("ButtonSalir");
			TextRejugar = GameObject.Find("TextRejugar");
			TextSalir = GameObject.Find("TextSalir");
	
			TextRejugar.GetComponent<Text>().text = IM.getText("*rejugar");
			TextSalir.GetComponent<Text>().text = IM.getText("*salir");
			
			ButtonRejugar.SetActive(false);
			ButtonSalir.SetActive(false);
			
			CanvasBarritasSumar = GameObject.Find("CanvasBarritasSumar");		
			CanvasAlertaJuego = GameObject.Find("CanvasAlertaJuego");	
			TextAlertaJuego = GameObject.Find("TextAlertaJuego");	
			CanvasAlertaJuego.SetActive(false);
			
			iNumpulsados = 0;
		}
		else
		{
			titulo.GetComponent<Text>().text = IM.getText("*titulo");
			imagenWrong.SetActive(false);
			imagenGanar.SetActive(false);
			Barritas.SetActive(false);
			ButtonRejugar.SetActive(false);
			ButtonSalir.SetActive(false);
			CanvasDialogoSimple.SetActive(false);
			CanvasRasca.SetActive(true);
			iNumpulsados = 0;
			
			// Replays skip the intro dialog and deal a new card immediately.
			OkIntroTerminado();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OkAlertaJuegoPulsado()
	{
		CanvasBarritasSumar.SetActive(true);
		CanvasAlertaJuego.SetActive(false);
		
		// bRejugar is already true when this runs, so this call takes the replay branch and starts
		// a new round.
		Inicializar();
	}
	
	public void OkIntroTerminado()
	{
		//Control de sonido
		if(sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		
		CanvasDialogoSimple.SetActive(false);
		CanvasRasca.SetActive(true);
		
		//Inicializacion del juego
		GameObject.Find("Rasca1").GetComponent<ControlBotonRasca>().resetearRasca();
		GameObject.Find("Rasca2").GetComponent<ControlBotonRasca>().resetearRasca();
		GameObject.Find("Rasca3").GetComponent<ControlBotonRasca>().resetearRasca();
		GameObject.Find("Rasca4").GetComponent<ControlBotonRasca>().resetearRasca();
		
		// The integer overload excludes its upper bound, so each value is 1 to 8, and all four
		// match with probability 8 in 4096, that is 1 in 512.
		iNumero1 = Random.Range(1,9);
		iNumero2 = Random.Range(1,9);
		iNumero3 = Random.Range(1,9);
		iNumero4 = Random.Range(1,9);
		
		texto1.GetComponent<Text>().text = iNumero1.ToString();
		texto2.GetComponent<Text>().text = iNumero2.ToString();
		texto3.GetComponent<Text>().text = iNumero3.ToString();
		texto4.GetComponent<Text>().text = iNumero4.ToString();
	}
	
	public void TodoRascado()
	{
		if(iNumero1 == iNumero2 && iNumero2 == iNumero3 && iNumero3 == iNumero4)
		{
			imagenGanar.SetActive(true);
			//Control de sonido
			if(sonidoGanar)
			{
				SoundManager.instance.PlaySingle(sonidoGanar);
			}
		}
		else
		{
			imagenWrong.SetActive(true);
			//Control de sonido
			if(sonidoPerder)
			{
				SoundManager.instance.PlaySingle(sonidoPerder);
			}
		}
		
		// The delay keeps the win or lose image on screen before the card is hidden.
		Invoke("Puntuar",2.0f);
	}
	
	public void Puntuar()
	{
		CanvasRasca.SetActive(false);	
		Barritas.SetActive(true);
		
		if(iNumero1 == iNumero2 && iNumero2 == iNumero3 && iNumero3 == iNumero4)
		{
			Barritas.GetComponent<ControlBarras>().ActualizarBarraDineroCash(200.0f);
		}
		else
		{
			// A lost round still pays the active mission's valorBonus1 and sets
			// cM.bPosibleAlertaPerder.
			Barritas.GetComponent<ControlBarras>().ActualizarBarraDineroCash(cM.arrayMisiones[cM.misionActiva].valorBonus1);
			cM.bPosibleAlertaPerder = true;
		}
		
		Invoke("MostrarBarrasGuay",2.0f);
	}
	
	void MostrarBarrasGuay()
	{
		Barritas.GetComponent<ControlBarras>().MostrarBarras();
		Invoke("MostrarRejugar",1.0f);
	}
	
	void MostrarRejugar()
	{
		ButtonRejugar.SetActive(true);
		ButtonSalir.SetActive(true);
	}
	
	public void RejugarPulsado()
	{
		//Control de sonido
		if(sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		
		bRejugar = true;
		
		vecesJugado++;
		cDG.SetVecesJugada(cDG.dia, vecesJugado);
		
		// The count is checked first, so on the third replay alerta1 shows even when cash is also
		// 600 or more. Either alert holds the next round until OkAlertaJuegoPulsado.
		if(vecesJugado >= 3)
		{
			CanvasBarritasSumar.SetActive(false);
			CanvasAlertaJuego.SetActive(true);
			TextAlertaJuego.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta1"), true);
		}
		else if(cDG.fDineroCash >= 600.0f)
		{
			CanvasBarritasSumar.SetActive(false);
			CanvasAlertaJuego.SetActive(true);
			TextAlertaJuego.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta2"), true);
		}
		else
		{
			Inicializar();
		}
	}
	
	public void SalirPulsado()
	{
		//Control de sonido
		if(sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		
		FindeJuego();
	}
	
	void FindeJuego()
	{
		// The mission is recorded against the current day before the day counter advances.
		cDG.SetMisionJugada(cDG.dia,cM.misionActiva);
		cDG.dia++;
		cDG.SetDia(cDG.dia);
		cM.estado = TipoEstado.nada;
		Application.LoadLevel("escenaCiudad");
	}
}
