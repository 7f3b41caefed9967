/*
 * Runs a five-card draw poker round inside a Unity scene: the player sets a bet, receives five
 * random cards, marks cards to hold, redraws the rest, and is paid by hand rank. The hand lives in
 * two parallel arrays, one for card values and one for suits, which the dealing, drawing, painting
 * and ranking methods all read and write. Each button handler moves the round one step forward,
 * and timed Invoke calls then chain the result, the money bars and the replay buttons. The money
 * change goes to the bar component, and leaving the game advances the global day and loads the
 * city scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ControlJuegoPoker : MonoBehaviour
{
    /// <summary>
    /// Global game data: cash balance, current day, and the save calls made when replaying or
    /// leaving.
    /// </summary>
    private ControlDatosGlobales cDG;
	private ControlMisiones cM;
	private ControlIdiomaManager IM;

    private GameObject CanvasDialogoSimple;
    private GameObject CanvasPoker;

	private GameObject Barritas;

    private GameObject titulo;

    private GameObject imagenWrong, imagenGanar;

    private GameObject TextCarta1;
    private GameObject ImageCarta1;
    private GameObject Carta1Back;
    private GameObject TextCarta2;
    private GameObject ImageCarta2;
    private GameObject Carta2Back;
    private GameObject TextCarta3;
    private GameObject ImageCarta3;
    private GameObject Carta3Back;
    private GameObject TextCarta4;
    private GameObject ImageCarta4;
    private GameObject Carta4Back;
    private GameObject TextCarta5;
    private GameObject ImageCarta5;
    private GameObject Carta5Back;

    private GameObject Hold1;
    private GameObject Hold2;
    private GameObject Hold3;
    private GameObject Hold4;
    private GameObject Hold5;

    private GameObject ButtonRepartir;
    private GameObject ButtonRepartir2;

    /// <summary>
    /// Owns the bet amount (iApuesta) and its on-screen text; it is read when the round is set up
    /// and again when the deal button is pressed.
    /// </summary>
    private ControlDineritoApuestas cDA;
    private GameObject ButtonMas;
    private GameObject ButtonMenos;
    private GameObject ImageMax;

    private GameObject ImagenPremios;

    private GameObject PanelResultado;
    private GameObject TextResultado;

    /// <summary>
    /// Bet locked in for the current hand; it is copied from cDA.iApuesta when Repartir is pressed,
    /// and every payout is computed from it.
    /// </summary>
    private int iApostado;
    /// <summary>
    /// Net money change for the hand, as a profit above the stake or minus the stake on a loss,
    /// passed to the bar component in Puntuar.
    /// </summary>
    private int iGanado;

    /// <summary>
    /// Card values from 2 to 14, where 11 to 14 are painted as J, Q, K and A; 0 marks an empty slot
    /// that CompararCarta skips.
    /// </summary>
    public int[] aValorCartas;
    /// <summary>
    /// Card suits from 1 to 4, kept parallel to aValorCartas by index, so any reordering must move
    /// both arrays together.
    /// </summary>
    public int[] aTipoCartas;

    /// <summary>
    /// Hand-rank flags set by the check methods; they are only ever set to true there, so
    /// Inicializar must clear them before each new hand or a win from the last hand would carry
    /// over.
    /// </summary>
    private bool bPareja;
    private bool bDoblePareja;
    private bool bTrio;
    private bool bPoker;
    private bool bEscalera;
    private bool bColor;
    private bool bFull; 
    private bool bEscaleraColor; 
    private bool bEscaleraReal; 

    /// <summary>
    /// Suit sprites: suit 1 uses prefab1, suit 2 uses prefab2, and so on up to 4.
    /// </summary>
    public Sprite prefab1;
    public Sprite prefab2;
    public Sprite prefab3;
    public Sprite prefab4;

    /// <summary>
    /// False only for the first setup; once set to true, Inicializar reuses cached references
    /// instead of searching the scene again.
    /// </summary>
    private bool bRejugar;
    private GameObject ButtonRejugar;
    private GameObject ButtonSalir;
    private GameObject TextRejugar;
    private GameObject TextSalir;
    /// <summary>
    /// Replays counted during this scene; after 3 replays, RejugarPulsado shows an alert before
    /// dealing again.
    /// </summary>
    private int vecesJugado;

    private GameObject CanvasBarritasSumar;
    private GameObject CanvasAlertaJuego;
    private GameObject TextAlertaJuego;

    public AudioClip sonidoBotones;
    public AudioClip cancionFondo;
    public AudioClip sonidoGanar;
    public AudioClip sonidoPerder;


    /// <summary>
    /// Entry point: unloads unused assets, plays the background music if one is assigned, and runs
    /// the first-time setup.
    /// </summary>
    void Start()
    {
        Resources.UnloadUnusedAssets();
        bRejugar = false;

        if (cancionFondo) 
        {
            SoundManager.instance.PlayMusic(cancionFondo);
        }

        vecesJugado = 0;

        Inicializar();
    }

    /// <summary>
    /// Prepares a hand in one of two ways. On the first call it finds and caches every UI object.
    /// On replays it resets the cached objects and deals at once through OkIntroTerminado.
    /// </summary>
    private void Inicializar()
	{
		// GameObject.Find only returns active objects, so each lookup in this branch comes before
		// the SetActive(false) that hides that object; the replay branch must use the cached
		// fields because the hidden objects can no longer be found.
		if (bRejugar==false)
		{

            cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
            cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();

            IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
            // The language file must be loaded before any getText call below, since every label on
            // the screen is filled from it.
            IM.loadLanguageFile(Application.loadedLevelName);

            titulo = GameObject.Find("TextTitulo");
			titulo.GetComponent<Text>().text=IM.getText("*titulo");

            imagenWrong = GameObject.Find("ImageWrong");
            imagenWrong.SetActive(false);

            imagenGanar = GameObject.Find("ImageGanar");
            imagenGanar.SetActive(false);

            TextCarta1 = GameObject.Find("TextCarta1");
            ImageCarta1 = GameObject.Find("ImageCarta1");
            Carta1Back = GameObject.Find("Carta1Back");

            TextCarta2 = GameObject.Find("TextCarta2");
            ImageCarta2 = GameObject.Find("ImageCarta2");
            Carta2Back = GameObject.Find("Carta2Back");

            TextCarta3 = GameObject.Find("TextCarta3");
            ImageCarta3 = GameObject.Find("ImageCarta3");
            Carta3Back = GameObject.Find("Carta3Back");

            TextCarta4 = GameObject.Find("TextCarta4");
            ImageCarta4 = GameObject.Find("ImageCarta4");
            Carta4Back = GameObject.Find("Carta4Back");

            TextCarta5 = GameObject.Find("TextCarta5");
            ImageCarta5 = GameObject.Find("ImageCarta5");
            Carta5Back = GameObject.Find("Carta5Back");

            Hold1 = GameObject.Find("Hold1");
            GameObject.Find("TextHold1").GetComponent<Text>().text = IM.getText("*hold");

            Hold2 = GameObject.Find("Hold2");
            GameObject.Find("TextHold2").GetComponent<Text>().text = IM.getText("*hold");

            Hold3 = GameObject.Find("Hold3");
            GameObject.Find("TextHold3").GetComponent<Text>().text = IM.getText("*hold");

            Hold4 = GameObject.Find("Hold4");
            GameObject.Find("TextHold4").GetComponent<Text>().text = IM.getText("*hold");

            Hold5 = GameObject.Find("Hold5");
            GameObject.Find("TextHold5").GetComponent<Text>().text = IM.getText("*hold");

            // Hold toggles stay hidden until the first deal, so the player can't mark cards before
            // seeing them.
            Hold1.SetActive(false);
            Hold2.SetActive(false);
            Hold3.SetActive(false);
            Hold4.SetActive(false);
            Hold5.SetActive(false);

            ButtonRepartir = GameObject.Find("ButtonRepartir");
            GameObject.Find("TextRepartir").GetComponent<Text>().text = IM.getText("*repartir");

            ButtonRepartir2 = GameObject.Find("ButtonRepartir2");
            GameObject.Find("TextRepartir2").GetComponent<Text>().text = IM.getText("*repartir2");

            ButtonRepartir.SetActive(true);
            ButtonRepartir2.SetActive(false);

            ImagenPremios = GameObject.Find("ImagePremios");
            // The multipliers shown here must match the ones applied in MostrarResultado; "1€ =
            // 1.2€" means the total returned on a stake of 1, and the net gain is that total minus
            // the stake.
            GameObject.Find("TextPremios").GetComponent<Text>().text = IM.getText("*pareja")+" -----> 1€ = 1.2€ \n"+IM.getText("*doblepareja")+" -----> 1€ = 1.4€ \n"+IM.getText("*trio")+" -----> 1€ = 1.6€ \n"+IM.getText("*escalera")+" -----> 1€ = 2€ \n"+IM.getText("*color")+" -----> 1€ = 3€ \n"+IM.getText("*full")+" -----> 1€ = 4€ \n"+IM.getText("*poker")+" -----> 1€ = 5€ \n"+IM.getText("*escaleracolor")+" -----> 1€ = 25€ \n"+IM.getText("*escalerareal")+" -----> 1€ = 50€ ";

            PanelResultado = GameObject.Find("PanelResultado");
            TextResultado = GameObject.Find("TextResultado");
            PanelResultado.SetActive(false);

            cDA = GameObject.Find("DineritoApuestas").GetComponent<ControlDineritoApuestas>();
            ButtonMas = GameObject.Find("ButtonMas");
            ButtonMenos = GameObject.Find("ButtonMenos");
            ImageMax = GameObject.Find("ImageMax");


            // Fresh arrays start with all zeros, which CompararCarta reads as empty slots during
            // the first deal.
            aValorCartas = new int[5];
            aTipoCartas = new int[5];

            bPareja = false;
            bDoblePareja = false;
            bTrio = false;
            bPoker = false;
            bEscalera = false;
            bColor = false;
            bFull = false;
            bEscaleraColor = false;
            bEscaleraReal = false;

            // Clamps the bet to the cash rounded down to a whole unit, so the stake can't start
            // above the balance.
            if (cDA.iApuesta > cDG.fDineroCash)
            {
                // Example: cash 12.7 with a bet of 20 gives a bet of 12. Cash below 1 floors the
                // bet to 0, which makes every result 0.
                cDA.iApuesta = Mathf.FloorToInt(cDG.fDineroCash);
                cDA.ActualizarTextito();
            }

            // Provisional value only; RepartirPulsado reads the bet again after the player has
            // adjusted it.
            iApostado = cDA.iApuesta;
            iGanado = 0;

            CanvasPoker = GameObject.Find("CanvasPoker");
            // The poker canvas starts hidden while the simple dialog canvas stays visible; on this
            // path the first deal doesn't run from here, whereas the replay branch calls
            // OkIntroTerminado itself.
            CanvasPoker.SetActive(false);
            CanvasDialogoSimple = GameObject.Find("CanvasDialogoSimple");

            Barritas = GameObject.Find("BarritasSumar");
            Barritas.SetActive(false);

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
            // Hidden only after its text child has been found above, because Find can't reach
            // children of an inactive canvas.
            CanvasAlertaJuego.SetActive(false);
        }
        else
		{
			// Replay path: puts every element back into its pre-deal state (card backs showing,
			// bet buttons enabled, holds cleared and hidden) and then deals a new hand.
			titulo.GetComponent<Text>().text=IM.getText("*titulo");

            imagenWrong.SetActive(false);
            imagenGanar.SetActive(false);

            Barritas.SetActive(false);
            ButtonRejugar.SetActive(false);
            ButtonSalir.SetActive(false);

            CanvasDialogoSimple.SetActive(false);
            CanvasPoker.SetActive(true);

            Hold1.SetActive(false);
            Hold2.SetActive(false);
            Hold3.SetActive(false);
            Hold4.SetActive(false);
            Hold5.SetActive(false);
            // Holds must be unchecked, because RellenarArrays2 keeps every card whose toggle is
            // still on from the previous round.
            Hold1.GetComponent<Toggle>().isOn=false;
            Hold2.GetComponent<Toggle>().isOn=false;
            Hold3.GetComponent<Toggle>().isOn=false;
            Hold4.GetComponent<Toggle>().isOn=false;
            Hold5.GetComponent<Toggle>().isOn=false;

            PanelResultado.SetActive(false);

            ButtonMas.SetActive(true);
            ButtonMenos.SetActive(true);
            ImageMax.SetActive(true);

            Carta1Back.SetActive(true);
            Carta2Back.SetActive(true);
            Carta3Back.SetActive(true);
            Carta4Back.SetActive(true);
            Carta5Back.SetActive(true);

            ButtonRepartir.SetActive(true);

            ImagenPremios.SetActive(true);

            bPareja = false;
            bDoblePareja = false;
            bTrio = false;
            bPoker = false;
            bEscalera = false;
            bColor = false;
            bFull = false;
            bEscaleraColor = false;
            bEscaleraReal = false;

            // Zeroing both arrays lets CompararCarta ignore slots that RellenarArrays hasn't
            // filled yet; if the old cards were left in place, they would block new cards equal to
            // them.
            VaciarArrays();

            // Same clamp as on the first setup, since the last hand may have lowered the cash
            // below the current bet.
            if (cDA.iApuesta > cDG.fDineroCash)
            {
                cDA.iApuesta = Mathf.FloorToInt(cDG.fDineroCash);
                cDA.ActualizarTextito();
            }

            iApostado = cDA.iApuesta;

            OkIntroTerminado();
		}
    }

	void Update()
	{
	}

	/// <summary>
	/// Closes the replay alert, shows the bars canvas again and sets up a new hand; bRejugar is
	/// already true, so the replay branch runs.
	/// </summary>
	public void OkAlertaJuegoPulsado()
	{
		CanvasBarritasSumar.SetActive(true);
		CanvasAlertaJuego.SetActive(false);
		Inicializar();
	}

    /// <summary>
    /// Deals the opening five cards and paints them face down under the card backs, which
    /// RepartirPulsado later hides.
    /// </summary>
    public void OkIntroTerminado()
    {
        if (sonidoBotones){SoundManager.instance.PlaySingle(sonidoBotones);}
		
		CanvasDialogoSimple.SetActive(false);
        CanvasPoker.SetActive(true);

        RellenarArrays();
        // Array.Sort with keys and items sorts values in ascending order and moves each suit along
        // with its value, so slot i keeps the same card. The opening hand is therefore painted
        // from lowest to highest.
        Array.Sort(aValorCartas, aTipoCartas);

        PintarCarta(1);
        PintarCarta(2);
        PintarCarta(3);
        PintarCarta(4);
        PintarCarta(5);
    }

    /// <summary>
    /// Locks in the bet and reveals the hand: bet controls are hidden so the stake can't change
    /// after this point, and the hold toggles plus the second deal button appear.
    /// </summary>
    public void RepartirPulsado()
    {
		if (sonidoBotones){SoundManager.instance.PlaySingle(sonidoBotones);}
		iApostado = cDA.iApuesta;

        ButtonMas.SetActive(false);
        ButtonMenos.SetActive(false);
        ImageMax.SetActive(false);

        Carta1Back.SetActive(false);
        Carta2Back.SetActive(false);
        Carta3Back.SetActive(false);
        Carta4Back.SetActive(false);
        Carta5Back.SetActive(false);

        Hold1.SetActive(true);
        Hold2.SetActive(true);
        Hold3.SetActive(true);
        Hold4.SetActive(true);
        Hold5.SetActive(true);

        ButtonRepartir.SetActive(false);
        ButtonRepartir2.SetActive(true);
    }

    /// <summary>
    /// Replaces every card not held, hides the controls, and shows the result after 2 seconds
    /// through Invoke.
    /// </summary>
    public void Repartir2Pulsado()
    {
		if (sonidoBotones){SoundManager.instance.PlaySingle(sonidoBotones);}
		RellenarArrays2();

        Hold1.SetActive(false);
        Hold2.SetActive(false);
        Hold3.SetActive(false);
        Hold4.SetActive(false);
        Hold5.SetActive(false);

        ButtonRepartir2.SetActive(false);

        Debug.Log("lalalal");

        // Invoke looks up the method by its string name, so renaming MostrarResultado would
        // silently break this chain; the same applies to Puntuar, MostrarBarrasGuay and
        // MostrarRejugar below.
        Invoke("MostrarResultado", 2f);
    }

    /// <summary>
    /// Ranks the final hand and sets iGanado. Each check expects values sorted in ascending order
    /// because it compares neighbouring slots, so the array is sorted again after the redraw.
    /// </summary>
    public void MostrarResultado()
    {
        Array.Sort(aValorCartas, aTipoCartas);

        // Order matters: checkTrio clears the pair, checkFull clears pair, two pair and trio, and
        // the straight-flush checks must run after checkEscalera and checkColor, whose flags they
        // read. Trace for sorted values 5,5,9,9,9: pair, two pair and trio are each set in turn,
        // then checkFull clears them and sets bFull.
        checkPareja();
        checkDoblePareja();
        checkTrio();
        checkEscalera();
        checkColor();
        checkFull();
        checkPoker();
        checkEscaleraColor();
        checkEscaleraReal();

        ImagenPremios.SetActive(false);
        PanelResultado.SetActive(true);

        // The highest rank is tested first, so a lower flag left set (for example two pair
        // alongside poker) is never reached.
        if (bEscaleraReal==true)
        {
            // The net gain is the total return minus the stake: bet 10 on a royal flush gives 500
            // - 10 = 490.
            iGanado = (iApostado * 50) - iApostado;
            TextResultado.GetComponent<Text>().text = IM.getText("*escalerareal")+" " + iGanado.ToString() + "€";
			if (sonidoGanar){SoundManager.instance.PlaySingle(sonidoGanar);}
        }
        else if (bEscaleraColor==true)
        {
            iGanado = (iApostado * 25) - iApostado;
            TextResultado.GetComponent<Text>().text = IM.getText("*escaleracolor")+" " + iGanado.ToString() + "€";
			if (sonidoGanar){SoundManager.instance.PlaySingle(sonidoGanar);}
        }
        else if (bPoker==true)
        {
            iGanado = (iApostado * 5) - iApostado;
            TextResultado.GetComponent<Text>().text = IM.getText("*poker")+" " + iGanado.ToString() + "€";
			if (sonidoGanar){SoundManager.instance.PlaySingle(sonidoGanar);}
        }
        else if (bFull==true)
        {
            iGanado = (iApostado * 4) - iApostado;
            TextResultado.GetComponent<Text>().text = IM.getText("*full")+" " + iGanado.ToString() + "€";
			if (sonidoGanar){SoundManager.instance.PlaySingle(sonidoGanar);}
        }
        else if (bColor==true)
        {
            iGanado = (iApostado * 3) - iApostado;
            TextResultado.GetComponent<Text>().text = IM.getText("*color")+" " + iGanado.ToString() + "€";
			if (sonidoGanar){SoundManager.instance.PlaySingle(sonidoGanar);}
        }
        else if (bEscalera==true)
        {
            iGanado = (iApostado * 2) - iApostado;
            TextResultado.GetComponent<Text>().text = IM.getText("*escalera")+" " + iGanado.ToString() + "€";
			if (sonidoGanar){SoundManager.instance.PlaySingle(sonidoGanar);}
        }
        else if (bTrio==true)
        {
            // Fractional multipliers are rounded to a whole unit: bet 10 gives 16 - 10 = 6, and
            // bet 3 gives 3.6, which rounds to 4, so the gain is 1.
            iGanado = Mathf.RoundToInt(iApostado*1.6f) - iApostado;
            TextResultado.GetComponent<Text>().text = IM.getText("*trio")+" " + iGanado.ToString() + "€";
			if (sonidoGanar){SoundManager.instance.PlaySingle(sonidoGanar);}
        }
        else if (bDoblePareja==true)
        {
            iGanado = Mathf.RoundToInt(iApostado*1.4f) - iApostado;
            TextResultado.GetComponent<Text>().text = IM.getText("*doblepareja")+" " + iGanado.ToString() + "€";
			if (sonidoGanar){SoundManager.instance.PlaySingle(sonidoGanar);}
        }
        else if (bPareja==true)
        {
            iGanado = Mathf.RoundToInt(iApostado*1.2f) - iApostado;
            TextResultado.GetComponent<Text>().text = IM.getText("*pareja")+" " + iGanado.ToString() + "€";
			if (sonidoGanar){SoundManager.instance.PlaySingle(sonidoGanar);}
        }
        else
        {
            // No rank means the whole stake is lost, shown as a negative amount.
            iGanado = -iApostado;
            TextResultado.GetComponent<Text>().text = IM.getText("*nada")+" " + iGanado.ToString() + "€";
            if (sonidoPerder){SoundManager.instance.PlaySingle(sonidoPerder);}
        }
		
		// The result panel stays on screen for 3 seconds before the bars take over.
		Invoke("Puntuar", 3f);
    }
	
	
	/// <summary>
	/// Hides the table, shows the money bars and applies iGanado to the cash bar; a loss also sets
	/// the mission's possible-loss alert flag. A result of 0 takes the non-loss branch.
	/// </summary>
	public void Puntuar()
    {
        CanvasPoker.SetActive(false);
        Barritas.SetActive(true);
		
		if (iGanado<0)
		{
			Barritas.GetComponent<ControlBarras>().ActualizarBarraDineroCash(iGanado);
			cM.bPosibleAlertaPerder = true;		
		}
		else
		{
			Barritas.GetComponent<ControlBarras>().ActualizarBarraDineroCash(iGanado);
		}
		
		Invoke("MostrarBarrasGuay", 2f);
    }
	
	/// <summary>
	/// Second step of the timed chain: animates the bars, then shows the replay and exit buttons 1
	/// second later.
	/// </summary>
	private void MostrarBarrasGuay()
    {
		Barritas.GetComponent<ControlBarras>().MostrarBarras();
		Invoke("MostrarRejugar", 1f);
    }
	
	
	private void MostrarRejugar()
    {
        ButtonRejugar.SetActive(true);
        ButtonSalir.SetActive(true);
    }
	
	/// <summary>
	/// Counts the replay and saves it under the current day, then either deals again or shows an
	/// alert first. The replay-count alert is checked before the cash alert, so it wins when both
	/// apply.
	/// </summary>
	public void RejugarPulsado()
	{
		if (sonidoBotones){SoundManager.instance.PlaySingle(sonidoBotones);}
		
		bRejugar=true;
		vecesJugado+=1;
		// vecesJugado is incremented before it is saved, so the stored count includes the replay
		// now starting.
		cDG.SetVecesJugada(cDG.dia, vecesJugado);

		// Either alert hides the bars and waits; OkAlertaJuegoPulsado then runs Inicializar, so
		// the alert delays the next hand without ending the game.
		if (vecesJugado>=3)
		{
			CanvasBarritasSumar.SetActive(false);
			CanvasAlertaJuego.SetActive(true);
			TextAlertaJuego.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta1"), true);
		}
		else if (cDG.fDineroCash>=600)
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
		if (sonidoBotones){SoundManager.instance.PlaySingle(sonidoBotones);}

        FindeJuego();
	}	
	
	/// <summary>
	/// Records the active mission under the current day before the day is advanced and saved, then
	/// clears the mission state and loads the city scene. Incrementing dia first would file the
	/// mission under the next day.
	/// </summary>
	private void FindeJuego()
    {
		cDG.SetMisionJugada(cDG.dia, cM.misionActiva);
		cDG.dia+=1;
        cDG.SetDia(cDG.dia);
        cM.estado=TipoEstado.nada;
        Application.LoadLevel("escenaCiudad");
    }

    /// <summary>
    /// Paints one of the five card slots (1 to 5) from aValorCartas and aTipoCartas at index
    /// iNumCarta - 1. Values 2 to 10 are shown as digits, 11 to 14 as J, Q, K and A, and suits 1 to
    /// 4 select prefab1 to prefab4. Any other value, such as an empty 0, leaves that slot's text or
    /// sprite unchanged.
    /// </summary>
    void PintarCarta(int iNumCarta)
    {
        switch (iNumCarta)
        {
            case 1: 
                switch (aValorCartas[0])
                {
                    case 2: TextCarta1.GetComponent<Text>().text = aValorCartas[0].ToString(); break;
                    case 3: TextCarta1.GetComponent<Text>().text = aValorCartas[0].ToString(); break;
                    case 4: TextCarta1.GetComponent<Text>().text = aValorCartas[0].ToString(); break;
                    case 5: TextCarta1.GetComponent<Text>().text = aValorCartas[0].ToString(); break;
                    case 6: TextCarta1.GetComponent<Text>().text = aValorCartas[0].ToString(); break;
                    case 7: TextCarta1.GetComponent<Text>().text = aValorCartas[0].ToString(); break;
                    case 8: TextCarta1.GetComponent<Text>().text = aValorCartas[0].ToString(); break;
                    case 9: TextCarta1.GetComponent<Text>().text = aValorCartas[0].ToString(); break;
                    case 10: TextCarta1.GetComponent<Text>().text = aValorCartas[0].ToString(); break;
                    case 11: TextCarta1.GetComponent<Text>().text = "J"; break;
                    case 12: TextCarta1.GetComponent<Text>().text = "Q"; break;
                    case 13: TextCarta1.GetComponent<Text>().text = "K"; break;
                    case 14: TextCarta1.GetComponent<Text>().text = "A"; break;
                }
                switch (aTipoCartas[0])
                {
                    case 1: ImageCarta1.GetComponent<Image>().sprite = prefab1; break;
                    case 2: ImageCarta1.GetComponent<Image>().sprite = prefab2; break;
                    case 3: ImageCarta1.GetComponent<Image>().sprite = prefab3; break;
                    case 4: ImageCarta1.GetComponent<Image>().sprite = prefab4; break;
                }
                break;
            case 2: switch (aValorCartas[1])
                {
                    case 2: TextCarta2.GetComponent<Text>().text = aValorCartas[1].ToString(); break;
                    case 3: TextCarta2.GetComponent<Text>().text = aValorCartas[1].ToString(); break;
                    case 4: TextCarta2.GetComponent<Text>().text = aValorCartas[1].ToString(); break;
                    case 5: TextCarta2.GetComponent<Text>().text = aValorCartas[1].ToString(); break;
                    case 6: TextCarta2.GetComponent<Text>().text = aValorCartas[1].ToString(); break;
                    case 7: TextCarta2.GetComponent<Text>().text = aValorCartas[1].ToString(); break;
                    case 8: TextCarta2.GetComponent<Text>().text = aValorCartas[1].ToString(); break;
                    case 9: TextCarta2.GetComponent<Text>().text = aValorCartas[1].ToString(); break;
                    case 10: TextCarta2.GetComponent<Text>().text = aValorCartas[1].ToString(); break;
                    case 11: TextCarta2.GetComponent<Text>().text = "J"; break;
                    case 12: TextCarta2.GetComponent<Text>().text = "Q"; break;
                    case 13: TextCarta2.GetComponent<Text>().text = "K"; break;
                    case 14: TextCarta2.GetComponent<Text>().text = "A"; break;
                }
                switch (aTipoCartas[1])
                {
                    case 1: ImageCarta2.GetComponent<Image>().sprite = prefab1; break;
                    case 2: ImageCarta2.GetComponent<Image>().sprite = prefab2; break;
                    case 3: ImageCarta2.GetComponent<Image>().sprite = prefab3; break;
                    case 4: ImageCarta2.GetComponent<Image>().sprite = prefab4; break;
                }
                break;
            case 3: switch (aValorCartas[2])
                {
                    case 2: TextCarta3.GetComponent<Text>().text = aValorCartas[2].ToString(); break;
                    case 3: TextCarta3.GetComponent<Text>().text = aValorCartas[2].ToString(); break;
                    case 4: TextCarta3.GetComponent<Text>().text = aValorCartas[2].ToString(); break;
                    case 5: TextCarta3.GetComponent<Text>().text = aValorCartas[2].ToString(); break;
                    case 6: TextCarta3.GetComponent<Text>().text = aValorCartas[2].ToString(); break;
                    case 7: TextCarta3.GetComponent<Text>().text = aValorCartas[2].ToString(); break;
                    case 8: TextCarta3.GetComponent<Text>().text = aValorCartas[2].ToString(); break;
                    case 9: TextCarta3.GetComponent<Text>().text = aValorCartas[2].ToString(); break;
                    case 10: TextCarta3.GetComponent<Text>().text = aValorCartas[2].ToString(); break;
                    case 11: TextCarta3.GetComponent<Text>().text = "J"; break;
                    case 12: TextCarta3.GetComponent<Text>().text = "Q"; break;
                    case 13: TextCarta3.GetComponent<Text>().text = "K"; break;
                    case 14: TextCarta3.GetComponent<Text>().text = "A"; break;
                }
                switch (aTipoCartas[2])
                {
                    case 1: ImageCarta3.GetComponent<Image>().sprite = prefab1; break;
                    case 2: ImageCarta3.GetComponent<Image>().sprite = prefab2; break;
                    case 3: ImageCarta3.GetComponent<Image>().sprite = prefab3; break;
                    case 4: ImageCarta3.GetComponent<Image>().sprite = prefab4; break;
                }
                break;
            case 4: switch (aValorCartas[3])
                {
                    case 2: TextCarta4.GetComponent<Text>().text = aValorCartas[3].ToString(); break;
                    case 3: TextCarta4.GetComponent<Text>().text = aValorCartas[3].ToString(); break;
                    case 4: TextCarta4.GetComponent<Text>().text = aValorCartas[3].ToString(); break;
                    case 5: TextCarta4.GetComponent<Text>().text = aValorCartas[3].ToString(); break;
                    case 6: TextCarta4.GetComponent<Text>().text = aValorCartas[3].ToString(); break;
                    case 7: TextCarta4.GetComponent<Text>().text = aValorCartas[3].ToString(); break;
                    case 8: TextCarta4.GetComponent<Text>().text = aValorCartas[3].ToString(); break;
                    case 9: TextCarta4.GetComponent<Text>().text = aValorCartas[3].ToString(); break;
                    case 10: TextCarta4.GetComponent<Text>().text = aValorCartas[3].ToString(); break;
                    case 11: TextCarta4.GetComponent<Text>().text = "J"; break;
                    case 12: TextCarta4.GetComponent<Text>().text = "Q"; break;
                    case 13: TextCarta4.GetComponent<Text>().text = "K"; break;
                    case 14: TextCarta4.GetComponent<Text>().text = "A"; break;
                }
                switch (aTipoCartas[3])
                {
                    case 1: ImageCarta4.GetComponent<Image>().sprite = prefab1; break;
                    case 2: ImageCarta4.GetComponent<Image>().sprite = prefab2; break;
                    case 3: ImageCarta4.GetComponent<Image>().sprite = prefab3; break;
                    case 4: ImageCarta4.GetComponent<Image>().sprite = prefab4; break;
                }
                break;
            case 5: switch (aValorCartas[4])
                {
                    case 2: TextCarta5.GetComponent<Text>().text = aValorCartas[4].ToString(); break;
                    case 3: TextCarta5.GetComponent<Text>().text = aValorCartas[4].ToString(); break;
                    case 4: TextCarta5.GetComponent<Text>().text = aValorCartas[4].ToString(); break;
                    case 5: TextCarta5.GetComponent<Text>().text = aValorCartas[4].ToString(); break;
                    case 6: TextCarta5.GetComponent<Text>().text = aValorCartas[4].ToString(); break;
                    case 7: TextCarta5.GetComponent<Text>().text = aValorCartas[4].ToString(); break;
                    case 8: TextCarta5.GetComponent<Text>().text = aValorCartas[4].ToString(); break;
                    case 9: TextCarta5.GetComponent<Text>().text = aValorCartas[4].ToString(); break;
                    case 10: TextCarta5.GetComponent<Text>().text = aValorCartas[4].ToString(); break;
                    case 11: TextCarta5.GetComponent<Text>().text = "J"; break;
                    case 12: TextCarta5.GetComponent<Text>().text = "Q"; break;
                    case 13: TextCarta5.GetComponent<Text>().text = "K"; break;
                    case 14: TextCarta5.GetComponent<Text>().text = "A"; break;
                }
                switch (aTipoCartas[4])
                {
                    case 1: ImageCarta5.GetComponent<Image>().sprite = prefab1; break;
                    case 2: ImageCarta5.GetComponent<Image>().sprite = prefab2; break;
                    case 3: ImageCarta5.GetComponent<Image>().sprite = prefab3; break;
                    case 4: ImageCarta5.GetComponent<Image>().sprite = prefab4; break;
                }
                break;
        }
    }

    /// <summary>
    /// Marks all five slots as empty with 0 so the next RellenarArrays can tell filled slots from
    /// unfilled ones.
    /// </summary>
    private void VaciarArrays()
    {
        for (int a = 0; a < 5; a++)
        {
            aValorCartas[a] = 0;
            aTipoCartas[a] = 0;
        }
    }

    /// <summary>
    /// Fills slots 0 to 4 in order, drawing each card again until it differs from every card
    /// already dealt, so the hand never holds two identical cards.
    /// </summary>
    private void RellenarArrays()
	{
		for (int a=0;a<5;a++)
		{
			bool bRepetida = false;			
			do
			{
				// Random.Range with int arguments excludes the maximum: values fall from 2 to 14
				// and suits from 1 to 4, giving 52 distinct cards.
				aValorCartas[a] = UnityEngine.Random.Range(2, 15);
				aTipoCartas[a] = UnityEngine.Random.Range(1, 5);
				bRepetida = CompararCarta(a);
			}while (bRepetida==true);
		}	
	}
	
	/// <summary>
	/// Returns true if any other slot already holds the same value and suit as slot i1. Slots with
	/// value 0 are skipped, so during dealing only the slots filled earlier count.
	/// </summary>
	private bool CompararCarta(int i1)
	{
		for (int i=0;i<5;i++)
        {
			if (i!=i1)
			{
                if (aValorCartas[i] != 0)
                {
                    if ((aValorCartas[i1] == aValorCartas[i]) && (aTipoCartas[i1] == aTipoCartas[i]))
                    {
                        return true;
                    }
                }
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Redraws each slot whose hold toggle is off. A new card is rejected if it matches any other
	/// card now in the hand or any card from the hand as it was before the redraw, so a discarded
	/// card can't come back.
	/// </summary>
	private void RellenarArrays2()
	{
	    int[] aAux1 = new int[5];
        int[] aAux2 = new int[5];
				
		// Snapshot of the hand before any slot changes; this is what lets the checks below reject
		// cards that were just discarded.
		Array.Copy(aValorCartas,aAux1,5);
		Array.Copy(aTipoCartas,aAux2,5);

		if (!Hold1.GetComponent<Toggle>().isOn)
		{
			bool bRepetida = false;
			do
			{
                print("dododod");
				bRepetida=false;
				aValorCartas[0]= UnityEngine.Random.Range(2, 15);
				aTipoCartas[0] = UnityEngine.Random.Range(1, 5);
				for (int i=0;i<5;i++)
				{
                    Debug.Log(aValorCartas[0] + " " + aTipoCartas[0]);

                    // For i equal to the slot being redrawn, the first test is skipped and the
                    // else branch compares against the card that used to sit in this slot, so the
                    // card being replaced can't be drawn again.
                    if ((i!=0) && (aValorCartas[0] == aValorCartas[i]) && (aTipoCartas[0] == aTipoCartas[i]))
                    {
                        bRepetida=true;
                        print(aValorCartas[0] + " " + aTipoCartas[0]);
                    }
                    else if ((aValorCartas[0] == aAux1[i]) && (aTipoCartas[0] == aAux2[i]))
                    {
                        bRepetida=true;
                        print(aValorCartas[0] + "---" + aTipoCartas[0]);
                    }
				}
			}while (bRepetida==true);
			// Only redrawn slots are repainted; held cards keep their image.
			PintarCarta(1);
		}
		
		if (!Hold2.GetComponent<Toggle>().isOn)
		{
			bool bRepetida = false;
			do
			{
				bRepetida=false;
				aValorCartas[1]= UnityEngine.Random.Range(2, 15);
				aTipoCartas[1] = UnityEngine.Random.Range(1, 5);
				for (int i=0;i<5;i++)
				{
                    if ((i!=1) && (aValorCartas[1] == aValorCartas[i]) && (aTipoCartas[1] == aTipoCartas[i]))
                    {
                        bRepetida=true;
                    }
                    else if ((aValorCartas[1] == aAux1[i]) && (aTipoCartas[1] == aAux2[i])) 
                    {
                        bRepetida=true;
                    }
				}
			}while (bRepetida==true);
			PintarCarta(2);
		}
		
		if (!Hold3.GetComponent<Toggle>().isOn)
		{
			bool bRepetida = false;
			do
			{
				bRepetida=false;
				aValorCartas[2]= UnityEngine.Random.Range(2, 15);
				aTipoCartas[2] = UnityEngine.Random.Range(1, 5);
				for (int i=0;i<5;i++)
				{
                    if ((i!=2) && (aValorCartas[2] == aValorCartas[i]) && (aTipoCartas[2] == aTipoCartas[i]))
                    {
                        bRepetida=true;
                    }
                    else if ((aValorCartas[2] == aAux1[i]) && (aTipoCartas[2] == aAux2[i])) 
                    {
                        bRepetida=true;
                    }
				}
			}while (bRepetida==true);
			PintarCarta(3);
		}
		
		if (!Hold4.GetComponent<Toggle>().isOn)
		{
			bool bRepetida = false;
			do
			{
				bRepetida=false;
				aValorCartas[3]= UnityEngine.Random.Range(2, 15);
				aTipoCartas[3] = UnityEngine.Random.Range(1, 5);
				for (int i=0;i<5;i++)
				{
                    if ((i!=3) && (aValorCartas[3] == aValorCartas[i]) && (aTipoCartas[3] == aTipoCartas[i]))
                    {
                        bRepetida=true;
                    }
                    else if ((aValorCartas[3] == aAux1[i]) && (aTipoCartas[3] == aAux2[i])) 
                    {
                        bRepetida=true;
                    }
				}
			}while (bRepetida==true);
			PintarCarta(4);
		}
		
		if (!Hold5.GetComponent<Toggle>().isOn)
		{
			bool bRepetida = false;
			do
			{
				bRepetida=false;
				aValorCartas[4]= UnityEngine.Random.Range(2, 15);
				aTipoCartas[4] = UnityEngine.Random.Range(1, 5);
				for (int i=0;i<5;i++)
				{
                    if ((i!=4) && (aValorCartas[4] == aValorCartas[i]) && (aTipoCartas[4] == aTipoCartas[i]))
                    {
                        bRepetida=true;
                    }
                    else if ((aValorCartas[4] == aAux1[i]) && (aTipoCartas[4] == aAux2[i])) 
                    {
                        bRepetida=true;
                    }
				}
			}while (bRepetida==true);
			PintarCarta(5);
		}
    }
	
	/// <summary>
	/// Sorted values put equal cards next to each other, so a pair exists when any two neighbouring
	/// slots are equal. Three or four of a kind also satisfy this test, and later checks clear the
	/// flag.
	/// </summary>
	private void checkPareja()
    {
        if ((aValorCartas[0] == aValorCartas[1]) || (aValorCartas[1] == aValorCartas[2]) || (aValorCartas[2] == aValorCartas[3]) || (aValorCartas[3] == aValorCartas[4]))
        {
            bPareja = true;
        }
    }

    /// <summary>
    /// In five sorted cards two separate pairs can only sit at slots (0,1)(2,3), (0,1)(3,4) or
    /// (1,2)(3,4). Example: 3,3,7,9,9 matches the middle case.
    /// </summary>
    private void checkDoblePareja()
    {
        if ((aValorCartas[0] == aValorCartas[1] && aValorCartas[2] == aValorCartas[3]) || (aValorCartas[0] == aValorCartas[1] && aValorCartas[3] == aValorCartas[4]) || (aValorCartas[1] == aValorCartas[2] && aValorCartas[3] == aValorCartas[4]))
        {
            bDoblePareja = true;
        }
    }
	
	/// <summary>
	/// A triple takes three neighbouring slots starting at 0, 1 or 2, and it replaces the pair
	/// flag.
	/// </summary>
	private void checkTrio()
    {
        if ((aValorCartas[0] == aValorCartas[1] && aValorCartas[0] == aValorCartas[2]) || (aValorCartas[1] == aValorCartas[2] && aValorCartas[1] == aValorCartas[3]) || (aValorCartas[2] == aValorCartas[3] && aValorCartas[2] == aValorCartas[4]))
        {
            bPareja = false;
            bTrio = true;
        }
    }
	
	/// <summary>
	/// A straight needs each sorted value to be exactly one more than the last, e.g. 6,7,8,9,10.
	/// Since the ace is only ever 14, a straight reaches the ace only as its top card.
	/// </summary>
	private void checkEscalera()
    {
        if ((aValorCartas[0] + 1 == aValorCartas[1]) && (aValorCartas[1] + 1 == aValorCartas[2]) && (aValorCartas[2] + 1 == aValorCartas[3]) && (aValorCartas[3] + 1 == aValorCartas[4]))
        {
            bEscalera = true;
        }
    }
	
	/// <summary>
	/// A flush needs all five suits equal to the first one, whatever the values.
	/// </summary>
	private void checkColor()
    {
        if ((aTipoCartas[0] == aTipoCartas[1]) && (aTipoCartas[0] == aTipoCartas[2]) && (aTipoCartas[0] == aTipoCartas[3]) && (aTipoCartas[0] == aTipoCartas[4]))
        {
            bColor = true;
        }
    }
	
	/// <summary>
	/// A full house is a pair then a triple (4,4,8,8,8) or a triple then a pair (4,4,4,8,8); it
	/// clears the lower flags that the earlier checks set for the same cards.
	/// </summary>
	private void checkFull()
    {
        if ((aValorCartas[0] == aValorCartas[1] && aValorCartas[2] == aValorCartas[3] && aValorCartas[2] == aValorCartas[4]) || (aValorCartas[0] == aValorCartas[1] && aValorCartas[0] == aValorCartas[2] && aValorCartas[3] == aValorCartas[4]))
        {
            bPareja = false;
            bDoblePareja = false;
            bTrio = false;
            bFull = true;
        }
    }
	
	/// <summary>
	/// Four of a kind covers either the first four or the last four sorted slots, and it clears the
	/// pair and trio flags.
	/// </summary>
	private void checkPoker()
    {
        if ((aValorCartas[0] == aValorCartas[1] && aValorCartas[0] == aValorCartas[2] && aValorCartas[0] == aValorCartas[3]) || (aValorCartas[1] == aValorCartas[2] && aValorCartas[1] == aValorCartas[3] && aValorCartas[1] == aValorCartas[4]))
        {
            bPareja = false;
            bTrio = false;
            bPoker = true;
        }
    }
	
	/// <summary>
	/// Reads the flags from checkEscalera and checkColor, so it must run after both; a straight
	/// flush replaces those flags.
	/// </summary>
	private void checkEscaleraColor()
    {
        if ((bEscalera == true) && (bColor == true))
        {
            bEscalera = false;
            bColor = false;
            bFull = false;
            bEscaleraColor = true;
        }
    }
	
	private void checkEscaleraReal()
    {
        // Applies only to a straight flush whose highest sorted card is the ace (14), which with
        // consecutive values means 10, J, Q, K, A.
        if ((bEscaleraColor == true) && (aValorCartas[4] == 14))
        {
            bEscalera = false;
            bColor = false;
            bFull = false;
            bEscaleraColor = false;
            bEscaleraReal = true;
        }
    }
}
