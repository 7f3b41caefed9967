/*
 * Runs a matching game in which the player pairs four statements with four probabilities by
 * colour, then scores the pairing and returns to the city scene. Start finds the scene objects by
 * name, loads translated texts, chooses one of two statement sets from the active mission's
 * parametroEscena and hides the board behind an information splash. Statement buttons colour
 * themselves and record the choice in iPulsadoAnterior, probability buttons copy that colour, and
 * CompararColores keeps colours unique. Evaluation then runs as a timed Invoke chain: animate,
 * mark results, show correct pairs, pay out, record the mission and load the next level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Holds the scene state as UI references, and button image colours are the only record of the
/// player's pairing. Evaluar, RespuestaDelMismoColor and the evaluate-button check all read those
/// colours back.
/// </summary>
public class ControlEscenaProbabilidades : MonoBehaviour {

    /// <summary>
    /// Shared managers that are found by name in Start. cM's active mission chooses the statement
    /// set, and cDG receives the day and mission result at the end.
    /// </summary>
    private ControlDatosGlobales cDG;
    private ControlIdiomaManager IM;
    private ControlMisiones cM;

    /// <summary>
    /// Reward bar panel. It stays hidden until ButtonFinalPulsado shows it and pays out the bonus.
    /// </summary>
    private GameObject Barritas;
    private GameObject ImageSplash1Titulo;
    private GameObject TextSplash1Titulo;
    private GameObject ImageSplash1Explicacion;
    private GameObject TextSplash1Explicacion;
    private GameObject ButtonOk;

    private GameObject ImageFraseA;
    private GameObject TextFraseA;
    private GameObject ImageProbA;
    private GameObject TextProbA;
    private GameObject ImageFraseB;
    private GameObject TextFraseB;
    private GameObject ImageProbB;
    private GameObject TextProbB;
    private GameObject ImageFraseC;
    private GameObject TextFraseC;
    private GameObject ImageProbC;
    private GameObject TextProbC;
    private GameObject ImageFraseD;
    private GameObject TextFraseD;
    private GameObject ImageProbD;
    private GameObject TextProbD;
    private GameObject ButtonEvaluar;

    /// <summary>
    /// Empty anchors in the selection board. Start copies their positions onto statements and
    /// probabilities, so a statement's row can differ from its letter.
    /// </summary>
    private GameObject posFrase1;
    private GameObject posFrase2;
    private GameObject posFrase3;
    private GameObject posFrase4;
    private GameObject posRes1;
    private GameObject posRes2;
    private GameObject posRes3;
    private GameObject posRes4;

    /// <summary>
    /// CanvasSplash3 is the closing overlay, and the *x anchors are the row slots on it.
    /// BotonRespuestaPulsado moves the pieces to these slots, and the result marks and clones are
    /// parented to the overlay.
    /// </summary>
    private GameObject CanvasSplash3;
    private GameObject posFrase1x;
    private GameObject posFrase2x;
    private GameObject posFrase3x;
    private GameObject posFrase4x;
    private GameObject posRes1x;
    private GameObject posRes2x;
    private GameObject posRes3x;
    private GameObject posRes4x;

    private GameObject ButtonFinal;

    /// <summary>
    /// Copies of the probability images that MoverResultados makes to show the correct pairing,
    /// each one tinted with its statement's colour.
    /// </summary>
    private GameObject ImageProbAx;
    private GameObject ImageProbBx;
    private GameObject ImageProbCx;
    private GameObject ImageProbDx;

    /// <summary>
    /// Prefabs for the right and wrong marks, set from the Inspector because Start does not look
    /// them up. Evaluar instantiates one of them for each probability.
    /// </summary>
    public GameObject imagenError;
    public GameObject imagenAcierto;

    /// <summary>
    /// Marks created by Evaluar. Both of its branches assign all four, so the parenting and scaling
    /// that follow always have an instance to work on.
    /// </summary>
    private GameObject ImagenResultadoA;
    private GameObject ImagenResultadoB;
    private GameObject ImagenResultadoC;
    private GameObject ImagenResultadoD;

    /// <summary>
    /// Last button pressed. The value is -1 before any press, 0 to 3 after statement A to D, and 4
    /// to 7 after probability A to D. Only 0 to 3 lets a probability take a colour.
    /// </summary>
    private int iPulsadoAnterior;
    /// <summary>
    /// Count of correct pairs, from 0 to 4, computed by Evaluar and multiplied by the mission bonus
    /// in ButtonFinalPulsado.
    /// </summary>
    private int iAciertos = 0;
    // Use this for initialization
    void Start () {

        // Releases assets left over from the previous scene before this scene creates its own
        // objects.
        Resources.UnloadUnusedAssets();
        
        // These lookups must run before anything else in Start, because every branch and text
        // below reads IM or cM.
        cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
        IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
        // The language file for the current level has to be loaded before any getText call that
        // follows.
        IM.loadLanguageFile(Application.loadedLevelName);
        cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();

        Barritas = GameObject.Find("BarritasSumar");
        // GameObject.Find only returns active objects, so each hidden object is looked up first
        // and deactivated afterwards. The same ordering is used for ButtonFinal and for the board
        // pieces.
        Barritas.SetActive(false);


        //Primero Splash Informativo
        ImageSplash1Titulo = GameObject.Find("ImageSplash1Titulo");

        TextSplash1Titulo = GameObject.Find("TextSplash1Titulo");
        // The text typed in the scene acts as the translation key, and it is replaced in place by
        // the string that IM returns for it.
        TextSplash1Titulo.GetComponent<Text>().text = IM.getText(TextSplash1Titulo.GetComponent<Text>().text);

        ImageSplash1Explicacion = GameObject.Find("ImageSplash1Explicacion");

        TextSplash1Explicacion = GameObject.Find("TextSplash1Explicacion");
        TextSplash1Explicacion.GetComponent<Text>().text = IM.getText(TextSplash1Explicacion.GetComponent<Text>().text);

        ButtonOk = GameObject.Find("ButtonOk");

        //Texto parte de la escena seleccionable

        ImageFraseA = GameObject.Find("ImageFraseA");
        TextFraseA = GameObject.Find("TextFraseA");
        ImageProbA = GameObject.Find("ImageProbA");
        TextProbA = GameObject.Find("TextProbA");

        ImageFraseB = GameObject.Find("ImageFraseB");
        TextFraseB = GameObject.Find("TextFraseB");
        ImageProbB = GameObject.Find("ImageProbB");
        TextProbB = GameObject.Find("TextProbB");

        ImageFraseC = GameObject.Find("ImageFraseC");
        TextFraseC = GameObject.Find("TextFraseC");
        ImageProbC = GameObject.Find("ImageProbC");
        TextProbC = GameObject.Find("TextProbC");

        ImageFraseD = GameObject.Find("ImageFraseD");
        TextFraseD = GameObject.Find("TextFraseD");
        ImageProbD = GameObject.Find("ImageProbD");
        TextProbD = GameObject.Find("TextProbD");

        ButtonEvaluar = GameObject.Find("ButtonEvaluar");

        //Posiciones para poder desordenarlas
        posFrase1 = GameObject.Find("posFrase1");
        posFrase2 = GameObject.Find("posFrase2");
        posFrase3 = GameObject.Find("posFrase3");
        posFrase4 = GameObject.Find("posFrase4");

        posRes1 = GameObject.Find("posRes1");
        posRes2 = GameObject.Find("posRes2");
        posRes3 = GameObject.Find("posRes3");
        posRes4 = GameObject.Find("posRes4");

        // A parametroEscena of 1 selects keys 1 to 4. Any other value, including 0 or 2, selects
        // keys 5 to 8. Each branch also fixes which row each statement appears in.
        if(cM.arrayMisiones[cM.misionActiva].parametroEscena == 1)
        {
            TextFraseA.GetComponent<Text>().text = IM.getText("*frase1");
            TextProbA.GetComponent<Text>().text = IM.getText("*probabilidad1");
            TextFraseB.GetComponent<Text>().text = IM.getText("*frase2");
            TextProbB.GetComponent<Text>().text = IM.getText("*probabilidad2");
            TextFraseC.GetComponent<Text>().text = IM.getText("*frase3");
            TextProbC.GetComponent<Text>().text = IM.getText("*probabilidad3");
            TextFraseD.GetComponent<Text>().text = IM.getText("*frase4");
            TextProbD.GetComponent<Text>().text = IM.getText("*probabilidad4");


            // In set 1, A goes to row 2, B to row 1, C to row 4 and D to row 3. The same row
            // permutation appears again in BotonRespuestaPulsado, RespuestaDelMismoColor and
            // MoverResultados, so all four must change together.
            ImageFraseA.transform.position = posFrase2.transform.position;
            ImageFraseB.transform.position = posFrase1.transform.position;
            ImageFraseC.transform.position = posFrase4.transform.position;
            ImageFraseD.transform.position = posFrase3.transform.position;

            // Probabilities keep their letter order in rows 1 to 4. This means probability A sits
            // in row 1 while its statement sits in row 2 for set 1.
            ImageProbA.transform.position = posRes1.transform.position;
            ImageProbB.transform.position = posRes2.transform.position;
            ImageProbC.transform.position = posRes3.transform.position;
            ImageProbD.transform.position = posRes4.transform.position;

        }else
        {
            TextFraseA.GetComponent<Text>().text = IM.getText("*frase5");
            TextProbA.GetComponent<Text>().text = IM.getText("*probabilidad5");
            TextFraseB.GetComponent<Text>().text = IM.getText("*frase6");
            TextProbB.GetComponent<Text>().text = IM.getText("*probabilidad6");
            TextFraseC.GetComponent<Text>().text = IM.getText("*frase7");
            TextProbC.GetComponent<Text>().text = IM.getText("*probabilidad7");
            TextFraseD.GetComponent<Text>().text = IM.getText("*frase8");
            TextProbD.GetComponent<Text>().text = IM.getText("*probabilidad8");


            ImageFraseA.transform.position = posFrase4.transform.position;
            ImageFraseB.transform.position = posFrase2.transform.position;
            ImageFraseC.transform.position = posFrase3.transform.position;
            ImageFraseD.transform.position = posFrase1.transform.position;

            ImageProbA.transform.position = posRes1.transform.position;
            ImageProbB.transform.position = posRes2.transform.position;
            ImageProbC.transform.position = posRes3.transform.position;
            ImageProbD.transform.position = posRes4.transform.position;

        }

        //Empezamos despues del splash informativo
        ImageFraseA.SetActive(false);
        // The board stays hidden until BotonOkPulsado dismisses the information splash.
        TextFraseA.SetActive(false);
        ImageProbA.SetActive(false);
        TextProbA.SetActive(false);
        ImageFraseB.SetActive(false);
        TextFraseB.SetActive(false);
        ImageProbB.SetActive(false);
        TextProbB.SetActive(false);
        ImageFraseC.SetActive(false);
        TextFraseC.SetActive(false);
        ImageProbC.SetActive(false);
        TextProbC.SetActive(false);
        ImageFraseD.SetActive(false);
        TextFraseD.SetActive(false);
        ImageProbD.SetActive(false);
        TextProbD.SetActive(false);


        // Stays off until CompararColores finds all four probabilities coloured.
        ButtonEvaluar.SetActive(false);

        //Cargamos el splash de encima de todo (Pa terminar)
        CanvasSplash3 = GameObject.Find("CanvasSplash3");

        posFrase1x = GameObject.Find("posFrase1x");
        posFrase2x = GameObject.Find("posFrase2x");
        posFrase3x = GameObject.Find("posFrase3x");
        posFrase4x = GameObject.Find("posFrase4x");
        posRes1x = GameObject.Find("posRes1x");
        posRes2x = GameObject.Find("posRes2x");
        posRes3x = GameObject.Find("posRes3x");
        posRes4x = GameObject.Find("posRes4x");

        ButtonFinal = GameObject.Find("ButtonFinal");
        // Enabled by MoverResultados once the correct pairs are on screen.
        ButtonFinal.SetActive(false);
        // -1 means no statement is selected yet, so a probability pressed first keeps its colour.
        iPulsadoAnterior = -1;
    }//FIN STAAAART


    // Update is called once per frame
    void Update () {
	
	}

    /// <summary>
    /// Called by the splash's OK button. It hides the five splash pieces and shows the sixteen
    /// board pieces, but ButtonEvaluar remains off.
    /// </summary>
    public void BotonOkPulsado()
    {
        ImageSplash1Titulo.SetActive(false);
        TextSplash1Titulo.SetActive(false);
        ImageSplash1Explicacion.SetActive(false);
        TextSplash1Explicacion.SetActive(false);
        ButtonOk.SetActive(false);

        ImageFraseA.SetActive(true);
        TextFraseA.SetActive(true);
        ImageProbA.SetActive(true);
        TextProbA.SetActive(true);
        ImageFraseB.SetActive(true);
        TextFraseB.SetActive(true);
        ImageProbB.SetActive(true);
        TextProbB.SetActive(true);
        ImageFraseC.SetActive(true);
        TextFraseC.SetActive(true);
        ImageProbC.SetActive(true);
        TextProbC.SetActive(true);
        ImageFraseD.SetActive(true);
        TextFraseD.SetActive(true);
        ImageProbD.SetActive(true);
        TextProbD.SetActive(true);
    }

    /// <summary>
    /// Selects statement A. It paints the statement in A's fixed colour, pulses only A, and stores
    /// 0 so the next probability press copies this colour.
    /// </summary>
    public void BotonFraseAPulsado()
    {
        // Each statement has its own literal colour. CompararColores, Evaluar and
        // RespuestaDelMismoColor compare these exact values, so a colour edited here must be
        // edited in the matching probability case too.
        ImageFraseA.GetComponent<Button>().image.color = new Color(0.788f, 0f, 0.039f, 1f);
        // Only the selected statement animates, and the other three are stopped so that a single
        // selection is shown at a time.
        ImageFraseA.GetComponent<Animation>().Play();
        ImageFraseB.GetComponent<Animation>().Stop();
        ImageFraseC.GetComponent<Animation>().Stop();
        ImageFraseD.GetComponent<Animation>().Stop();
        iPulsadoAnterior = 0;
    }
    

    /// <summary>
    /// Same as A, with B's colour and a stored value of 1.
    /// </summary>
    public void BotonFraseBPulsado()
    {
        ImageFraseB.GetComponent<Button>().image.color = new Color(0.96f, 0.458f, 0.466f, 1f);
        ImageFraseA.GetComponent<Animation>().Stop();
        ImageFraseB.GetComponent<Animation>().Play();
        ImageFraseC.GetComponent<Animation>().Stop();
        ImageFraseD.GetComponent<Animation>().Stop();
        iPulsadoAnterior = 1;
    }
    /// <summary>
    /// Same as A, with C's colour and a stored value of 2.
    /// </summary>
    public void BotonFraseCPulsado()
    {
        ImageFraseC.GetComponent<Button>().image.color = new Color(0.952f, 0.956f, 0.521f, 1f);
        ImageFraseA.GetComponent<Animation>().Stop();
        ImageFraseB.GetComponent<Animation>().Stop();
        ImageFraseC.GetComponent<Animation>().Play();
        ImageFraseD.GetComponent<Animation>().Stop();
        iPulsadoAnterior = 2;
    }
    /// <summary>
    /// Same as A, with D's colour and a stored value of 3.
    /// </summary>
    public void BotonFraseDPulsado()
    {
        ImageFraseD.GetComponent<Button>().image.color = new Color(0.458f, 0.811f, 0.96f, 1f);
        ImageFraseA.GetComponent<Animation>().Stop();
        ImageFraseB.GetComponent<Animation>().Stop();
        ImageFraseC.GetComponent<Animation>().Stop();
        ImageFraseD.GetComponent<Animation>().Play();
        iPulsadoAnterior = 3;
    }
    /// <summary>
    /// Assigns the last selected statement's colour to probability A, then clears duplicates and
    /// updates the evaluate button.
    /// </summary>
    public void BotonProbAPulsado()
    {
        // The cases copy the literals from BotonFrase*Pulsado. For example, after
        // BotonFraseCPulsado the value is 2, so probability A takes C's colour.
        switch (iPulsadoAnterior)
        {
            case 0:
                ImageProbA.GetComponent<Button>().image.color = new Color(0.788f, 0f, 0.039f, 1f);
                break;
            case 1:
                ImageProbA.GetComponent<Button>().image.color = new Color(0.96f, 0.458f, 0.466f, 1f);
                break;
            case 2:
                ImageProbA.GetComponent<Button>().image.color = new Color(0.952f, 0.956f, 0.521f, 1f);
                break;
            case 3:
                ImageProbA.GetComponent<Button>().image.color = new Color(0.458f, 0.811f, 0.96f, 1f);
                break;
            // Values of -1 or 4 to 7 mean no new statement was chosen since the last probability
            // press, so the colour is left unchanged. Two probability presses in a row therefore
            // colour only the first one.
            default:
                break;
        }

        // Case 4 names probability A as the one just changed, so it is A's duplicates that get
        // cleared.
        CompararColores(4);
        // Setting a value of 4 or more uses up the statement selection, and the next probability
        // needs a new statement press.
        iPulsadoAnterior = 4;


        // Stopping every pulse shows that the selection was used. The statement keeps its colour.
        ImageFraseA.GetComponent<Animation>().Stop();
        ImageFraseB.GetComponent<Animation>().Stop();
        ImageFraseC.GetComponent<Animation>().Stop();
        ImageFraseD.GetComponent<Animation>().Stop();
    }
    /// <summary>
    /// Same as BotonProbAPulsado, for probability B and case 5.
    /// </summary>
    public void BotonProbBPulsado()
    {
        switch (iPulsadoAnterior)
        {
            case 0:
                ImageProbB.GetComponent<Button>().image.color = new Color(0.788f, 0f, 0.039f, 1f);
                break;
            case 1:
                ImageProbB.GetComponent<Button>().image.color = new Color(0.96f, 0.458f, 0.466f, 1f);
                break;
            case 2:
                ImageProbB.GetComponent<Button>().image.color = new Color(0.952f, 0.956f, 0.521f, 1f);
                break;
            case 3:
                ImageProbB.GetComponent<Button>().image.color = new Color(0.458f, 0.811f, 0.96f, 1f);
                break;
            default:
                break;
        }

        CompararColores(5);
        iPulsadoAnterior = 5;

        ImageFraseA.GetComponent<Animation>().Stop();
        ImageFraseB.GetComponent<Animation>().Stop();
        ImageFraseC.GetComponent<Animation>().Stop();
        ImageFraseD.GetComponent<Animation>().Stop();
    }
    /// <summary>
    /// Same as BotonProbAPulsado, for probability C and case 6.
    /// </summary>
    public void BotonProbCPulsado()
    {
        switch (iPulsadoAnterior)
        {
            case 0:
                ImageProbC.GetComponent<Button>().image.color = new Color(0.788f, 0f, 0.039f, 1f);
                break;
            case 1:
                ImageProbC.GetComponent<Button>().image.color = new Color(0.96f, 0.458f, 0.466f, 1f);
                break;
            case 2:
                ImageProbC.GetComponent<Button>().image.color = new Color(0.952f, 0.956f, 0.521f, 1f);
                break;
            case 3:
                ImageProbC.GetComponent<Button>().image.color = new Color(0.458f, 0.811f, 0.96f, 1f);
                break;
            default:
                break;
        }

        CompararColores(6);
        iPulsadoAnterior = 6;

        ImageFraseA.GetComponent<Animation>().Stop();
        ImageFraseB.GetComponent<Animation>().Stop();
        ImageFraseC.GetComponent<Animation>().Stop();
        ImageFraseD.GetComponent<Animation>().Stop();

    }
    /// <summary>
    /// Same as BotonProbAPulsado, for probability D and case 7.
    /// </summary>
    public void BotonProbDPulsado()
    {
        switch (iPulsadoAnterior)
        {
            case 0:
                ImageProbD.GetComponent<Button>().image.color = new Color(0.788f, 0f, 0.039f, 1f);
                break;
            case 1:
                ImageProbD.GetComponent<Button>().image.color = new Color(0.96f, 0.458f, 0.466f, 1f);
                break;
            case 2:
                ImageProbD.GetComponent<Button>().image.color = new Color(0.952f, 0.956f, 0.521f, 1f);
                break;
            case 3:
                ImageProbD.GetComponent<Button>().image.color = new Color(0.458f, 0.811f, 0.96f, 1f);
                break;
            default:
                break;
        }

        CompararColores(7);
        iPulsadoAnterior = 7;

        ImageFraseA.GetComponent<Animation>().Stop();
        ImageFraseB.GetComponent<Animation>().Stop();
        ImageFraseC.GetComponent<Animation>().Stop();
        ImageFraseD.GetComponent<Animation>().Stop();
    }

    /// <summary>
    /// Enforces one probability per colour and decides whether evaluation can start. botoncito
    /// values 4 to 7 name the probability just coloured, and its colour always wins. Example: C
    /// already has B's colour, the player picks statement B and then probability A, so case 4
    /// resets C to white.
    /// </summary>
    private void CompararColores(int botoncito)
    {
        switch (botoncito)
        {
            case 4:
                // Color.Equals compares all four components exactly. This works because every
                // colour comes from the same literals and is never computed.
                if (ImageProbA.GetComponent<Button>().image.color.Equals(ImageProbB.GetComponent<Button>().image.color))
                {
                    //Como lo acabo de elegir y es igual a otro Button, ese se manda pal carrer
                    ImageProbB.GetComponent<Button>().image.color = new Color(1f, 1f, 1f, 1f);
                }
                if (ImageProbA.GetComponent<Button>().image.color.Equals(ImageProbC.GetComponent<Button>().image.color))
                {
                    //Como lo acabo de elegir y es igual a otro Button, ese se manda pal carrer
                    ImageProbC.GetComponent<Button>().image.color = new Color(1f, 1f, 1f, 1f);
                }
                if (ImageProbA.GetComponent<Button>().image.color.Equals(ImageProbD.GetComponent<Button>().image.color))
                {
                    //Como lo acabo de elegir y es igual a otro Button, ese se manda pal carrer
                    ImageProbD.GetComponent<Button>().image.color = new Color(1f, 1f, 1f, 1f);
                }



                break;

            case 5:
                if (ImageProbB.GetComponent<Button>().image.color.Equals(ImageProbA.GetComponent<Button>().image.color))
                {
                    //Como lo acabo de elegir y es igual a otro Button, ese se manda pal carrer
                    ImageProbA.GetComponent<Button>().image.color = new Color(1f, 1f, 1f, 1f);
                }
                if (ImageProbB.GetComponent<Button>().image.color.Equals(ImageProbC.GetComponent<Button>().image.color))
                {
                    //Como lo acabo de elegir y es igual a otro Button, ese se manda pal carrer
                    ImageProbC.GetComponent<Button>().image.color = new Color(1f, 1f, 1f, 1f);
                }
                if (ImageProbB.GetComponent<Button>().image.color.Equals(ImageProbD.GetComponent<Button>().image.color))
                {
                    //Como lo acabo de elegir y es igual a otro Button, ese se manda pal carrer
                    ImageProbD.GetComponent<Button>().image.color = new Color(1f, 1f, 1f, 1f);
                }



                break;

            case 6:
                if (ImageProbC.GetComponent<Button>().image.color.Equals(ImageProbA.GetComponent<Button>().image.color))
                {
                    //Como lo acabo de elegir y es igual a otro Button, ese se manda pal carrer
                    ImageProbA.GetComponent<Button>().image.color = new Color(1f, 1f, 1f, 1f);
                }
                if (ImageProbC.GetComponent<Button>().image.color.Equals(ImageProbB.GetComponent<Button>().image.color))
                {
                    //Como lo acabo de elegir y es igual a otro Button, ese se manda pal carrer
                    ImageProbB.GetComponent<Button>().image.color = new Color(1f, 1f, 1f, 1f);
                }
                if (ImageProbC.GetComponent<Button>().image.color.Equals(ImageProbD.GetComponent<Button>().image.color))
                {
                    //Como lo acabo de elegir y es igual a otro Button, ese se manda pal carrer
                    ImageProbD.GetComponent<Button>().image.color = new Color(1f, 1f, 1f, 1f);
                }



                break;

            case 7:
                if (ImageProbD.GetComponent<Button>().image.color.Equals(ImageProbA.GetComponent<Button>().image.color))
                {
                    //Como lo acabo de elegir y es igual a otro Button, ese se manda pal carrer
                    ImageProbA.GetComponent<Button>().image.color = new Color(1f, 1f, 1f, 1f);
                }
                if (ImageProbD.GetComponent<Button>().image.color.Equals(ImageProbB.GetComponent<Button>().image.color))
                {
                    //Como lo acabo de elegir y es igual a otro Button, ese se manda pal carrer
                    ImageProbB.GetComponent<Button>().image.color = new Color(1f, 1f, 1f, 1f);
                }
                if (ImageProbD.GetComponent<Button>().image.color.Equals(ImageProbC.GetComponent<Button>().image.color))
                {
                    //Como lo acabo de elegir y es igual a otro Button, ese se manda pal carrer
                    ImageProbC.GetComponent<Button>().image.color = new Color(1f, 1f, 1f, 1f);
                }



                break;

            // A value outside 4 to 7 clears nothing, but the completeness check below still runs.
            default:
                break;
        }

        //Ya tengo la comprobacion y si esta to elegido debo habilitar el boton de evaluar.
        if (!ImageProbA.GetComponent<Button>().image.color.Equals(Color.white))
        {
            if (!ImageProbB.GetComponent<Button>().image.color.Equals(Color.white))
            {
                if (!ImageProbC.GetComponent<Button>().image.color.Equals(Color.white))
                {
                    if (!ImageProbD.GetComponent<Button>().image.color.Equals(Color.white))
                    {

                        ButtonEvaluar.SetActive(true);
                    }
                    else
                    {
                        ButtonEvaluar.SetActive(false);
                    }
                }
                else
                {
                    ButtonEvaluar.SetActive(false);
                }
            }
            else
            {
                ButtonEvaluar.SetActive(false);
            }
        }
        else
        {
            ButtonEvaluar.SetActive(false);
        }

    }

    /// <summary>
    /// Called by ButtonEvaluar. It slides every piece to the closing overlay over 2 seconds, then
    /// schedules scoring.
    /// </summary>
    public void BotonRespuestaPulsado()
    {
        if(cM.arrayMisiones[cM.misionActiva].parametroEscena == 1)
        {
            // Statements use the same row permutation as Start, now on the *x slots, so each
            // statement keeps its row.
            StartCoroutine(MoveObject(ImageFraseA.transform, ImageFraseA.transform.position, posFrase2x.transform.position, 2f));
            StartCoroutine(MoveObject(ImageFraseB.transform, ImageFraseB.transform.position, posFrase1x.transform.position, 2f));
            StartCoroutine(MoveObject(ImageFraseC.transform, ImageFraseC.transform.position, posFrase4x.transform.position, 2f));
            StartCoroutine(MoveObject(ImageFraseD.transform, ImageFraseD.transform.position, posFrase3x.transform.position, 2f));

            // Each probability slides by its own colour to the row of the statement that has it,
            // so the player's pairing is shown side by side.
            StartCoroutine(MoveObject(ImageProbA.transform, ImageProbA.transform.position, RespuestaDelMismoColor(ImageProbA.GetComponent<Button>().image.color), 2f));
            StartCoroutine(MoveObject(ImageProbB.transform, ImageProbB.transform.position, RespuestaDelMismoColor(ImageProbB.GetComponent<Button>().image.color), 2f));
            StartCoroutine(MoveObject(ImageProbC.transform, ImageProbC.transform.position, RespuestaDelMismoColor(ImageProbC.GetComponent<Button>().image.color), 2f));
            StartCoroutine(MoveObject(ImageProbD.transform, ImageProbD.transform.position, RespuestaDelMismoColor(ImageProbD.GetComponent<Button>().image.color), 2f));

        }else
        {
            StartCoroutine(MoveObject(ImageFraseA.transform, ImageFraseA.transform.position, posFrase4x.transform.position, 2f));
            StartCoroutine(MoveObject(ImageFraseB.transform, ImageFraseB.transform.position, posFrase2x.transform.position, 2f));
            StartCoroutine(MoveObject(ImageFraseC.transform, ImageFraseC.transform.position, posFrase3x.transform.position, 2f));
            StartCoroutine(MoveObject(ImageFraseD.transform, ImageFraseD.transform.position, posFrase1x.transform.position, 2f));

            StartCoroutine(MoveObject(ImageProbA.transform, ImageProbA.transform.position, RespuestaDelMismoColor(ImageProbA.GetComponent<Button>().image.color), 2f));
            StartCoroutine(MoveObject(ImageProbB.transform, ImageProbB.transform.position, RespuestaDelMismoColor(ImageProbB.GetComponent<Button>().image.color), 2f));
            StartCoroutine(MoveObject(ImageProbC.transform, ImageProbC.transform.position, RespuestaDelMismoColor(ImageProbC.GetComponent<Button>().image.color), 2f));
            StartCoroutine(MoveObject(ImageProbD.transform, ImageProbD.transform.position, RespuestaDelMismoColor(ImageProbD.GetComponent<Button>().image.color), 2f));

        }




        // Scoring waits 3 seconds, past the 2-second slide, so the marks appear at the
        // probabilities' final positions.
        Invoke("Evaluar", 3f);
        // Hiding the button stops a second press from starting more coroutines and another
        // Evaluar.
        ButtonEvaluar.SetActive(false);
    }
    /// <summary>
    /// Scores the pairing. A pair is correct only when probability X has the colour of statement X,
    /// because the texts were loaded as matching numbered pairs, and it drops a right or wrong mark
    /// on the probability.
    /// </summary>
    private void Evaluar()
    {
        // The count is reset so the total always reflects only this evaluation.
        iAciertos = 0;

        if(cM.arrayMisiones[cM.misionActiva].parametroEscena == 1)
        {
            // The check is the same in both mission sets, since only text and row placement differ
            // between sets and the letter pairing does not.
            if (ImageFraseA.GetComponent<Button>().image.color.Equals(ImageProbA.GetComponent<Button>().image.color))
            {
                // Instantiated at the probability's position after the slide, so the mark sits on
                // the player's chosen row.
                ImagenResultadoA = Instantiate(imagenAcierto, ImageProbA.transform.position, ImageProbA.transform.rotation) as GameObject;
                iAciertos++;
            }
            else
            {
                ImagenResultadoA = Instantiate(imagenError, ImageProbA.transform.position, ImageProbA.transform.rotation) as GameObject;
            }

            if (ImageFraseB.GetComponent<Button>().image.color.Equals(ImageProbB.GetComponent<Button>().image.color))
            {
                ImagenResultadoB = Instantiate(imagenAcierto, ImageProbB.transform.position, ImageProbB.transform.rotation) as GameObject;
                iAciertos++;
            }
            else
            {
                ImagenResultadoB = Instantiate(imagenError, ImageProbB.transform.position, ImageProbB.transform.rotation) as GameObject;
            }

            if (ImageFraseC.GetComponent<Button>().image.color.Equals(ImageProbC.GetComponent<Button>().image.color))
            {
                ImagenResultadoC = Instantiate(imagenAcierto, ImageProbC.transform.position, ImageProbC.transform.rotation) as GameObject;
                iAciertos++;
            }
            else
            {
                ImagenResultadoC = Instantiate(imagenError, ImageProbC.transform.position, ImageProbC.transform.rotation) as GameObject;
            }

            if (ImageFraseD.GetComponent<Button>().image.color.Equals(ImageProbD.GetComponent<Button>().image.color))
            {
                ImagenResultadoD = Instantiate(imagenAcierto, ImageProbD.transform.position, ImageProbD.transform.rotation) as GameObject;
                iAciertos++;
            }
            else
            {
                ImagenResultadoD = Instantiate(imagenError, ImageProbD.transform.position, ImageProbD.transform.rotation) as GameObject;
            }

        }else
        {
            if (ImageFraseA.GetComponent<Button>().image.color.Equals(ImageProbA.GetComponent<Button>().image.color))
            {
                ImagenResultadoA = Instantiate(imagenAcierto, ImageProbA.transform.position, ImageProbA.transform.rotation) as GameObject;
                iAciertos++;
            }
            else
            {
                ImagenResultadoA = Instantiate(imagenError, ImageProbA.transform.position, ImageProbA.transform.rotation) as GameObject;
            }

            if (ImageFraseB.GetComponent<Button>().image.color.Equals(ImageProbB.GetComponent<Button>().image.color))
            {
                ImagenResultadoB = Instantiate(imagenAcierto, ImageProbB.transform.position, ImageProbB.transform.rotation) as GameObject;
                iAciertos++;
            }
            else
            {
                ImagenResultadoB = Instantiate(imagenError, ImageProbB.transform.position, ImageProbB.transform.rotation) as GameObject;
            }

            if (ImageFraseC.GetComponent<Button>().image.color.Equals(ImageProbC.GetComponent<Button>().image.color))
            {
                ImagenResultadoC = Instantiate(imagenAcierto, ImageProbC.transform.position, ImageProbC.transform.rotation) as GameObject;
                iAciertos++;
            }
            else
            {
                ImagenResultadoC = Instantiate(imagenError, ImageProbC.transform.position, ImageProbC.transform.rotation) as GameObject;
            }

            if (ImageFraseD.GetComponent<Button>().image.color.Equals(ImageProbD.GetComponent<Button>().image.color))
            {
                ImagenResultadoD = Instantiate(imagenAcierto, ImageProbD.transform.position, ImageProbD.transform.rotation) as GameObject;
                iAciertos++;
            }
            else
            {
                ImagenResultadoD = Instantiate(imagenError, ImageProbD.transform.position, ImageProbD.transform.rotation) as GameObject;
            }

        }

        // Passing true keeps the world position, so the mark stays where it was created while
        // becoming part of the overlay. ButtonFinalPulsado hides it together with the overlay.
        ImagenResultadoA.transform.SetParent(CanvasSplash3.transform, true);
        ImagenResultadoB.transform.SetParent(CanvasSplash3.transform, true);
        ImagenResultadoC.transform.SetParent(CanvasSplash3.transform, true);
        ImagenResultadoD.transform.SetParent(CanvasSplash3.transform, true);

        // Parenting with the world position kept can change localScale to keep the world scale, so
        // scale is reset to 1 afterwards.
        ImagenResultadoA.transform.localScale = new Vector3(1f, 1f, 1f);
        ImagenResultadoB.transform.localScale = new Vector3(1f, 1f, 1f);
        ImagenResultadoC.transform.localScale = new Vector3(1f, 1f, 1f);
        ImagenResultadoD.transform.localScale = new Vector3(1f, 1f, 1f);

        // The correct answers appear 3 seconds after the marks.
        Invoke("MoverResultados", 3f);

    }

    /// <summary>
    /// Shows the solution. Each probability is cloned into the *x row of its own statement and
    /// tinted with that statement's colour. Example: for set 1, clone A goes to posRes2x, next to
    /// statement A at posFrase2x.
    /// </summary>
    private void MoverResultados()
    {
        if (cM.arrayMisiones[cM.misionActiva].parametroEscena == 1)
        {
            // The row for each clone follows the same permutation as the statements, so clone A
            // always lines up with statement A.
            ImageProbAx = Instantiate(ImageProbA, posRes2x.transform.position, posRes2x.transform.rotation) as GameObject;
            ImageProbBx = Instantiate(ImageProbB, posRes1x.transform.position, posRes1x.transform.rotation) as GameObject;
            ImageProbCx = Instantiate(ImageProbC, posRes4x.transform.position, posRes4x.transform.rotation) as GameObject;
            ImageProbDx = Instantiate(ImageProbD, posRes3x.transform.position, posRes3x.transform.rotation) as GameObject;

            // The statement's colour, not the player's choice, marks the clone as the correct
            // pairing.
            ImageProbAx.GetComponent<Button>().image.color = ImageFraseA.GetComponent<Button>().image.color;
            ImageProbBx.GetComponent<Button>().image.color = ImageFraseB.GetComponent<Button>().image.color;
            ImageProbCx.GetComponent<Button>().image.color = ImageFraseC.GetComponent<Button>().image.color;
            ImageProbDx.GetComponent<Button>().image.color = ImageFraseD.GetComponent<Button>().image.color;

        }else
        {
            ImageProbAx = Instantiate(ImageProbA, posRes4x.transform.position, posRes4x.transform.rotation) as GameObject;
            ImageProbBx = Instantiate(ImageProbB, posRes2x.transform.position, posRes2x.transform.rotation) as GameObject;
            ImageProbCx = Instantiate(ImageProbC, posRes3x.transform.position, posRes3x.transform.rotation) as GameObject;
            ImageProbDx = Instantiate(ImageProbD, posRes1x.transform.position, posRes1x.transform.rotation) as GameObject;

            ImageProbAx.GetComponent<Button>().image.color = ImageFraseA.GetComponent<Button>().image.color;
            ImageProbBx.GetComponent<Button>().image.color = ImageFraseB.GetComponent<Button>().image.color;
            ImageProbCx.GetComponent<Button>().image.color = ImageFraseC.GetComponent<Button>().image.color;
            ImageProbDx.GetComponent<Button>().image.color = ImageFraseD.GetComponent<Button>().image.color;

        }





        // The clones join the overlay and get the same scale reset as the marks in Evaluar.
        ImageProbAx.transform.SetParent(CanvasSplash3.transform, true);
        ImageProbBx.transform.SetParent(CanvasSplash3.transform, true);
        ImageProbCx.transform.SetParent(CanvasSplash3.transform, true);
        ImageProbDx.transform.SetParent(CanvasSplash3.transform, true);

        ImageProbAx.transform.localScale = new Vector3(1f, 1f, 1f);
        ImageProbBx.transform.localScale = new Vector3(1f, 1f, 1f);
        ImageProbCx.transform.localScale = new Vector3(1f, 1f, 1f);
        ImageProbDx.transform.localScale = new Vector3(1f, 1f, 1f);

        //Hasta aqui ya se tiene to colocau ya podemos pulsar el finalButton
        ButtonFinal.SetActive(true);
    }

    /// <summary>
    /// Maps a colour to the overlay row of the statement that has that colour, so a probability
    /// slides next to the statement it was paired with. Example: for set 1, D's colour gives
    /// posRes3x, because statement D sits in row 3.
    /// </summary>
    private Vector3 RespuestaDelMismoColor(Color colorinresp)
    {
        if (cM.arrayMisiones[cM.misionActiva].parametroEscena == 1)
        {
            // Statements are checked in the order A to D and the first match wins. Each statement
            // has a distinct colour, so at most one can match.
            if (colorinresp.Equals(ImageFraseA.GetComponent<Button>().image.color))
            {
                return posRes2x.transform.position;
            }
            else
            {
                if (colorinresp.Equals(ImageFraseB.GetComponent<Button>().image.color))
                {
                    return posRes1x.transform.position;
                }
                else
                {
                    if (colorinresp.Equals(ImageFraseC.GetComponent<Button>().image.color))
                    {
                        return posRes4x.transform.position;
                    }
                    else
                    {
                        if (colorinresp.Equals(ImageFraseD.GetComponent<Button>().image.color))
                        {
                            return posRes3x.transform.position;
                        }
                    }
                }
            }
        }else
        {
            // For the second set, the rows follow Start's second permutation: A to 4, B to 2, C to
            // 3 and D to 1.
            if (colorinresp.Equals(ImageFraseA.GetComponent<Button>().image.color))
            {
                return posRes4x.transform.position;
            }
            else
            {
                if (colorinresp.Equals(ImageFraseB.GetComponent<Button>().image.color))
                {
                    return posRes2x.transform.position;
                }
                else
                {
                    if (colorinresp.Equals(ImageFraseC.GetComponent<Button>().image.color))
                    {
                        return posRes3x.transform.position;
                    }
                    else
                    {
                        if (colorinresp.Equals(ImageFraseD.GetComponent<Button>().image.color))
                        {
                            return posRes1x.transform.position;
                        }
                    }
                }
            }
        }
        // Reached only when the colour matches no statement, such as a white probability. The
        // piece then goes to row 1 and a log line is written.
        Debug.Log("Si sale por aki zuck ERROR");
        return posRes1x.transform.position;
    }

    /// <summary>
    /// Slides a transform in a straight line over the given number of seconds, advancing one step
    /// per frame. startPos is taken when the call is made, so the slide begins from where the piece
    /// was when evaluation started.
    /// </summary>
    IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float i = 0.0f;
        // With a time of 2 the rate is 0.5. At a deltaTime near 0.0167, i grows by about 0.0083
        // per frame, so the slide lasts about 120 frames.
        float rate = 1.0f / time;
        while (i < 1.0f)
        {
            i += Time.deltaTime * rate;
            // Vector3.Lerp clamps i to 1, so the last frame lands exactly on endPos even when i
            // overshoots.
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }

    /// <summary>
    /// Called by ButtonFinal. It hides the overlay and board, then pays the mission bonus once for
    /// each correct pair before the reward bars are shown.
    /// </summary>
    public void ButtonFinalPulsado()
    {
        // The marks and clones are children of this overlay, so they disappear with it.
        CanvasSplash3.SetActive(false);


        //Una vez este todo:
        ImageFraseA.SetActive(false);
        TextFraseA.SetActive(false);
        ImageProbA.SetActive(false);
        TextProbA.SetActive(false);
        ImageFraseB.SetActive(false);
        TextFraseB.SetActive(false);
        ImageProbB.SetActive(false);
        TextProbB.SetActive(false);
        ImageFraseC.SetActive(false);
        TextFraseC.SetActive(false);
        ImageProbC.SetActive(false);
        TextProbC.SetActive(false);
        ImageFraseD.SetActive(false);
        TextFraseD.SetActive(false);
        ImageProbD.SetActive(false);
        TextProbD.SetActive(false);
        ButtonEvaluar.SetActive(false);

        // Barritas was hidden and kept since Start, so it can be activated here without another
        // lookup.
        Barritas.SetActive(true);
        // Example: with valorBonus1 equal to 50 and 3 correct pairs, 150 is passed. With no
        // correct pairs, 0 is passed.
        Barritas.GetComponent<ControlBarras>().ActualizarBarraDineroCash(cM.arrayMisiones[cM.misionActiva].valorBonus1 * iAciertos);

        // The 2-second delay leaves time for the cash update before the bars are displayed.
        Invoke("MostrarBarrasGuay", 2f);
    }
    /// <summary>
    /// Displays the bars, then ends the scene 1 second later.
    /// </summary>
    private void MostrarBarrasGuay()
    {
        Barritas.GetComponent<ControlBarras>().MostrarBarras();
        Invoke("FindeJuego", 1f);
    }
    /// <summary>
    /// Last step of the Invoke chain. It stores the result, moves to the next day and returns to
    /// the city.
    /// </summary>
    private void FindeJuego()
    {
        // The mission is recorded under the current day before the day is incremented. Reversing
        // these steps would file it under the next day.
        cDG.SetMisionJugada(cDG.dia, cM.misionActiva);
        cDG.dia++;
        cDG.SetDia(cDG.dia);
        // Clears the mission state so that the city scene does not treat this mission as still
        // running.
        cM.estado = TipoEstado.nada;
        // Loading a new level destroys this scene's objects, including every copy made during
        // evaluation.
        Application.LoadLevel("escenaCiudad");
    }
}
