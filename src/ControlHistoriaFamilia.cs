/*
 * Runs the family dialogue for the active mission. The mission's secondary character decides which
 * portrait is shown, and each NextClickado call steps through that character's block of localized
 * sentences. OkClickado hides the dialogue, applies the mission's two bonuses to the bars and
 * shows the bars two seconds later. One second after that, FindeJuego records the mission as
 * played, advances the day and loads the city scene. Start fills every reference the handlers use,
 * so it must have run first.
 */
using UnityEngine;

public class ControlHistoriaFamilia : MonoBehaviour
{
	ControlDatosGlobales cDG;
	ControlIdiomaManager IM;
	ControlMisiones cM;
	
	/// <summary>
	/// Number of the last sentence to show, derived in Start.
	/// </summary>
	private int numfrases;
	/// <summary>
	/// Number of the sentence now on screen; the text key is "*frase" plus this value.
	/// </summary>
	private int fraseActual;
	
	private GameObject gTextoIntro;
	
	private GameObject ImagenPersonajeAma;
	private GameObject ImagenPersonajeAita;
	private GameObject ImagenPersonajeHermano;
	
	private GameObject CanvasDialogo;
	private GameObject Barritas;
	
	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;
	
	// Use this for initialization
	void Start ()
	{
		Resources.UnloadUnusedAssets();
		
		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		// The language file is chosen by scene name, and the "*frase" keys below are read from it.
		IM.loadLanguageFile(Application.loadedLevelName);
		cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();
		
		fraseActual = 1;
		gTextoIntro = GameObject.Find("TextoIntro");
		
		ImagenPersonajeAma = GameObject.Find("ImagenPersonajeAma");
		ImagenPersonajeAita = GameObject.Find("ImagenPersonajeAita");
		ImagenPersonajeHermano = GameObject.Find("ImagenPersonajeHermano");
		
		CanvasDialogo = GameObject.Find("CanvasDialogoSimple");
		Barritas = GameObject.Find("BarritasSumar");
		// The bars are looked up while active, since GameObject.Find returns only active objects,
		// and then hidden until OkClickado.
		Barritas.SetActive(false);
				
		// hermano starts at sentence 5, aita at 3, and any other secondary character at 1 with the
		// Ama portrait.
		if(cM.arrayMisiones[cM.misionActiva].secundario == TipoSecundario.hermano)
		{
			ImagenPersonajeAma.SetActive(false);
			ImagenPersonajeAita.SetActive(false);
			ImagenPersonajeHermano.SetActive(true);
			
			fraseActual=5;
		}
		else if(cM.arrayMisiones[cM.misionActiva].secundario == TipoSecundario.aita)
		{
			ImagenPersonajeAma.SetActive(false);
			ImagenPersonajeAita.SetActive(true);
			ImagenPersonajeHermano.SetActive(false);
			
			fraseActual=3;
		}
		else
		{
			ImagenPersonajeAma.SetActive(true);
			ImagenPersonajeAita.SetActive(false);
			ImagenPersonajeHermano.SetActive(false);
			
			fraseActual=1;
		}
		
		// Example: hermano with parametroEscena 3 gives 5+3-1 = 7, so sentences 5, 6 and 7 are
		// shown. With 0 or less, numfrases ends below fraseActual and no later sentence is ever
		// shown.
		numfrases = fraseActual+cM.arrayMisiones[cM.misionActiva].parametroEscena-1;
		
		// true tells SetTexto that this is the block's final sentence.
		if(fraseActual==numfrases)
		{
			gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),true);
		}
		else
		{
			gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),false);
		}

		if(cancionFondo)
		{
			SoundManager.instance.PlayMusic(cancionFondo);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void NextClickado()
	{
		if(sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}

		// Clicks after the last sentence only play the sound.
		if(fraseActual+1<=numfrases)
		{
			fraseActual++;
			
			switch(fraseActual)
			{
				case 3:
				{
					break;
				}
				case 4:
				{
					break;
				}
				case 5:
				{
					break;
				}
				default:
				{
					break;
				}
			}
			
			if(fraseActual==numfrases)
			{
				gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),true);
			}
			else
			{
				gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),false);
			}
		}
	}
	
	public void OkClickado()
	{
		if(sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}

		CanvasDialogo.SetActive(false);
		Barritas.SetActive(true);
		
		// Each bonus raises its own bar by its own value. A repeated type is applied twice, and
		// unlisted types are ignored.
		switch(cM.arrayMisiones[cM.misionActiva].bonus1)
		{
			case TipoMision.D:
			{
				//meter dinero al bolsillo del prota
				Debug.Log("DDD");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraDineroCash(cM.arrayMisiones[cM.misionActiva].valorBonus1);
				break;
			}
			case TipoMision.F:
			{
				Debug.Log("FFF");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraFamilia(cM.arrayMisiones[cM.misionActiva].valorBonus1);
				break;
			}
			case TipoMision.A:
			{
				Debug.Log("AAA");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraAmistad(cM.arrayMisiones[cM.misionActiva].valorBonus1);
				break;
			}
			case TipoMision.E:
			{
				Debug.Log("EEE");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraEmocional(cM.arrayMisiones[cM.misionActiva].valorBonus1);
				break;
			}
			default:
			{
				break;
			}
		}
		
		switch(cM.arrayMisiones[cM.misionActiva].bonus2)
		{
			case TipoMision.D:
			{
				//meter dinero al bolsillo del prota
				Debug.Log("DDD");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraDineroCash(cM.arrayMisiones[cM.misionActiva].valorBonus2);
				break;
			}
			case TipoMision.F:
			{
				Debug.Log("FFF");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraFamilia(cM.arrayMisiones[cM.misionActiva].valorBonus2);
				break;
			}
			case TipoMision.A:
			{
				Debug.Log("AAA");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraAmistad(cM.arrayMisiones[cM.misionActiva].valorBonus2);
				break;
			}
			case TipoMision.E:
			{
				Debug.Log("EEE");
				Barritas.GetComponent<ControlBarras>().ActualizarBarraEmocional(cM.arrayMisiones[cM.misionActiva].valorBonus2);
				break;
			}
			default:
			{
				break;
			}
		}
		
		// The bars appear after 2 seconds, and FindeJuego runs 1 second later.
		Invoke("MostrarBarrasGuay",2);
	}
	
	private void MostrarBarrasGuay()
	{
		Barritas.GetComponent<ControlBarras>().MostrarBarras();
		Invoke("FindeJuego",1);
	}
	
	private void FindeJuego()
	{
		// SetMisionJugada receives the day before it is incremented, so the mission is filed under
		// the day on which it was played.
		cDG.SetMisionJugada(cDG.dia,cM.misionActiva);
		cDG.dia++;
		cDG.SetDia(cDG.dia);
		cM.estado=TipoEstado.nada;
		Application.LoadLevel("escenaCiudad");
	}
}
