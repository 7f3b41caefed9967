/*
 * Runs a one-round betting mini-game: the player picks one of eight scorelines, each priced by the
 * odds printed on its label, and confirms a stake taken from a shared stake holder. A random final
 * score then decides whether stake times odds is added to cash or the stake is taken away. Start
 * gets the global data, mission and language objects and calls Inicializar, which stores and hides
 * UI objects on the first pass and resets them on replays. After a bet is confirmed, timed Invoke
 * calls go from the result image to the cash update, the bar display and the replay/exit buttons.
 * A replay starts a new round unless a play-count or cash limit shows an alert first, and exiting
 * records the day's mission, advances the day and loads the city scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Globalization;

public class ControlJuegoReta : MonoBehaviour {

	private ControlDatosGlobales cDG;
	private ControlMisiones cM;
	private ControlIdiomaManager IM;
	private GameObject CanvasDialogoSimple;
	private GameObject CanvasReta;
	private GameObject CanvasResultado;
	private GameObject Barritas;
	private GameObject titulo;
	private GameObject imagenWrong,imagenGanar;

	//Todo referido al resultado y calculo de ganancias
	private GameObject TextPartido,TextPartido2,TextResultados,TextCuotas,TextCantidad,TextGanancia,TextGananciaNumero,TextBotonApostar;
	private GameObject BotonApostar;
	/// <summary>
	/// Text of the picked scoreline, compared as an exact string with the random result. Only
	/// BotonPulsado sets it, and only for button numbers 1 to 8.
	/// </summary>
	private string sGoles;
	/// <summary>
	/// Stake times odds, computed on confirm. For example, a stake of 50 at odds 6.80 gives 340,
	/// which is what a win adds to cash.
	/// </summary>
	private float fGanancia;
	private bool bGanar;
	/// <summary>
	/// Public, so it appears in the Inspector, but Inicializar sets it to 0 and only BotonPulsado
	/// gives it a real value, so an Inspector value never reaches a bet.
	/// </summary>
	public float fCuota;
	/// <summary>
	/// Stake of the current round, copied from cDA.iApuesta after it has been clamped to the
	/// available cash.
	/// </summary>
	private int iApostado;
	private ControlDineritoApuestas cDA;
	/// <summary>
	/// Chooses the branch in Inicializar. It is false until the first replay press and then stays
	/// true for the rest of the scene.
	/// </summary>
	private bool bRejugar;
	private GameObject ButtonRejugar,ButtonSalir,TextRejugar,TextSalir;
	/// <summary>
	/// Replays in this scene visit, counted from 0 in Start and checked against the limit of 3 in
	/// RejugarPulsado.
	/// </summary>
	private int vecesJugado;	
	/// <summary>
	/// Hidden while a limit alert is shown and shown again by OkAlertaJuegoPulsado.
	/// </summary>
	private GameObject CanvasBarritasSumar;
	//otros
	private GameObject CanvasAlertaJuego;
	private GameObject TextAlertaJuego;
	//-----Sonidos-----
	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;
	public AudioClip sonidoGanar;
	public AudioClip sonidoPerder;
	
	// Use this for initialization
	void Start () {
		// The language file for this scene must be loaded before any getText call, which is why it
		// comes before Inicializar below.
		Resources.UnloadUnusedAssets();
		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		IM.loadLanguageFile(Application.loadedLevelName);
		bRejugar = false;
		if (cancionFondo){
			SoundManager.instance.PlayMusic(cancionFondo);
		}
		vecesJugado = 0;
		Inicializar();
	}

	private void Inicializar(){
		// GameObject.Find only returns active objects. The first pass therefore looks up and
		// stores each reference before hiding it, and later passes have to reuse those stored
		// references because hidden objects can no longer be found.
		if (!bRejugar) {
			titulo = GameObject.Find ("TextTitulo");
			titulo.GetComponent<Text> ().text = IM.getText ("*titulo");
			imagenWrong = GameObject.Find ("ImageWrong");
			imagenWrong.SetActive (false);
			imagenGanar = GameObject.Find ("ImageAcertar");
			imagenGanar.SetActive (false);
			TextResultados = GameObject.Find ("TextResultados");
			// The label's text at scene load is used as the lookup key, and the translated string
			// replaces it.
			TextResultados.GetComponent<Text> ().text = IM.getText (TextResultados.GetComponent<Text> ().text);
			TextCuotas = GameObject.Find ("TextCuotas");
			TextCuotas.GetComponent<Text> ().text = IM.getText (TextCuotas.GetComponent<Text> ().text);
			TextCantidad = GameObject.Find ("TextCantidad");
			TextCantidad.GetComponent<Text> ().text = IM.getText (TextCantidad.GetComponent<Text> ().text);
			TextGanancia = GameObject.Find ("TextGanancia");
			TextGanancia.GetComponent<Text> ().text = IM.getText (TextGanancia.GetComponent<Text> ().text);
			TextGananciaNumero = GameObject.Find ("TextGananciaNumero");
			TextGananciaNumero.GetComponent<Text> ().text = IM.getText (TextGananciaNumero.GetComponent<Text> ().text);
			TextBotonApostar = GameObject.Find ("TextBotonApostar");
			TextBotonApostar.GetComponent<Text> ().text = IM.getText (TextBotonApostar.GetComponent<Text> ().text);
			TextPartido = GameObject.Find ("TextEquipos1");
			// The integer Random.Range excludes its upper bound, so n runs from 1 to 11. Both team
			// labels get the same match key.
			int n = Random.Range(1, 12);
			TextPartido.GetComponent<Text> ().text = IM.getText ("*partido" + n);
			TextPartido2 = GameObject.Find ("TextEquipos2");
			TextPartido2.GetComponent<Text> ().text = IM.getText ("*partido" + n);
			BotonApostar = GameObject.Find ("ButtonApostar");
			BotonApostar.SetActive (false);
			cDA = GameObject.Find ("DineritoApuestas").GetComponent<ControlDineritoApuestas> ();
			//Dejar en la cantidad máxima la barrita en el caso de no tener más dinero
			if (cDA.iApuesta > cDG.fDineroCash) {
				cDA.iApuesta = Mathf.FloorToInt (cDG.fDineroCash);
				cDA.ActualizarTextito ();
			}
			iApostado = cDA.iApuesta;
			//Ocultar el canvas de la reta y del resultado
			CanvasReta = GameObject.Find ("CanvasReta");
			CanvasReta.SetActive (false);
			CanvasResultado = GameObject.Find ("CanvasResultado");
			CanvasResultado.SetActive (false);
			CanvasDialogoSimple = GameObject.Find ("CanvasDialogoSimple");
			//Ocultar elementos de rejugar y salir
			ButtonRejugar = GameObject.Find ("ButtonRejugar");
			ButtonSalir = GameObject.Find ("ButtonSalir");
			TextRejugar = GameObject.Find ("TextRejugar");
			TextSalir = GameObject.Find ("TextSalir");
			TextRejugar.GetComponent<Text> ().text = IM.getText ("*rejugar");
			TextSalir.GetComponent<Text> ().text = IM.getText ("*salir");
			ButtonRejugar.SetActive (false);
			ButtonSalir.SetActive (false);
			//Ocultar las barritas de puntos
			Barritas = GameObject.Find ("BarritasSumar");
			Barritas.SetActive (false);
			// Clears the previous pick and outcome so a confirm without a pick computes a gain of
			// 0.
			fCuota = 0;
			fGanancia = 0;
			bGanar = false;
			//Alertas (otras)
			CanvasBarritasSumar = GameObject.Find ("CanvasBarritasSumar");
			CanvasAlertaJuego = GameObject.Find ("CanvasAlertaJuego");
			TextAlertaJuego = GameObject.Find ("TextAlertaJuego");
			CanvasAlertaJuego.SetActive (false);
		} else {
			// The replay path reuses the references stored on the first pass. It shows the pick
			// canvas directly, without the intro dialog, draws a new match and clears the last
			// round's images, buttons and highlights.
			CanvasReta.SetActive (true);
			CanvasResultado.SetActive (true);
			
			//Paso 2 textos
			TextResultados.GetComponent<Text> ().text = IM.getText (TextResultados.GetComponent<Text> ().text);
			TextCuotas.GetComponent<Text> ().text = IM.getText (TextCuotas.GetComponent<Text> ().text);
			TextCantidad.GetComponent<Text> ().text = IM.getText (TextCantidad.GetComponent<Text> ().text);
			TextGanancia.GetComponent<Text> ().text = IM.getText (TextGanancia.GetComponent<Text> ().text);
			TextGananciaNumero.GetComponent<Text> ().text = IM.getText (TextGananciaNumero.GetComponent<Text> ().text);
			TextBotonApostar.GetComponent<Text> ().text = IM.getText (TextBotonApostar.GetComponent<Text> ().text);
			// Same 1 to 11 draw as on the first pass, with the same key for both team labels.
			int n = Random.Range (1, 12);
			TextPartido.GetComponent<Text> ().text = IM.getText ("*partido" + n);
			TextPartido2 = GameObject.Find ("TextEquipos2");
			TextPartido2.GetComponent<Text> ().text = IM.getText ("*partido" + n);
			
			ButtonRejugar.SetActive (false);
			ButtonSalir.SetActive (false);
			imagenWrong.SetActive (false);
			imagenGanar.SetActive (false);
			Barritas.SetActive (false);
			CanvasResultado.SetActive (false);
			
			BotonApostar.SetActive (false);
			
			//Poner todos los colores en blanco
			GameObject Button1 = GameObject.Find ("ButtonResultado1");
			ColorBlock cb = Button1.GetComponent<Button> ().colors;
			cb.normalColor = Color.white;
			Button1.GetComponent<Button> ().colors = cb;
			GameObject Button2 = GameObject.Find ("ButtonResultado2");
			cb = Button2.GetComponent<Button> ().colors;
			cb.normalColor = Color.white;
			Button2.GetComponent<Button> ().colors = cb;
			GameObject Button3 = GameObject.Find ("ButtonResultado3");
			cb = Button3.GetComponent<Button> ().colors;
			cb.normalColor = Color.white;
			Button3.GetComponent<Button> ().colors = cb;
			GameObject Button4 = GameObject.Find ("ButtonResultado4");
			cb = Button4.GetComponent<Button> ().colors;
			cb.normalColor = Color.white;
			Button4.GetComponent<Button> ().colors = cb;
			GameObject Button5 = GameObject.Find ("ButtonResultado5");
			cb = Button5.GetComponent<Button> ().colors;
			cb.normalColor = Color.white;
			Button5.GetComponent<Button> ().colors = cb;
			GameObject Button6 = GameObject.Find ("ButtonResultado6");
			cb = Button6.GetComponent<Button> ().colors;
			cb.normalColor = Color.white;
			Button6.GetComponent<Button> ().colors = cb;
			GameObject Button7 = GameObject.Find ("ButtonResultado7");
			cb = Button7.GetComponent<Button> ().colors;
			cb.normalColor = Color.white;
			Button7.GetComponent<Button> ().colors = cb;
			GameObject Button8 = GameObject.Find ("ButtonResultado8");
			cb = Button8.GetComponent<Button> ().colors;
			cb.normalColor = Color.white;
			Button8.GetComponent<Button> ().colors = cb;

			// Clamped again because the last round's win or loss may have changed the cash.
			if (cDA.iApuesta > cDG.fDineroCash) {
				cDA.iApuesta = Mathf.FloorToInt (cDG.fDineroCash);
				cDA.ActualizarTextito ();
			}
			iApostado = cDA.iApuesta;
			fCuota = 0;
			fGanancia = 0;
			bGanar = false;
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

	//De alerta
	public void OkAlertaJuegoPulsado(){
		// Runs after a limit alert. bRejugar is already true, so Inicializar takes the replay path
		// and play continues.
		CanvasBarritasSumar.SetActive(true);
		CanvasAlertaJuego.SetActive(false);
		Inicializar();
	}

	//Intro del nuevo local
	public void OkIntroTerminado(){
		if (sonidoBotones){
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		// Inicializar hides the pick canvas, and it only appears here, after the intro dialog is
		// dismissed.
		CanvasDialogoSimple.SetActive(false);
		CanvasReta.SetActive(true);
	}

	//Qué resultado eligió el jugador
	public void BotonPulsado(int numBoton){
		if (sonidoBotones){
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		// The confirm button appears for any number. For a value outside 1 to 8, no case runs and
		// fCuota and sGoles keep their earlier values.
		BotonApostar.SetActive(true);
		//Poner todos los colores en blanco
		GameObject Button1 = GameObject.Find("ButtonResultado1");
		ColorBlock cb = Button1.GetComponent<Button>().colors;
		cb.normalColor = Color.white;
		Button1.GetComponent<Button>().colors = cb;
		GameObject Button2 = GameObject.Find("ButtonResultado2");
		cb = Button2.GetComponent<Button>().colors;
		cb.normalColor = Color.white;
		Button2.GetComponent<Button>().colors = cb;
		GameObject Button3 = GameObject.Find("ButtonResultado3");
		cb = Button3.GetComponent<Button>().colors;
		cb.normalColor = Color.white;
		Button3.GetComponent<Button>().colors = cb;
		GameObject Button4 = GameObject.Find("ButtonResultado4");
		cb = Button4.GetComponent<Button>().colors;
		cb.normalColor = Color.white;
		Button4.GetComponent<Button>().colors = cb;
		GameObject Button5 = GameObject.Find("ButtonResultado5");
		cb = Button5.GetComponent<Button>().colors;
		cb.normalColor = Color.white;
		Button5.GetComponent<Button>().colors = cb;
		GameObject Button6 = GameObject.Find("ButtonResultado6");
		cb = Button6.GetComponent<Button>().colors;
		cb.normalColor = Color.white;
		Button6.GetComponent<Button>().colors = cb;
		GameObject Button7 = GameObject.Find("ButtonResultado7");
		cb = Button7.GetComponent<Button>().colors;
		cb.normalColor = Color.white;
		Button7.GetComponent<Button>().colors = cb;
		GameObject Button8 = GameObject.Find("ButtonResultado8");
		cb = Button8.GetComponent<Button>().colors;
		cb.normalColor = Color.white;
		Button8.GetComponent<Button>().colors = cb;
		// Each case reads its values from the objects with the same suffix: ButtonCuotaN,
		// TextCuotaN and TextResultadoN.
		switch(numBoton){
		case 1:
			// Selects the matching odds button and copies its highlighted color into the result
			// button's normal color, so the pick stays visible after focus moves away.
			GameObject Cuota1 = GameObject.Find("ButtonCuota1");
			Cuota1.GetComponent<Button>().Select();
			cb = Button1.GetComponent<Button>().colors;
			cb.normalColor = Cuota1.GetComponent<Button>().colors.highlightedColor;
			Button1.GetComponent<Button>().colors = cb;
			GameObject TextoCuota1 = GameObject.Find("TextCuota1");
			// The odds label holds a number with a decimal point (e.g. 6.80), read the same on any
			// device; other text throws before sGoles is set.
			fCuota = float.Parse(TextoCuota1.GetComponent<Text>().text, CultureInfo.InvariantCulture);
			sGoles = GameObject.Find("TextResultado1").GetComponent<Text>().text;
			break;
		case 2:
			GameObject Cuota2 = GameObject.Find("ButtonCuota2");
			Cuota2.GetComponent<Button>().Select();
			cb = Button2.GetComponent<Button>().colors;
			cb.normalColor = Cuota2.GetComponent<Button>().colors.highlightedColor;
			Button2.GetComponent<Button>().colors = cb;
			GameObject TextoCuota2 = GameObject.Find("TextCuota2");
			fCuota = float.Parse(TextoCuota2.GetComponent<Text>().text, CultureInfo.InvariantCulture);
			sGoles = GameObject.Find("TextResultado2").GetComponent<Text>().text;
			break;
		case 3:
			GameObject Cuota3 = GameObject.Find("ButtonCuota3");
			Cuota3.GetComponent<Button>().Select();
			cb = Button3.GetComponent<Button>().colors;
			cb.normalColor = Cuota3.GetComponent<Button>().colors.highlightedColor;
			Button3.GetComponent<Button>().colors = cb;
			GameObject TextoCuota3 = GameObject.Find("TextCuota3");
			fCuota = float.Parse(TextoCuota3.GetComponent<Text>().text, CultureInfo.InvariantCulture);
			sGoles = GameObject.Find("TextResultado3").GetComponent<Text>().text;
			break;
		case 4:
			GameObject Cuota4 = GameObject.Find("ButtonCuota4");
			Cuota4.GetComponent<Button>().Select();
			cb = Button4.GetComponent<Button>().colors;
			cb.normalColor = Cuota4.GetComponent<Button>().colors.highlightedColor;
			Button4.GetComponent<Button>().colors = cb;
			GameObject TextoCuota4 = GameObject.Find("TextCuota4");
			fCuota = float.Parse(TextoCuota4.GetComponent<Text>().text, CultureInfo.InvariantCulture);
			sGoles = GameObject.Find("TextResultado4").GetComponent<Text>().text;
			break;
		case 5:
			GameObject Cuota5 = GameObject.Find("ButtonCuota5");
			Cuota5.GetComponent<Button>().Select();
			cb = Button5.GetComponent<Button>().colors;
			cb.normalColor = Cuota5.GetComponent<Button>().colors.highlightedColor;
			Button5.GetComponent<Button>().colors = cb;
			GameObject TextoCuota5 = GameObject.Find("TextCuota5");
			fCuota = float.Parse(TextoCuota5.GetComponent<Text>().text, CultureInfo.InvariantCulture);
			sGoles = GameObject.Find("TextResultado5").GetComponent<Text>().text;
			break;
		case 6:
			GameObject Cuota6 = GameObject.Find("ButtonCuota6");
			Cuota6.GetComponent<Button>().Select();
			cb = Button6.GetComponent<Button>().colors;
			cb.normalColor = Cuota6.GetComponent<Button>().colors.highlightedColor;
			Button6.GetComponent<Button>().colors = cb;
			GameObject TextoCuota6 = GameObject.Find("TextCuota6");
			fCuota = float.Parse(TextoCuota6.GetComponent<Text>().text, CultureInfo.InvariantCulture);
			sGoles = GameObject.Find("TextResultado6").GetComponent<Text>().text;
			break;
		case 7:
			GameObject Cuota7 = GameObject.Find("ButtonCuota7");
			Cuota7.GetComponent<Button>().Select();
			cb = Button7.GetComponent<Button>().colors;
			cb.normalColor = Cuota7.GetComponent<Button>().colors.highlightedColor;
			Button7.GetComponent<Button>().colors = cb;
			GameObject TextoCuota7 = GameObject.Find("TextCuota7");
			fCuota = float.Parse(TextoCuota7.GetComponent<Text>().text, CultureInfo.InvariantCulture);
			sGoles = GameObject.Find("TextResultado7").GetComponent<Text>().text;
			break;
		case 8:
			GameObject Cuota8 = GameObject.Find("ButtonCuota8");
			Cuota8.GetComponent<Button>().Select();
			cb = Button8.GetComponent<Button>().colors;
			cb.normalColor = Cuota8.GetComponent<Button>().colors.highlightedColor;
			Button8.GetComponent<Button>().colors = cb;
			GameObject TextoCuota8 = GameObject.Find("TextCuota8");
			fCuota = float.Parse(TextoCuota8.GetComponent<Text>().text, CultureInfo.InvariantCulture);
			sGoles = GameObject.Find("TextResultado8").GetComponent<Text>().text;
			break;
		default: break;
		}
	}

	//Se confirma y se muestra el resultado posible si ganaste la apuesta
	public void AceptarApuestaPulsado(){
		if (sonidoBotones){
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		// The stake is read again here because the player may change it between picking and
		// confirming.
		iApostado = cDA.iApuesta;
		// For example, stake 20 and odds 3.5 give 70. With no valid pick, fCuota is 0 and the gain
		// is 0.
		fGanancia = iApostado * fCuota;
		CanvasReta.SetActive(false);
		CanvasResultado.SetActive(true);
		// The summary shows the stake, the picked scoreline and the possible gain, followed by a
		// euro sign. The float is printed with default formatting.
		GameObject.Find("TextoResultante").GetComponent<Text>().text=IM.getText("*fraseApuesta1")+ " " + iApostado + "\n" + IM.getText("*fraseApuesta2") + " " + sGoles + "\n" + IM.getText("*fraseApuesta3") +  " " + fGanancia + "€";
		//Generar un resultado random
		string sResultado;
		// Yields 0 to 7, one value for each listed scoreline, so each has a 1 in 8 chance. A pick
		// can only win if its label text is exactly one of these strings, such as "2-0".
		int rnd = Random.Range(0,8);
		switch(rnd){
		case 0: sResultado = "0-0"; break;case 1: sResultado = "1-0"; break;
		case 2: sResultado = "2-0"; break;case 3: sResultado = "3-0"; break;
		case 4: sResultado = "1-1"; break;case 5: sResultado = "0-1"; break;
		case 6: sResultado = "0-2"; break;case 7: sResultado = "0-3"; break;default: sResultado = "0-0"; break;
		}
		GameObject.Find("TextoGolesFinales").GetComponent<Text>().text=IM.getText("*resultado") + "\n " +sResultado;
		// Plain string equality, so extra spaces or different characters in the label make the bet
		// always lose.
		if (sResultado == sGoles){
			bGanar = true;
		}else{
			bGanar = false;
		}
		// Invoke finds methods by name, so renaming PonerImagen, Puntuar, MostrarBarrasGuay or
		// MostrarRejugar quietly breaks the chain. The delays are 1, 3, 2 and 1 seconds.
		Invoke("PonerImagen",1);
	}

	//Poner la imagen de ganar o perder
	public void PonerImagen(){
		// bGanar was set in AceptarApuestaPulsado one second earlier and is not changed in
		// between.
		if (bGanar){
			if (sonidoGanar){
				SoundManager.instance.PlaySingle(sonidoGanar);
			}
			imagenGanar.SetActive(true);
		}else{
			if (sonidoPerder){
				SoundManager.instance.PlaySingle(sonidoPerder);
			}
			imagenWrong.SetActive(true);
		}
		// The win or lose image stays for three seconds before Puntuar hides the result canvas.
		Invoke("Puntuar",3);
	}

	//Mostrar el cacho de puntuar/quitar barritas
	public void Puntuar(){
		// Cash changes only at this step, which means it happens after both the confirm and the
		// image.
		CanvasResultado.SetActive(false);
		Barritas.SetActive(true);
		// A win passes the full gain and a loss passes the negated stake. For example, stake 50 at
		// odds 6.80 passes +340 on a win or -50 on a loss. The mission flag and the delayed bar
		// display follow either way.
		if (bGanar){
			//aquí el dinero se cambia y la barrita se actualiza
			Barritas.GetComponent<ControlBarras> ().ActualizarBarraDineroCash (fGanancia);
		}else{
			//aquí solo se le quita el dinero y la barrita se actualiza
			Barritas.GetComponent<ControlBarras> ().ActualizarBarraDineroCash (-iApostado);
		}
		//control de misiones
		cM.bPosibleAlertaPerder = true;
		//aquí mostrar las barras de a ver cuánto
		Invoke("MostrarBarrasGuay",2);
	}

	/// <summary>
	/// Shows the bars two seconds after the cash update, then brings up the replay and exit buttons
	/// one second later.
	/// </summary>
	private void MostrarBarrasGuay(){
		Barritas.GetComponent<ControlBarras>().MostrarBarras();
		Invoke("MostrarRejugar",1);
	}

	//Mostrar que puedes rejugar
	private void MostrarRejugar(){
		// These buttons stay hidden until this last step, so replay or exit can only start after
		// the cash has been updated.
		ButtonRejugar.SetActive(true);
		ButtonSalir.SetActive(true);
	}

	//He pulsado para volver a jugar
	public void RejugarPulsado(){
		// Setting bRejugar below means any later Inicializar call, including the one after an
		// alert, takes the replay path.
		if (sonidoBotones){
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		bRejugar = true;
		//Si he jugado demasiado...
		vecesJugado++;
		// The counter is increased before this line and saved for the current day. Because the
		// check follows, the third replay press is the first one that shows an alert.
		cDG.SetVecesJugada (cDG.dia, vecesJugado);
		// The play-count limit is checked before the cash limit, so when both apply, the alert
		// shown is "*alerta1".
		if (vecesJugado >= 3) {
			CanvasBarritasSumar.SetActive (false);
			CanvasAlertaJuego.SetActive (true);
			TextAlertaJuego.GetComponent<TextTyperAlertas> ().SetTexto (IM.getText ("*alerta1"), true);
		} else if (cDG.fDineroCash >= 600) {
			//Si he superado el dinero del día...
			CanvasBarritasSumar.SetActive (false);
			// Reached only with fewer than 3 replays and cash of at least 600. The round is not
			// started here but waits for OkAlertaJuegoPulsado.
			CanvasAlertaJuego.SetActive (true);
			TextAlertaJuego.GetComponent<TextTyperAlertas> ().SetTexto (IM.getText ("*alerta2"), true);
		} else {
			//Sino, volver a empezar
			Inicializar ();
		}
	}

	//He pulsado para salir
	public void SalirPulsado(){
		if (sonidoBotones){
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		// Ends the scene: records the active mission under the current day, advances the day,
		// resets the mission state to nada and loads the city scene.
		FindeJuego();
	}

	//Poner aquí todo lo del final del juego
	private void FindeJuego(){
		//Guardar las cosas adecuadas
		cDG.SetMisionJugada(cDG.dia,cM.misionActiva);
		//Sumar día
		cDG.dia += 1;
		// Saves the increased day. The mission was stored just before under the old day value, so
		// swapping these steps would file it under the next day.
		cDG.SetDia(cDG.dia);
		//Cambiar de estado
		cM.estado = TipoEstado.nada;
		//Volver a la ciudad
		Application.LoadLevel("escenaCiudad");
	}
}
