using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Quiz scene. It shows the mission's question, compares the player's true/false pick with the
/// answer from the language file, moves one bar by the mission bonus, then advances the day and
/// loads the city scene.
/// </summary>
public class ControlEscenaMagico : MonoBehaviour 
{
	//CONTROLES DE ESTADO
	private ControlDatosGlobales cDG;                               // Guarda control de datos globales.
	private ControlIdiomaManager IM;                                // Guarda el control del idioma manager.
	private ControlMisiones cM; 	//Guarda el control de la misiones 
	
	//GAMEOBJECTS DE LA ESCENA
	private GameObject Barritas;  //Guarda el game object que activa las barritas
	private GameObject Cuadrotitulo;//Gardar el game object que contiene el titulo de la pregunta
	private GameObject textTitulo;  //Guarda el game object del titulo del dia  
	private GameObject botonJugar;  //Guarda el game object del boton de jugar 
	private GameObject CuadroPregunta; //Guarda el game object del cuadro que contiene la pregunta 
	private GameObject textPregunta;//Guarda el game object del texto que contien la pregunta a responder
	private GameObject botonTrue;//Guarda el game object del boton true que dice verdadero
	private GameObject textTrue;//Guarda el game object del texto del treu 
	private GameObject botonFalse;  //Guarda el game object del boton falso
	private GameObject textFalse; //Guarda el game objet que contiene el texto de falso 
	
	private GameObject tituloRespuesta; //Guarda el game object el cual tiene el titulo dependiendo si es verdadero o falso
	private GameObject textTituloRespuesta;//Guarda el game object del texto del titulo de respuesta 
	private GameObject cuadroRespuesta; //Guarda el game object del cuadro que contiene la respuesta 
	private GameObject textRespuesta; // Gurda el game object del texto que conitene la respuesta 
	private GameObject botonOk;//guarda el game object del boton ok
	private GameObject botonWrong;//Guarda el game object del boton wrong
	private GameObject botonCorrect;//Guarda el game object del boton correct
	
	//VARIABLES
	private bool bRespuesta; //Guarda si ha sido verdadera o falsa 
	/// <summary>
	/// Starts false. It is set only when the pick matches bRespuesta, and OkPulsado reads it to
	/// choose whether the bonus is added or subtracted.
	/// </summary>
	private bool bGanado; //Guarda si ha sido ganador o perdedor
	
	//SONIDO
	public AudioClip sonidoBotones;
	public AudioClip	cancionFondo;
	
	//INICIO
	void Start ()
	{
		Resources.UnloadUnusedAssets();
		
		//ENCUENTRA LOS OBJETOS
		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		// The language file must be loaded before any getText call below.
		IM.loadLanguageFile(Application.loadedLevelName);
		cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();
		
		Barritas = GameObject.Find("BarritasSumar");
		Cuadrotitulo = GameObject.Find("CuadroTitulo");
		textTitulo = GameObject.Find("TextTitulo");
		textTitulo.GetComponent<Text>().text = IM.getText(textTitulo.GetComponent<Text>().text);
		botonJugar = GameObject.Find("ButtonPlay");
		CuadroPregunta = GameObject.Find("CuadroPregunta");
		textPregunta = GameObject.Find("TextPregunta");
		// The key is the label's editor text followed by parametroEscena, so each mission reads
		// its own entry; a label "X" with parametroEscena 3 looks up "X3".
		textPregunta.GetComponent<Text>().text = IM.getText(textPregunta.GetComponent<Text>().text+cM.arrayMisiones[cM.misionActiva].parametroEscena);
		botonTrue = GameObject.Find("ButtonTrue");
		botonFalse = GameObject.Find("ButtonFalse");
		textTrue = GameObject.Find("TextTrue");
		textFalse = GameObject.Find("TextFalse");
		textTrue.GetComponent<Text>().text =  IM.getText(textTrue.GetComponent<Text>().text);
		textFalse.GetComponent<Text>().text =  IM.getText(textFalse.GetComponent<Text>().text);
		
		tituloRespuesta = GameObject.Find("CuadroTituloRespuesta");
		textTituloRespuesta = GameObject.Find("TextTituloRespuesta"); 
		// Only the exact text "true" makes true the correct answer; any other result, including
		// whatever getText returns for an absent key, makes it false.
		if(IM.getText("*resultado"+cM.arrayMisiones[cM.misionActiva].parametroEscena)=="true")
		{
			bRespuesta=true;
			textTituloRespuesta.GetComponent<Text>().text = IM.getText("*tituloVerdadero");
		}
		else
		{
			bRespuesta=false;
			textTituloRespuesta.GetComponent<Text>().text = IM.getText("*tituloFalso");
		}
		
		cuadroRespuesta = GameObject.Find("CuadroRespuesta");
		textRespuesta = GameObject.Find("TextRespuesta");
		textRespuesta.GetComponent<Text>().text =IM.getText(textRespuesta.GetComponent<Text>().text+cM.arrayMisiones[cM.misionActiva].parametroEscena);
		botonOk = GameObject.Find("ButtonOk");
		
		//Desactivamos los objetos no al principio
		botonWrong = GameObject.Find("WrongButton");
		botonCorrect = GameObject.Find("CorrectButton");
		
		//apagamos luces para limpiar
		Barritas.SetActive(false);
		CuadroPregunta.SetActive(false);
		textPregunta.SetActive(false);
		botonTrue.SetActive(false);
		botonFalse.SetActive(false);
		tituloRespuesta.SetActive(false);
		textTituloRespuesta.SetActive(false);
		cuadroRespuesta.SetActive(false);
		botonOk.SetActive(false);
		
		botonWrong.SetActive(false);
		botonCorrect.SetActive(false);
		
		//Lanzamos la musica si es que tenemos
		if (cancionFondo)
		{
			SoundManager.instance.PlayMusic(cancionFondo);
		}
	}
	
