/*
 * Runs the city scene. On load it keeps either the boy or the girl protagonist with that
 * character's arrow, phone canvases and buttons, hides the panels it has just looked up and shows
 * how many days are left. If a mission has just ended, it places the character in front of that
 * mission's location. The player then opens a phone offering two random missions. Choosing one
 * spawns a character, tinted particles and a guide arrow at the destination, and the declined
 * offer costs a small stat penalty that plays out through a timed chain of bar animations. Alerts
 * on entry and before betting missions each appear at most once, tracked in the shared
 * ControlDatosGlobales, and each panel that blocks play calls QuitarControlProta and gets control
 * back through PonerControlProta when it is dismissed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ControlCiudad : MonoBehaviour
{
    /// <summary>
    /// Shared global state, found by object name in Start: days, the four stat values, language and
    /// sound settings, and the record of alerts already shown and missions already played.
    /// </summary>
    private ControlDatosGlobales cDG;
    private ControlIdiomaManager IM;

    /// <summary>
    /// The protagonist in use. Start destroys the other character, so every later GetComponent call
    /// acts on the chosen one.
    /// </summary>
    private GameObject gProta;
    /// <summary>
    /// Secondary-character prefabs. ActivarDestino picks one by reflection as "g" plus the
    /// mission's secundario value, and Type.GetField(string) only finds public fields, so these
    /// must stay public and keep exactly these names.
    /// </summary>
    public GameObject ggordo;
    public GameObject gpija;
    public GameObject gmalote;
    public GameObject gnegra;
    public GameObject gfriki;
    public GameObject gdeportista;
    public GameObject gchoni;
    public GameObject gcrupier;
    public GameObject gpizzero;
    public GameObject ggimnasta;
    public GameObject gaita;
    public GameObject gama;
    public GameObject ghermano;
    public GameObject gchino;

    /// <summary>
    /// Particle prefab spawned at the destination. Its instance is renamed so PintarParticulas can
    /// find it by name.
    /// </summary>
    public GameObject gParticle;
    private GameObject gFlecha;

    /// <summary>
    /// Indices into cM.arrayMisiones for the two offers on the phone. calcularOfertas writes them,
    /// and the offer buttons and PonerCruz read them.
    /// </summary>
    private int Oferta1;
    private int Oferta2;

    private ControlMisiones cM;

    /// <summary>
    /// Phone canvas with the two offer buttons. The button transforms also give the position where
    /// PonerCruz puts the cross.
    /// </summary>
    private GameObject movilPersonaje;
    private GameObject boton1;
    private GameObject boton2;

    /// <summary>
    /// Settings phone. The activeSelf checks in the two phone-button handlers keep it and the
    /// mission phone from being open together.
    /// </summary>
    private GameObject movilMenuPersonaje;
    private GameObject BotonIdioma;
    private GameObject BotonSonido;
    private GameObject BotonSalir;
    

    /// <summary>
    /// Accepted mission index, -1 until ActivarDestino sets it. MostrarAlertaApuesta indexes the
    /// mission array with it, so that method must run only after an offer is accepted.
    /// </summary>
    private int iMisionseleccionada;
    /// <summary>
    /// Mission that was active when the scene loaded, or -1. calcularOfertas keeps its type out of
    /// both new offers.
    /// </summary>
    private int iMisionAnterior;

    private GameObject PanelAlertasEntrar;
    private GameObject TextAlertasEntrar;

    private GameObject PanelAlertasApostar;
    private GameObject TextAlertasApostar;


    private GameObject PanelMensajeInicial;
    private GameObject TextMensajeInicial;
    private int iMensInicial=0;//es la alerta inicial y el íncide de lo mensajes.
    private GameObject ImagenInicial;

    private GameObject bBotMenu;
    private GameObject bBotMensaje;

    private GameObject TextDia;

    private GameObject barritasSumar;
    private GameObject barritasCiudad;

    public GameObject imagenErrorPrefab;
    /// <summary>
    /// Holds only the latest cross instance created by PonerCruz.
    /// </summary>
    private GameObject imagenError;

    //SOUND
    public AudioClip sonidoBotones;
    public AudioClip cancionFondo;
    public AudioClip sms;
    
    // Use this for initialization
    void Start()
    {
        Debug.Log("controlCiudad");
        
        Resources.UnloadUnusedAssets();
        
        cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
        cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();
        IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();

        // Strings are loaded for this scene's name before any getText call below uses them.
        IM.loadLanguageFile(Application.loadedLevelName);

        

        //Coger Prota y flecha
        if (cDG.bChico == true)
        {
            // Only one character survives. The matching arrow, canvases and buttons are chosen by
            // their Chico or Chica suffix.
            Destroy(GameObject.Find("chica"));
            gProta = GameObject.Find("chico");
            gFlecha = GameObject.Find("FlechaGuiaDummyChico");
            // GameObject.Find returns only active objects, so everything here is looked up while
            // still active and only then hidden. Finding it after SetActive(false) would return
            // null.
            gFlecha.SetActive(false);
            movilPersonaje = GameObject.Find("CanvasMovilChico");
            boton1 = GameObject.Find("Boton1Chico");
            boton2 = GameObject.Find("Boton2Chico");
            movilPersonaje.SetActive(false);

            movilMenuPersonaje = GameObject.Find("CanvasMovilMenuChico");
            BotonIdioma = GameObject.Find("BotonIdiomaChico");
            BotonSonido = GameObject.Find("BotonSonidoChico");
            BotonSalir = GameObject.Find("BotonSalirChico");
            movilMenuPersonaje.SetActive(false);
        }
        else
        {
            Destroy(GameObject.Find("chico"));
            gProta = GameObject.Find("chica");
            gFlecha = GameObject.Find("FlechaGuiaDummyChica");
            gFlecha.SetActive(false);
            movilPersonaje = GameObject.Find("CanvasMovilChica");
            boton1 = GameObject.Find("Boton1Chica");
            boton2 = GameObject.Find("Boton2Chica");
            movilPersonaje.SetActive(false);

            movilMenuPersonaje = GameObject.Find("CanvasMovilMenuChica");
            BotonIdioma = GameObject.Find("BotonIdiomaChica");
            BotonSonido = GameObject.Find("BotonSonidoChica");
            BotonSalir = GameObject.Find("BotonSalirChica");
            movilMenuPersonaje.SetActive(false);
        }

        //alertas
        PanelAlertasEntrar = GameObject.Find("PanelAlertasEntrada");
        TextAlertasEntrar = GameObject.Find("TextAlertasEntrada");

        PanelAlertasApostar = GameObject.Find("PanelAlertasApostar");
        TextAlertasApostar = GameObject.Find("TextAlertasApostar");

        PanelAlertasEntrar.SetActive(false);
        PanelAlertasApostar.SetActive(false);
        // -1 means no offer has been accepted in this visit yet.
        iMisionseleccionada = -1;
        // This is read before the line further down resets misionActiva to -1, so the offer draw
        // still knows which mission was just played.
        iMisionAnterior = cM.misionActiva;

        bBotMenu = GameObject.Find("BotonMenu");
        bBotMensaje = GameObject.Find("BotonMensaje");
        

        //Control Dias
        TextDia = GameObject.Find("TextDia");
        // The counter shows days left. For example, MAXdias 30 and dia 12 shows "18".
        TextDia.GetComponent<Text>().text = (cDG.MAXdias - cDG.dia).ToString();
        Debug.Log("DIAAAAAAAAA: " + cDG.dia);

        // On or after the last day, the final scene is requested.
        if (cDG.dia >= cDG.MAXdias)
        {
            Application.LoadLevel("escenaFinal");
        }
        
        //MOVIL
        PonerBotonMensajeMovilUI(false);
        PonerBotonMenuMovilUI(true);

        if (cM.misionActiva != -1)//venimos de terminar una mision
        {
            string strLocationEntrada = cM.arrayMisiones[cM.misionActiva].localizacion.ToString();
           
                // The spawn point is the "pos_" marker of the finished mission's location. The
                // character takes the marker's rotation and is placed 5 units along its forward
                // axis, so a marker at (10,0,0) facing +z puts the character at (10,0,5).
                GameObject posicionFrente = GameObject.Find("pos_" + strLocationEntrada);
                gProta.gameObject.transform.rotation = posicionFrente.transform.rotation;
                gProta.gameObject.transform.position = posicionFrente.transform.position + posicionFrente.transform.forward * 5;
            
            // Cleared after use, so the mission is not treated as just finished again on a later
            // load of the city.
            cM.misionActiva = -1;//ya no es necesario
        }
        
        //MENSAJE INICIAL
        PanelMensajeInicial= GameObject.Find("PanelMensajeInicial");
        TextMensajeInicial= GameObject.Find("TextMensajeInicial");
        ImagenInicial = GameObject.Find("ImagenInicial");

        PanelMensajeInicial.SetActive(false);
        ImagenInicial.SetActive(false);

        // The intro sequence runs only on day 0 or earlier. It opens at *objetivo1 and freezes the
        // character until OkMensajeInicialClickado.
        if (cDG.dia <= 0)
        {
            PanelMensajeInicial.SetActive(true);
            iMensInicial = 1;
            TextMensajeInicial.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*objetivo" + iMensInicial), false);

            QuitarControlProta();
        }

        //Barritas
        barritasSumar= GameObject.Find("BarritasSumar");
        barritasCiudad = GameObject.Find("Barritas");

        // The temporary penalty bars stay hidden until PonerBarritas swaps them in.
        barritasSumar.SetActive(false);

        // An entry alert and the message button are not shown together here. If an alert appears,
        // BotonOkAlertaEntrarCityPulsado reveals the button when it is dismissed.
        if (!MostrarAlertaEntrarCiudad())
        {
            PonerBotonMensajeMovilUI(true);
        }

        if (cancionFondo != null)
        {
            // Pitch is set to 1 so the city music plays at normal speed whatever pitch the shared
            // source had before.
            SoundManager.instance.PlayMusic(cancionFondo);
            SoundManager.instance.musicSource.pitch = 1f;
        }
      

        
    }
    //////////////////////// MENSAJE DE INICIO
    public void NextMensajeInicialClickado()
    {
        if (sonidoBotones != null)
        {
            SoundManager.instance.PlaySingle(sonidoBotones);
        }
        // Steps through *objetivo1 to *objetivo10. Once index 10 is reached, further clicks only
        // play the sound. The image is shown while message 3 is up and hidden again at 4. Only the
        // last message passes true as SetTexto's second argument.
        if (iMensInicial + 1 <= 10)
        {
            

            iMensInicial++;
            if (iMensInicial == 3) { ImagenInicial.SetActive(true); }
            if (iMensInicial == 4) { ImagenInicial.SetActive(false); }
            

            if (iMensInicial == 10)
            {
                TextMensajeInicial.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*objetivo" + iMensInicial), true);
            }
            else
            {
                Debug.Log(TextMensajeInicial + iMensInicial.ToString());
                TextMensajeInicial.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*objetivo" + iMensInicial), false);
            }
        }
    }


    /// <summary>
    /// OK closes the intro at whatever index it has reached, even before message 10.
    /// </summary>
    public void OkMensajeInicialClickado()
    {
        if (sonidoBotones != null)
        {
            SoundManager.instance.PlaySingle(sonidoBotones);
        }
        PanelMensajeInicial.SetActive(false);
        PonerControlProta();
    }

    //////////////////////// ENTRADA CITY
    private bool MostrarAlertaEntrarCiudad()
    {

        // Entry alerts follow a priority: the win flag, then the lose flag, then the first stat at
        // or below 0.3, in the order emotional, friends, family, money. Only one branch runs per
        // entry. With fEmocional at 0.2 and alerts 11 to 14 already shown, it returns false
        // without checking fAmigos. A true result tells Start that a panel is showing, so the
        // message button stays hidden.
        if (cM.bPosibleAlertaGanar)
        {
            Debug.Log("Alerta posible Tras ganar");
            // Alert 10 follows a win. The flag is cleared whether or not the alert shows, so it is
            // considered only once per return.
            if (!cDG.esAlertaMostrada(10))
            {
                Debug.Log("Alerta Tras ganar 10101010101");
                QuitarControlProta();
                PanelAlertasEntrar.SetActive(true);
                TextAlertasEntrar.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta" + 10), true);
                cDG.SetAlertaMostrada(10);
                cM.bPosibleAlertaGanar = false;
                return true;
            }
            else
            {
                cM.bPosibleAlertaGanar = false;
            }


        }
        else if (cM.bPosibleAlertaPerder)
        {
            Debug.Log("Alerta posible Tras perder");
            // After a loss, the first unshown alert among 7, 8 and 9 is shown, at most one per
            // entry.
            for (int i = 7; i < 10; i++)
            {
                

                if (!cDG.esAlertaMostrada(i))
                {
                    

                        QuitarControlProta();
                        PanelAlertasEntrar.SetActive(true);
                        TextAlertasEntrar.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta" + i), true);
                        cDG.SetAlertaMostrada(i);
                        cM.bPosibleAlertaPerder = false;
                        return true;
                    
                }
            }

            cM.bPosibleAlertaPerder = false;
            
        }
        else if (cDG.fEmocional <= 0.3f)
        {
            // Each stat branch scans its own id range and shows the lowest unshown id, marking it
            // in cDG so it does not repeat. The ranges are 11–14, 14–18, 18–20 and 20–24, so ids
            // 14, 18 and 20 each belong to two ranges and are shown by whichever branch reaches
            // them first.
            for (int i = 11; i <= 14; i++)
            {
                if (!cDG.esAlertaMostrada(i))
                {
                    QuitarControlProta();
                    PanelAlertasEntrar.SetActive(true);
                    TextAlertasEntrar.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta" + i), true);
                    cDG.SetAlertaMostrada(i);
                    return true;
                }
            }
        }
        else if (cDG.fAmigos <= 0.3f)
        {
            for (int i = 14; i <= 18; i++)
            {
                if (!cDG.esAlertaMostrada(i))
                {
                    QuitarControlProta();
                    PanelAlertasEntrar.SetActive(true);
                    TextAlertasEntrar.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta" + i), true);
                    cDG.SetAlertaMostrada(i);
                    return true;
                }
            }
        }
        else if (cDG.fFamilia <= 0.3f)
        {
            for (int i = 18; i <= 20; i++)
            {
                if (!cDG.esAlertaMostrada(i))
                {
                    QuitarControlProta();
                    PanelAlertasEntrar.SetActive(true);
                    TextAlertasEntrar.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta" + i), true);
                    cDG.SetAlertaMostrada(i);
                    return true;
                }
            }
        }
        else if (cDG.fDinero <= 0.3f)
        {
            for (int i = 20; i <= 24; i++)
            {
                if (!cDG.esAlertaMostrada(i))
                {
                    QuitarControlProta();
                    PanelAlertasEntrar.SetActive(true);
                    TextAlertasEntrar.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta" + i), true);
                    cDG.SetAlertaMostrada(i);
                    return true;
                }
            }
        }
        return false;
    }


    /// <summary>
    /// Dismissing the entry alert restores control and reveals the message button, with its sms
    /// sound, that Start held back.
    /// </summary>
    public void BotonOkAlertaEntrarCityPulsado()
    {
        if (sonidoBotones != null)
        {
            SoundManager.instance.PlaySingle(sonidoBotones);
        }
        PanelAlertasEntrar.SetActive(false);
        PonerControlProta();
        PonerBotonMensajeMovilUI(true);
    }
    /// <summary>
    /// Dismissing the bet alert only restores control. PonerBarritas has already hidden the phone.
    /// </summary>
    public void BotonOkAlertaApuetaPulsado()
    {
        if (sonidoBotones != null)
        {
            SoundManager.instance.PlaySingle(sonidoBotones);
        }
        PanelAlertasApostar.SetActive(false);
        PonerControlProta();
    }

    //////////////////////// BOTONES OFERTAS
    public void Boton1Pulsado()
    {
        // Once an offer is chosen, a second press on either offer changes nothing.
        if (cM.estado == TipoEstado.ofertaSelecionada) return;

        if (sonidoBotones != null)
        {
            SoundManager.instance.PlaySingle(sonidoBotones);
        }

        // The state changes before anything else, so a second press on either button is stopped by
        // the guard above.
        cM.estado = TipoEstado.ofertaSelecionada;

        // Stored in cM.misionActiva so that the next Start places the character at this mission's
        // location and uses it as iMisionAnterior.
        cM.misionActiva = Oferta1;

        // Control stays off through the penalty animation until QuitarBarritas or the bet alert's
        // OK returns it.
        QuitarControlProta();
        ActivarDestino(Oferta1);

        // The other offer gets the cross and the stat penalty.
        PonerCruz(Oferta2);
    }
    public void Boton2Pulsado()
    {
        // Mirror of Boton1Pulsado with the roles of Oferta1 and Oferta2 swapped.
        if (cM.estado == TipoEstado.ofertaSelecionada) return;
        if (sonidoBotones != null)
        {
            SoundManager.instance.PlaySingle(sonidoBotones);
        }

        cM.estado = TipoEstado.ofertaSelecionada;

        cM.misionActiva = Oferta2;
        QuitarControlProta();
        ActivarDestino(Oferta2);

        PonerCruz(Oferta1);
    }



    private void PonerCruz(int ofertaNoseleccionada)
    {
        // Any value other than Oferta1 puts the cross on boton2.
        if (ofertaNoseleccionada == Oferta1)
        {
            imagenError = Instantiate(imagenErrorPrefab, boton1.transform.position, boton1.transform.rotation) as GameObject;
        }
        else
        {
            imagenError = Instantiate(imagenErrorPrefab, boton2.transform.position, boton2.transform.rotation) as GameObject;
        }

        // SetParent with worldPositionStays true keeps the cross over its button while moving it
        // into the phone canvas. Its scale is then forced to 0.001 on each axis.
        imagenError.transform.SetParent(movilPersonaje.transform, true);
        imagenError.transform.localScale = new Vector3(0.001f, 0.001f, 0.001f);

        // Timeline from the press: cross at 0 s, phone hidden and bars swapped at 2 s,
        // MostrarBarrasGuay at 4 s, QuitarBarritas at 5 s.
        StartCoroutine(PonerBarritas(ofertaNoseleccionada, 2f));
    }

    private IEnumerator PonerBarritas(int ofertaNoseleccionada, float tiempoDelay)
    {
        yield return new WaitForSeconds(tiempoDelay);
        //quitar movil
        PonerMovilPersonaje(false);



        //Barritas
        barritasCiudad.SetActive(false);
        barritasSumar.SetActive(true);

       // The penalty depends on the declined mission's type. D takes 5 from the cash bar, and F, A
       // and E take 0.05 from the family, friendship and emotional bars. Any other type costs
       // nothing.
       switch (cM.arrayMisiones[ofertaNoseleccionada].tipoDeMision)
        {
            case TipoMision.D:
                barritasSumar.GetComponent<ControlBarras>().ActualizarBarraDineroCash(-5f);
                break;
            case TipoMision.F:
                barritasSumar.GetComponent<ControlBarras>().ActualizarBarraFamilia(-0.05f);
                break;
            case TipoMision.A:
                barritasSumar.GetComponent<ControlBarras>().ActualizarBarraAmistad(-0.05f);
                break;
            case TipoMision.E:
                barritasSumar.GetComponent<ControlBarras>().ActualizarBarraEmocional(-0.05f);
                break;

        }

        // Invoke works from a method name string, so renaming MostrarBarrasGuay or QuitarBarritas
        // breaks this chain.
        Invoke("MostrarBarrasGuay", 2f);
    }

    private void MostrarBarrasGuay()
    {
        barritasSumar.GetComponent<ControlBarras>().MostrarBarras();
        Invoke("QuitarBarritas", 1f);
    }

    /// <summary>
    /// Swaps back to the city bars and redraws them, then either shows a betting alert or gives
    /// control back.
    /// </summary>
    private void QuitarBarritas()
    {
        //Barritas
        barritasSumar.SetActive(false);
        barritasCiudad.SetActive(true);
        barritasCiudad.GetComponent<ControlBarras>().MostrarBarras();

        if (!MostrarAlertaApuesta())
        {
            PonerControlProta();
        }
    }

    private bool MostrarAlertaApuesta()
    {
        // Only for the listed gambling missions: the first unshown alert from 1 to 7 is shown, at
        // most one per accepted mission. A true result leaves control off until
        // BotonOkAlertaApuetaPulsado.
        switch (cM.arrayMisiones[iMisionseleccionada].nombreMision)
        {
            case TipoNombresMisiones.Ruleta:
            case TipoNombresMisiones.Ruleta2:
            case TipoNombresMisiones.Poker:
            case TipoNombresMisiones.Poker2:
            case TipoNombresMisiones.Rasca:
            case TipoNombresMisiones.Rasca2:
            case TipoNombresMisiones.Reta:
            case TipoNombresMisiones.Reta2:
            case TipoNombresMisiones.Traga:
            case TipoNombresMisiones.Traga2:

                for (int i = 1; i <= 7; i++)
                {
                    if (!cDG.esAlertaMostrada(i))
                    {
                        QuitarControlProta();
                        PanelAlertasApostar.SetActive(true);
                        TextAlertasApostar.GetComponent<TextTyperAlertas>().SetTexto(IM.getText("*alerta" + i), true);
                        cDG.SetAlertaMostrada(i);
                        return true;
                    }
                }
                break;
            default:
                break;
        }

        return false;
    }

    public void QuitarControlProta()
    {
        // Speed 0 stops the walk animation, kinematic with no collisions stops physics, and
        // disabling the joystick controller stops input.
        gProta.GetComponent<Animator>().SetFloat("Speed", 0f);
        gProta.GetComponent<Rigidbody>().detectCollisions = false;
        gProta.GetComponent<Rigidbody>().isKinematic = true;
        gProta.GetComponent<UnityChanControlScriptWithRgidBodyJoystick>().enabled = false;

        // Button.enabled false leaves the menu and message buttons visible but not clickable.
        bBotMenu.GetComponent<Button>().enabled = false;
        bBotMensaje.GetComponent<Button>().enabled = false;

      
      
     
    }

    public void PonerControlProta()
    {
        // Undoes QuitarControlProta except for the animator Speed, which is not set here.
        gProta.GetComponent<Rigidbody>().detectCollisions = true;
        gProta.GetComponent<Rigidbody>().isKinematic = false;
        gProta.GetComponent<UnityChanControlScriptWithRgidBodyJoystick>().enabled = true;

        bBotMenu.GetComponent<Button>().enabled = true;
        bBotMensaje.GetComponent<Button>().enabled = true;


    }

    public void ActivarDestino(int inombreMisionSeleccionada)
    {
        // Recorded for MostrarAlertaApuesta, which reads the accepted mission when the penalty
        // sequence ends.
        iMisionseleccionada = inombreMisionSeleccionada;

        string strLocation = cM.arrayMisiones[iMisionseleccionada].localizacion.ToString();
        

        string strSecundario = cM.arrayMisiones[iMisionseleccionada].secundario.ToString();
     

        Debug.Log("Mision seleccionada: " + cM.arrayMisiones[iMisionseleccionada].nombreMision.ToString() + " con indice: " + iMisionseleccionada);
        Debug.Log("Localizacion :" + strLocation);
        Debug.Log("Secundario :" + strSecundario);
        GameObject posicionDestino = GameObject.Find("pos_" + strLocation);
        // Reflection reads the field named "g" plus the secundario value, so a secundario of gordo
        // reads ggordo. A name with no matching public field makes GetField return null.
        GameObject posicionDestinoSecundario = (GameObject)GetType().GetField("g" + strSecundario).GetValue(this);

        
        
        // The spawned character stands on the location marker and becomes the arrow's target.
        GameObject secundario = Instantiate(posicionDestinoSecundario, posicionDestino.transform.position, posicionDestino.transform.rotation) as GameObject;
        // FromToRotation turns the effect's forward axis to point up, so an effect aimed along its
        // forward axis rises vertically.
        GameObject circulo = Instantiate(gParticle, posicionDestino.transform.position, Quaternion.FromToRotation(Vector3.forward, Vector3.up)) as GameObject;

        // Renamed so that PintarParticulas can find this instance by name.
        circulo.name = "particulillas";

        PintarParticulas(cM.arrayMisiones[iMisionseleccionada].tipoDeMision);

        
        gFlecha.SetActive(true);
        gFlecha.GetComponent<ControlFlechaGuia>().SetDestinoFlecha(secundario);
        PintarFlecha(cM.arrayMisiones[iMisionseleccionada].tipoDeMision);
    }

    public void PintarParticulas(TipoMision tipodeMisi)
    {
        // Tints objects found by global name: "particulillas", "Ray", "Sparkles" and "Ring".
        // Writing through Renderer.material gives each renderer its own material copy. The
        // "_TintColor" shader property gets (0.964,0.776,0.137) for D, (1,0,0.4) for F, pure blue
        // for A and (0,0.5,0.17) for E. Other types are left untinted.
        switch (tipodeMisi)
        {
            case TipoMision.D:
                GameObject.Find("particulillas").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.964f, 0.776f, 0.137f, 1));

                GameObject.Find("Ray").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.964f, 0.776f, 0.137f, 1));
                GameObject.Find("Sparkles").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.964f, 0.776f, 0.137f, 1));
                GameObject.Find("Ring").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.964f, 0.776f, 0.137f, 1));

                break;
            case TipoMision.F:
                GameObject.Find("particulillas").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(1, 0, 0.4f, 1));

                GameObject.Find("Ray").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(1, 0, 0.4f, 1));
                GameObject.Find("Sparkles").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(1, 0, 0.4f, 1));
                GameObject.Find("Ring").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(1, 0, 0.4f, 1));
                break;
            case TipoMision.A:
                GameObject.Find("particulillas").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0, 0, 1, 1));

                GameObject.Find("Ray").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0, 0, 1, 1));
                GameObject.Find("Sparkles").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0, 0, 1, 1));
                GameObject.Find("Ring").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0, 0, 1, 1));
                break;
            case TipoMision.E:

                GameObject.Find("particulillas").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.0f, 0.5f, 0.17f, 1));

                GameObject.Find("Ray").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.0f, 0.5f, 0.17f, 1));
                GameObject.Find("Sparkles").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.0f, 0.5f, 0.17f, 1));
                GameObject.Find("Ring").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.0f, 0.5f, 0.17f, 1));

                break;
            default://nada  Dummys no hay particulilas
                break;
        }
    }

    public void PintarFlecha(TipoMision tipodeMisi)
    {
        // Uses the same type-to-colour scheme on the arrow through material.color, with lighter
        // shades for A and E than the particles use.
        switch (tipodeMisi)
        {
            case TipoMision.D:
                GameObject.Find("FlechaGuia").GetComponent<Renderer>().material.color = new Color(0.964f, 0.776f, 0.137f, 1);
                break;
            case TipoMision.F:
                GameObject.Find("FlechaGuia").GetComponent<Renderer>().material.color = new Color(1, 0, 0.4f, 1);
                break;
            case TipoMision.A:
                GameObject.Find("FlechaGuia").GetComponent<Renderer>().material.color = new Color(0.058f, 0.588f, 1, 1);
                break;
            case TipoMision.E:
                GameObject.Find("FlechaGuia").GetComponent<Renderer>().material.color = new Color(0.231f, 0.75f, 0.364f, 1);
                break;
            default://nada  Dummys no hay particulilas
                break;
        }
    }

    private void update()
    {
    }

    //////////////////////////////////////////////////MENU
    public void PonerBotonMensajeMovilUI(bool bActivo)
    {
        // The sms sound plays only when the button is shown. Hiding is silent, which is why Start
        // can call this with false first.
        if (bActivo && sms != null)
        {
            SoundManager.instance.PlaySingle(sms);
        }
        bBotMensaje.SetActive(bActivo);
    }

    public void PonerBotonMenuMovilUI(bool bActivo)
    {
        bBotMenu.SetActive(bActivo);
    }

    public void PulsadoBotonMensajeMovilUI()
    {
        // Opens the mission phone only while the settings phone is closed, and draws a fresh pair
        // of offers on each open.
        if (!movilMenuPersonaje.activeSelf)
        {
            if (sonidoBotones != null)
            {
                SoundManager.instance.PlaySingle(sonidoBotones);
            }
            PonerMovilPersonaje(true);//con esto ya aparecen los botones si se ha inicializado bien.
            PonerBotonMensajeMovilUI(false);


            calcularOfertas(out Oferta1, out Oferta2);


            // Each button is activated before GameObject.Find looks up its text child, because
            // Find skips inactive objects. The label key is "*" plus the mission name.
            boton1.SetActive(true);
            boton1.GetComponent<ControlBotonMovil>().ActivarBoton(cM.arrayMisiones[Oferta1].tipoDeMision, "TextBoton1");
            GameObject.Find("TextBoton1").GetComponent<Text>().text = IM.getText("*" + (cM.arrayMisiones[Oferta1].nombreMision));

            boton2.SetActive(true);
            boton2.GetComponent<ControlBotonMovil>().ActivarBoton(cM.arrayMisiones[Oferta2].tipoDeMision, "TextBoton2");
            GameObject.Find("TextBoton2").GetComponent<Text>().text = IM.getText("*" + (cM.arrayMisiones[Oferta2].nombreMision));

            // enOferta marks an open offer. Boton1Pulsado and Boton2Pulsado change it to
            // ofertaSelecionada.
            cM.estado = TipoEstado.enOferta;

            Debug.Log("Oferta1: " + Oferta1.ToString() + " " + cM.arrayMisiones[Oferta1].nombreMision);
            Debug.Log("Oferta2: " + Oferta2.ToString() + " " + cM.arrayMisiones[Oferta2].nombreMision);
        }
    }

    private void calcularOfertas(out int ofer1, out int ofer2)
    {
        // Draws two unplayed offers of different types by rejection: an index is redrawn until it
        // passes the tests, and v counts the tries for the log. With a previous mission, both
        // offers must also avoid its type. For example, with a previous type A, an A draw for
        // ofer1 is redrawn, then ofer2 is redrawn while it matches ofer1's type or A. Each loop
        // ends only once such a mission exists.
        int v = 0;
        if (iMisionAnterior == -1)//Sin oferta pendiente.
        {
            v = 0;
            do
            {
                ofer1 = UnityEngine.Random.Range(0, cM.arrayMisiones.Length);
                v += 1;
			}while (cDG.esMisionJugada(ofer1));
			Debug.Log("---------Veces Random Oferta1: "+v);

			v = 0;
			do{
				ofer2 = UnityEngine.Random.Range(0, cM.arrayMisiones.Length);
                v += 1;
			}while(cM.arrayMisiones[ofer1].tipoDeMision==cM.arrayMisiones[ofer2].tipoDeMision || cDG.esMisionJugada(ofer2));
			Debug.Log("---------Veces Random Oferta2: "+v);

	    }




		else//Con oferta pendiente
		{
            v = 0;
            do
            {
                ofer1 = UnityEngine.Random.Range(0, cM.arrayMisiones.Length);
                v += 1;
			}while(cDG.esMisionJugada(ofer1) || cM.arrayMisiones[iMisionAnterior].tipoDeMision == cM.arrayMisiones[ofer1].tipoDeMision);
			
			Debug.Log("---------Veces Random Oferta1: "+v);

            v = 0;
            do
            {
                ofer2 = UnityEngine.Random.Range(0, cM.arrayMisiones.Length);
                v += 1;
			}while(cM.arrayMisiones[ofer1].tipoDeMision==cM.arrayMisiones[ofer2].tipoDeMision || cDG.esMisionJugada(ofer2)  || cM.arrayMisiones[iMisionAnterior].tipoDeMision == cM.arrayMisiones[ofer2].tipoDeMision);
			Debug.Log("---------Veces Random Oferta2: "+v);
		}

        // Indices 0 to 10, except 8, go through devolverMisionJuegoNojugada, and any result other
        // than -1 replaces the drawn index. This happens after the type checks.
        if (ofer1 <= 10 && ofer1 != 8 && ofer1 != -1)
        {
            int juegoDevuelto = devolverMisionJuegoNojugada(ofer1);
            if(juegoDevuelto != -1){ofer1 = juegoDevuelto;}
        }
        if (ofer2 <= 10 && ofer2 != 8 && ofer2 != -1)
        {
            int juegoDevuelto = devolverMisionJuegoNojugada(ofer2);
            if(juegoDevuelto != -1){ofer2 = juegoDevuelto;}
        }

    }

    //Pasar una misión cuyo juego no haya sido eliminado y devuelve la que no ha sido jugada de ese juego posible.
    private int devolverMisionJuegoNojugada(int misi)
    {
        // One flag per index pair: rulet1 for 0/1, poker1 for 2/3, rasc1 for 4/5, reta1 for 6/7
        // and traga1 for 9/10.
        bool rulet1 = false;
        bool poker1 = false;
        bool rasc1 = false;
        bool reta1 = false;
        bool traga1 = false;
        bool fin = false;

        // fin is set when aMisionesJugadas holds misi or misi+1. Otherwise the method returns -1
        // and the caller keeps its draw.
        for (int i = 0; i < cDG.aMisionesJugadas.Length; i++)
        {
            if (cDG.aMisionesJugadas[i] == misi || cDG.aMisionesJugadas[i] == misi + 1)
            {
                fin = true;
            }
        }

        if (fin)
        {
            for (int i = 0; i < cDG.aMisionesJugadas.Length; i++)
            {
                // Played entries from 0 to 10, except 8 and -1, mark their pair as used.
                if (cDG.aMisionesJugadas[i] <= 10 && cDG.aMisionesJugadas[i] != 8 && cDG.aMisionesJugadas[i] != -1)
                {
                    if (cDG.aMisionesJugadas[i] == 0 || cDG.aMisionesJugadas[i] == 1) { rulet1 = true; }
                    else if (cDG.aMisionesJugadas[i] == 2 || cDG.aMisionesJugadas[i] == 3) { poker1 = true; }
                    else if (cDG.aMisionesJugadas[i] == 4 || cDG.aMisionesJugadas[i] == 5) { rasc1 = true; }
                    else if (cDG.aMisionesJugadas[i] == 6 || cDG.aMisionesJugadas[i] == 7) { reta1 = true; }
                    else if (cDG.aMisionesJugadas[i] == 9 || cDG.aMisionesJugadas[i] == 10) { traga1 = true; }
                }
            }
            // The first pair with no played entry wins, in the order 0/1, 2/3, 4/5, 6/7, 9/10. It
            // returns the higher index if the lower one is played, otherwise the lower. For misi 2
            // with played {3, 0}: fin is true, rulet1 and poker1 are true, rasc1 is false, so the
            // result is 4, or 5 if 4 is played. If all five pairs are used, the result is -1.
            if (!rulet1) { if (cDG.esMisionJugada(0)) { return 1; } else { return 0; } }
            if (!poker1) { if (cDG.esMisionJugada(2)) { return 3; } else { return 2; } }
            if (!rasc1) { if (cDG.esMisionJugada(4)) { return 5; } else { return 4; } }
            if (!reta1) { if (cDG.esMisionJugada(6)) { return 7; } else { return 6; } }
            if (!traga1) { if (cDG.esMisionJugada(9)) { return 10; } else { return 9; } }
            return -1;
        }
        return -1;
    }

    public void PulsadoBotonMenuMovilUI()
    {
        // Opens the settings phone only while the mission phone is closed. The language and sound
        // handlers also call it to refresh the labels.
        if (!movilPersonaje.activeSelf)
        {

            if (sonidoBotones != null)
            {
                SoundManager.instance.PlaySingle(sonidoBotones);
            }

            PonerMovilMenuPersonaje(true);
            PonerBotonMenuMovilUI(false);

            BotonIdioma.SetActive(true);
            // Each label names the option a press switches to. With Castellano active, the
            // language button shows *euskera.
            if (cDG.idioma == "Castellano")
            {
                GameObject.Find("TextBotonIdioma").GetComponent<Text>().text = IM.getText("*euskera");
            }
            else
            {
                GameObject.Find("TextBotonIdioma").GetComponent<Text>().text = IM.getText("*castellano");
            }
            BotonSonido.SetActive(true);
            // With sound on, the sound button shows *sonidooff.
            if (cDG.bsonidos == true)
            {
                GameObject.Find("TextBotonSonido").GetComponent<Text>().text = IM.getText("*sonidooff");
            }
            else
            {
                GameObject.Find("TextBotonSonido").GetComponent<Text>().text = IM.getText("*sonidoon");
            }

            BotonSalir.SetActive(true);
            GameObject.Find("TextBotonSalir").GetComponent<Text>().text = IM.getText("*salir");
        }
       
    }
    public void BotonIdiomaPulsado()
    {
        if (sonidoBotones != null)
        {
            SoundManager.instance.PlaySingle(sonidoBotones);
        }

        // Toggles between the two languages. The file is reloaded before the refresh so getText
        // returns text in the new language, and the refresh plays the button sound again.
        if(cDG.idioma=="Castellano")
        {
            cDG.SetIdioma("Euskera");
        }
        else
        {
            cDG.SetIdioma("Castellano");
        }
        IM.loadLanguageFile(Application.loadedLevelName);

        PulsadoBotonMenuMovilUI();
    }

    public void BotonSonidoPulsado()
    {
        // The click sound and the music restart happen only when turning sound on, after
        // SetSonidos(true).
        if(cDG.bsonidos==true)
        {
            cDG.SetSonidos(false);
        }
        else
        {
            cDG.SetSonidos(true);
            if (sonidoBotones != null)
            {
                SoundManager.instance.PlaySingle(sonidoBotones);
            }
            if (cancionFondo != null)
            {
                SoundManager.instance.PlayMusic(cancionFondo);
            }
        }

        PulsadoBotonMenuMovilUI();
        
    }

    public void BotonSalirPulsado()
    {
        if (sonidoBotones != null)
        {
            SoundManager.instance.PlaySingle(sonidoBotones);
        }

        // Global data is saved to PlayerPrefs before leaving, and the mission state is reset to
        // nada before the cover scene loads.
        cDG.GrabarDatosGlobalesPlayerPrefs();
        cM.estado = TipoEstado.nada;
        Application.LoadLevel("escenaPortada");
    }

    public void BotonCerrarMenuPulsado()
    {
        if (sonidoBotones != null)
        {
            SoundManager.instance.PlaySingle(sonidoBotones);
        }

        // Closes the settings phone and brings back the button that opens it.
        PonerMovilMenuPersonaje(false);
        PonerBotonMenuMovilUI(true);
    }

    /////////////////////////////////////////////////////////
    public void PonerMovilPersonaje(bool bActivo)
    {
        // The canvas is activated before finding "Movil", because Find skips inactive objects. Its
        // default Animation clip plays on show, and nothing plays on hide.
        movilPersonaje.SetActive(bActivo);
        if (bActivo)
        {
            GameObject.Find("Movil").GetComponent<Animation>().Play();
            Debug.Log("AnimandoMovil");
        }
    }

    public void PonerMovilMenuPersonaje(bool bActivo)
    {
        // Same pattern for the settings phone and its "MovilMenu" child.
        movilMenuPersonaje.SetActive(bActivo);
        if (bActivo)
        {
            GameObject.Find("MovilMenu").GetComponent<Animation>().Play();
            Debug.Log("AnimandoMovil");
        }
    }   
    

}
