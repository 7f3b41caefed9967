/*
 * Runs a dialogue scene for the active mission. The mission's secondary character decides which
 * portrait and which pair of backgrounds are shown, and each NextClickado call steps through that
 * character's block of localized sentences. OkClickado hides the dialogue, applies the mission's
 * two bonuses to the bars and shows the bars two seconds later. One second after that, FindeJuego
 * records the mission as played, advances the day and loads the city scene. Start fills every
 * reference the handlers use, so it must run before either button is pressed.
 */
using UnityEngine;

public class ControlHistoriaEmocional : MonoBehaviour
{
	ControlDatosGlobales cDG;
	ControlIdiomaManager IM;
	ControlMisiones cM;

	/// <summary>
	/// Number of the last sentence in this scene's block, computed in Start from the starting
	/// sentence and the mission's parametroEscena.
	/// </summary>
	private int numfrases;
	/// <summary>
	/// Number of the sentence now on screen; the text key is "*frase" followed by this value.
	/// </summary>
	private int fraseActual;

	private GameObject gTextoIntro;

	private GameObject ImagenPersonajeFriki;
	private GameObject ImagenPersonajeGimnasta;
	private GameObject ImagenPersonajeDeportista;

	private GameObject CanvasDialogo;
	private GameObject Barritas;

	private GameObject fondoClase;
	private GameObject fondoGym;
	private GameObject fondoParque;

	private GameObject fondoClaseB;
	private GameObject fondoGymB;
	private GameObject fondoParqueB;

	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;

	// Use this for initialization
	void Start ()
	{
		Resources.UnloadUnusedAssets();

		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		// Loads the texts for this scene by its name, so the "*frase" keys used below resolve
		// against this scene's file.
		IM.loadLanguageFile(Application.loadedLevelName);
		cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();

		fraseActual = 1;
		gTextoIntro = GameObject.Find("TextoIntro");

		ImagenPersonajeFriki = GameObject.Find("ImagenPersonajeFriki");
		ImagenPersonajeGimnasta = GameObject.Find("ImagenPersonajeGimnasta");
		ImagenPersonajeDeportista = GameObject.Find("ImagenPersonajeDeportista");

		CanvasDialogo = GameObject.Find("CanvasDialogoSimple");
		Barritas = GameObject.Find("BarritasSumar");
		// The object is found while it is still active, because GameObject.Find skips inactive
		// objects. The stored reference is what OkClickado later reactivates.
		Barritas.SetActive(false);

		fondoClase = GameObject.Find("FondoClase");
		fondoGym = GameObject.Find("FondoGym");
		fondoParque = GameObject.Find("FondoParque");
		
		fondoClaseB = GameObject.Find("FondoClaseB");
		fondoGymB = GameObject.Find("FondoGymB");
		fondoParqueB = GameObject.Find("FondoParqueB");
		
		// All characters share one numbered sequence of sentences: deportista starts at 5,
		// gimnasta at 3, and any other value falls to the last branch, which starts at 1.
		if(cM.arrayMisiones[cM.misionActiva].secundario == TipoSecundario.deportista)
		{
			ImagenPersonajeFriki.SetActive(false);
			ImagenPersonajeGimnasta.SetActive(false);
			ImagenPersonajeDeportista.SetActive(true);

			fondoClase.SetActive(false);
			fondoGym.SetActive(false);
			fondoParque.SetActive(true);
			
			fondoClaseB.SetActive(false);
			fondoGymB.SetActive(false);
			fondoParqueB.SetActive(true);

			fraseActual=5;
		}
		else if(cM.arrayMisiones[cM.misionActiva].secundario == TipoSecundario.gimnasta)
		{
			ImagenPersonajeFriki.SetActive(false);
			ImagenPersonajeGimnasta.SetActive(true);
			ImagenPersonajeDeportista.SetActive(false);

			fondoClase.SetActive(false);
			fondoGym.SetActive(true);
			fondoParque.SetActive(false);
			
			fondoClaseB.SetActive(false);
			fondoGymB.SetActive(true);
			fondoParqueB.SetActive(false);

			fraseActual=3;
		}
		else
		{
			ImagenPersonajeFriki.SetActive(true);
			ImagenPersonajeGimnasta.SetActive(false);
			ImagenPersonajeDeportista.SetActive(false);

			fondoClase.SetActive(true);
			fondoGym.SetActive(false);
			fondoParque.SetActive(false);
			
			fondoClaseB.SetActive(true);
			fondoGymB.SetActive(false);
			fondoParqueB.SetActive(false);

			fraseActual=1;
		}

		// parametroEscena is the count of sentences to show. Example: gimnasta with
		// parametroEscena 2 gives 3+2-1 = 4, so sentences 3 and 4 are shown. With 1, the first
		// sentence is also the last. With 0 or less, numfrases ends below fraseActual and
		// NextClickado never advances.
		numfrases = fraseActual+cM.arrayMisiones[cM.misionActiva].parametroEscena-1;
		
		// The flag passed to SetTexto is true only when the sentence shown is the last of the
		// block.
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

		// Once the last sentence is reached, further clicks only play the sound.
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

		// The bars are reactivated before the bonuses are applied to them, since they were
		// deactivated in Start.
		CanvasDialogo.SetActive(false);
		Barritas.SetActive(true);

		// bonus1 and bonus2 are applied independently, each with its own value, so two bonuses of
		// the same type both land on one bar. Types other than D, F, A and E change nothing.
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
		
		// Invoke calls a method by name after a delay in seconds. The bars are shown 2 seconds
		// after this call and the scene is left 1 second after that.
		Invoke("MostrarBarrasGuay",2);
	}
	
	private void MostrarBarrasGuay()
	{
		Barritas.GetComponent<ControlBarras>().MostrarBarras();
		Invoke("FindeJuego",1);
	}

	private void FindeJuego()
	{
		// The mission is recorded under the current day before that day is incremented and saved.
		// The mission state is then set to nada, and then the city scene is loaded.
		cDG.SetMisionJugada(cDG.dia,cM.misionActiva);
		cDG.dia++;
		cDG.SetDia(cDG.dia);
		cM.estado=TipoEstado.nada;
		Application.LoadLevel("escenaCiudad");
	}
}