	void Update () 
	{
		
	}
	
	//BOTON JUGAR PULSADO
	public void PlayPulsado()
	{
		if (sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		
		botonJugar.SetActive(false);
		CuadroPregunta.SetActive(true);
		textPregunta.SetActive(true);
		textPregunta.GetComponent<TextTyperTrueFalse>().SetTextoPregunta(textPregunta.GetComponent<Text>().text);
		
	}
	
	//BOTON VERDADERO PULSADO
	public void VerdaderoPulsado()
	{
		if (sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		CuadroPregunta.SetActive(false);
		textPregunta.SetActive(false);
		botonTrue.SetActive(false);
		botonFalse.SetActive(false);
		Cuadrotitulo.SetActive(false);
		
		if(bRespuesta)
		{
			bGanado = true;
			botonCorrect.SetActive(true);
		}
		else
		{
			botonWrong.SetActive(true);	
		}
		// Shows the Correct or Wrong image for 2 s before the explanation. Invoke takes the method
		// name as a string, so renaming TrasDibujoResultado stops this without a compile error.
		Invoke("TrasDibujoResultado",2.0f);
	}
	
	//BOTON FALSO PULSADO
	public void FalsePulsado()
	{
		if (sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		CuadroPregunta.SetActive(false);
		textPregunta.SetActive(false);
		botonTrue.SetActive(false);
		botonFalse.SetActive(false);
		Cuadrotitulo.SetActive(false);
		
		if(bRespuesta==true)
		{
			botonWrong.SetActive(true);
		}
		else
		{
			bGanado = true;
			botonCorrect.SetActive(true);	
		}
		
		Invoke("TrasDibujoResultado",2.0f);
	}
	
	public void TrasDibujoResultado()
	{
		botonCorrect.SetActive(false);
		botonWrong.SetActive(false);
		tituloRespuesta.SetActive(true);
		textTituloRespuesta.SetActive(true);
		cuadroRespuesta.SetActive(true);
		textRespuesta.GetComponent<TextTyperTrueFalse>().SetTextoRespuesta(textRespuesta.GetComponent<Text>().text);
	}
	
	public void OkPulsado()
	{
		if (sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		
		tituloRespuesta.SetActive(false);
		textTituloRespuesta.SetActive(false);
		cuadroRespuesta.SetActive(false);
		botonOk.SetActive(false);
		Barritas.SetActive(true);

		// A win adds valorBonus1 to the bar chosen by bonus1, and a loss subtracts it; a bonus of
		// 10 gives +10 or -10. Any other bonus1 moves no bar but the play is still recorded.
		if(bGanado)
		{
			switch(cM.arrayMisiones[cM.misionActiva].bonus1)
			{
			case TipoMision.D:
				Debug.Log("DDD");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraDineroCash(cM.arrayMisiones[cM.misionActiva].valorBonus1);
				break;
			case TipoMision.F:
				Debug.Log("FFF");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraFamilia(cM.arrayMisiones[cM.misionActiva].valorBonus1);
				break;
			case TipoMision.A:
				Debug.Log("AAA");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraAmistad(cM.arrayMisiones[cM.misionActiva].valorBonus1);
				break;
			case TipoMision.E:
				Debug.Log("EEE");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraEmocional(cM.arrayMisiones[cM.misionActiva].valorBonus1);
				break;
				
			default:
				break;
			}
			// The second argument records the result: 1 for a win, 0 for a loss.
			cDG.SetVecesJugada(cDG.dia, 1);
		}
		else
		{
			switch(cM.arrayMisiones[cM.misionActiva].bonus1)
			{
			case TipoMision.D:
				Debug.Log("DDD");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraDineroCash(-cM.arrayMisiones[cM.misionActiva].valorBonus1);
				break;
			case TipoMision.F:
				Debug.Log("FFF");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraFamilia(-cM.arrayMisiones[cM.misionActiva].valorBonus1);
				break;
			case TipoMision.A:
				Debug.Log("AAA");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraAmistad(-cM.arrayMisiones[cM.misionActiva].valorBonus1);
				break;
			case TipoMision.E:
				Debug.Log("EEE");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraEmocional(-cM.arrayMisiones[cM.misionActiva].valorBonus1);
				break;
				
			default:
				break;
			}
			cDG.SetVecesJugada(cDG.dia, 0);
		}
		// The bars appear 2 s after Ok and the city loads 1 s later, so the scene ends about 3 s
		// after the press.
		Invoke("MostrarBarrasGuay",2.0f);
		
	}
	
	
	
	
	
	private void MostrarBarrasGuay()
	{
		Barritas.GetComponent<ControlBarras>().MostrarBarras();
		Invoke("FindeJuego",1.0f);
	}
	
	/// <summary>
	/// The mission is stored under the current day before dia is incremented; swapping the steps
	/// would file it under the next day.
	/// </summary>
	private void FindeJuego()
	{	
		cDG.SetMisionJugada(cDG.dia, cM.misionActiva);
		cDG.dia++;
		cDG.SetDia(cDG.dia);
		cM.estado = TipoEstado.nada;
		Application.LoadLevel("escenaCiudad");	
	}
}
