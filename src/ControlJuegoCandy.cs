/*
 * Wraps a minigame in the mission flow. Start hides the game and the bars, and OkIntroTerminado
 * swaps the intro dialogue for the game. TiempoTerminado reads the score from ShapesManager, hides
 * the game, and raises one bar by the mission's first bonus scaled by that score. The bars are
 * shown two seconds later, and one second after that FindeJuego records the mission, advances the
 * day and returns to the city scene.
 */
using UnityEngine;

public class ControlJuegoCandy : MonoBehaviour
{
	ControlDatosGlobales cDG;
	ControlMisiones cM;

	private GameObject CanvasJuego;
	private GameObject Juego;
	private GameObject CanvasDialogoSimple;
	private GameObject CanvasBarritasSumar;
	private GameObject Barritas;

	/// <summary>
	/// Score taken from ShapesManager when TiempoTerminado runs; it only selects the bonus
	/// multiplier.
	/// </summary>
	int iPuntuacion;

	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;
	
	// Use this for initialization
	void Start ()
	{
		Resources.UnloadUnusedAssets();

		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();
        
		CanvasJuego = GameObject.Find("CanvasJuego");
		CanvasJuego.SetActive(false);

		Juego = GameObject.Find("Juego");
		Juego.SetActive(false);

		CanvasDialogoSimple = GameObject.Find("CanvasDialogoSimple");

		CanvasBarritasSumar = GameObject.Find("CanvasBarritasSumar");

		// This lookup happens before CanvasBarritasSumar is hidden, because GameObject.Find
		// returns only active objects.
		Barritas = GameObject.Find("BarritasSumar");
		CanvasBarritasSumar.SetActive(false);
	
		if(cancionFondo)
		{
			SoundManager.instance.PlayMusic(cancionFondo);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void OkIntroTerminado()
	{
		if(sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		
		CanvasDialogoSimple.SetActive(false);
		CanvasJuego.SetActive(true);
		Juego.SetActive(true);
	}

	public void TiempoTerminado()
	{
		// The score is read from the object named ShapesManager before the game objects are
		// deactivated.
		iPuntuacion = GameObject.Find("ShapesManager").GetComponent<ShapesManager>().score;

		CanvasJuego.SetActive(false);
		Juego.SetActive(false);

		CanvasBarritasSumar.SetActive(true);
		
		// Only bonus1 is read here. The multiplier depends on the score: under 100 gives x1, 100
		// to 1999 gives x2, and 2000 or more gives x3. For example, valorBonus1 5 with a score of
		// 1500 adds 10. A D bonus adds nothing.
		switch(cM.arrayMisiones[cM.misionActiva].bonus1)
		{
			case TipoMision.D:
			{
				break;
			}
			case TipoMision.F:
			{
				Debug.Log("FFF");
				if(iPuntuacion<100)
				{
					Barritas.GetComponent<ControlBarras>().ActualizarBarraFamilia(cM.arrayMisiones[cM.misionActiva].valorBonus1);
				}
				else if(iPuntuacion<2000)
				{
					Barritas.GetComponent<ControlBarras>().ActualizarBarraFamilia(cM.arrayMisiones[cM.misionActiva].valorBonus1*2);
				}
				else if(iPuntuacion>=2000)
				{
					Barritas.GetComponent<ControlBarras>().ActualizarBarraFamilia(cM.arrayMisiones[cM.misionActiva].valorBonus1*3);
				}
				break;
			}
			case TipoMision.A:
			{
				Debug.Log("AAA");
				if(iPuntuacion<100)
				{
					Barritas.GetComponent<ControlBarras>().ActualizarBarraAmistad(cM.arrayMisiones[cM.misionActiva].valorBonus1);
				}
				else if(iPuntuacion<2000)
				{
					Barritas.GetComponent<ControlBarras>().ActualizarBarraAmistad(cM.arrayMisiones[cM.misionActiva].valorBonus1*2);
				}
				else if(iPuntuacion>=2000)
				{
					Barritas.GetComponent<ControlBarras>().ActualizarBarraAmistad(cM.arrayMisiones[cM.misionActiva].valorBonus1*3);
				}
				break;
			}
			case TipoMision.E:
			{
				Debug.Log("EEE");
				if(iPuntuacion<100)
				{
					Barritas.GetComponent<ControlBarras>().ActualizarBarraEmocional(cM.arrayMisiones[cM.misionActiva].valorBonus1);
				}
				else if(iPuntuacion<2000)
				{
					Barritas.GetComponent<ControlBarras>().ActualizarBarraEmocional(cM.arrayMisiones[cM.misionActiva].valorBonus1*2);
				}
				else if(iPuntuacion>=2000)
				{
					Barritas.GetComponent<ControlBarras>().ActualizarBarraEmocional(cM.arrayMisiones[cM.misionActiva].valorBonus1*3);
				}
				break;
			}
			default:
			{
				break;
			}
		}
		
		// The bars are shown 2 seconds after this call, and the scene ends 1 second after that.
		Invoke("MostrarBarrasGuay",2);
	}

	private void MostrarBarrasGuay()
	{
		Barritas.GetComponent<ControlBarras>().MostrarBarras();
		Invoke("FindeJuego",1);
	}
	
	private void FindeJuego()
	{
		// The mission is recorded under the current day before the day advances and is saved.
		cDG.SetMisionJugada(cDG.dia,cM.misionActiva);
		cDG.dia++;
		cDG.SetDia(cDG.dia);
		cM.estado=TipoEstado.nada;
		
		Application.LoadLevel("escenaCiudad");
	}
}
