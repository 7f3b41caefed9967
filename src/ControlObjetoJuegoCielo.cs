/*
 * Runs the sky minigame scene from intro to results. Start finds the global data, mission and
 * language managers, hides the game canvas and playfield, and removes the protagonist sprite that
 * is not used. OkIntroTerminado swaps the intro dialog for the game, and ActualizarPuntuacion
 * keeps the displayed score current. TiempoTerminado turns the final score into a bar bonus for
 * the active mission's first bonus type, then chains two Invoke delays that show the bars and
 * finally load the city scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlObjetoJuegoCielo : MonoBehaviour {
	// Use this for initialization
	ControlDatosGlobales cDG;
	ControlMisiones cM;
	ControlIdiomaManager IM;
	//variables intro
	GameObject CanvasDialogoSimple;
	GameObject Juego;
	//finalJuego
	GameObject CanvasFinal;
	GameObject CanvasJuego;
	
	GameObject CanvasBarritasSumar;
	GameObject Barritas;
	
	int iPuntuacion;
	
	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;
	
	
	
	void Start () {
		Resources.UnloadUnusedAssets();
		
	    cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		IM.loadLanguageFile(Application.loadedLevelName);
		
		GameObject.Find("ScoreText").GetComponent<Text>().text = IM.getText("*puntuacion");
		
		//referencias
		CanvasJuego = GameObject.Find("CanvasJuego");
		// Each object is found before it is deactivated because GameObject.Find returns only
		// active objects; the stored references are what later calls use to reactivate them.
		CanvasJuego.SetActive(false);
		// DestroyImmediate removes the other sprite at once, so the player-name checks in
		// ControlObjetoCielo can only match the chosen sprite.
		if(cDG.bChico){
			DestroyImmediate(GameObject.Find("SpriteChica"));
		}else{
			DestroyImmediate(GameObject.Find("SpriteChico"));
		}
		Juego = GameObject.Find("JuegoCielo");
		Juego.SetActive(false);
		
		//dialogoSimple
		CanvasDialogoSimple = GameObject.Find("CanvasDialogoSimple");
		
		//final juego
		CanvasBarritasSumar = GameObject.Find("CanvasBarritasSumar");
		Barritas = GameObject.Find("BarritasSumar");
		CanvasBarritasSumar.SetActive(false);
		
		
		
		if(cancionFondo){
				//como parametro: el pitido a reproducir
				SoundManager.instance.PlayMusic(cancionFondo);
			}
	    
	}
	
	
	public void OkIntroTerminado(){
		
		if(sonidoBotones){
			//como parametro: el pitido a reproducir
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		
		CanvasDialogoSimple.SetActive(false);
		CanvasJuego.SetActive(true);
		
		Juego.SetActive(true);
		
	}
	
	
	public void ActualizarPuntuacion(int iSumi){
		iPuntuacion += iSumi;
		// The score is clamped at zero, so a penalty on an empty score leaves it at 0; for
		// example, 0 + (-1) gives -1, which is reset to 0.
		if(iPuntuacion < 0){
			iPuntuacion = 0;
		}
		GameObject.Find("ScoreText").GetComponent<Text>().text = IM.getText("*puntuacion") + " " + iPuntuacion;
	}
	
	
	public void TiempoTerminado(){
		Debug.Log("findejuego");
		
		CanvasJuego.SetActive(false);
		Juego.SetActive(false);
		CanvasBarritasSumar.SetActive(true);
		
		// The score tier multiplies valorBonus1: below 10 gives x1, 10 to 29 gives x2, and 30 or
		// more gives x3. For example, a score of 15 with a bonus of 5 passes 10. Type D updates no
		// bar.
		switch (cM.arrayMisiones[cM.misionActiva].bonus1){
    		case TipoMision.D:
					break;
    		case TipoMision.F:
    				Debug.Log("FFF");
					if(iPuntuacion < 10){
						Barritas.GetComponent<ControlBarras>().ActualizarBarraFamilia(cM.arrayMisiones[cM.misionActiva].valorBonus1);
					}else if(iPuntuacion < 30){
						Barritas.GetComponent<ControlBarras>().ActualizarBarraFamilia(cM.arrayMisiones[cM.misionActiva].valorBonus1 * 2);
					}else if(iPuntuacion >= 30){
						Barritas.GetComponent<ControlBarras>().ActualizarBarraFamilia(cM.arrayMisiones[cM.misionActiva].valorBonus1 * 3);
					}
					break;
    		case TipoMision.A:
    				Debug.Log("AAA");
					if(iPuntuacion < 10){
						Barritas.GetComponent<ControlBarras>().ActualizarBarraAmistad(cM.arrayMisiones[cM.misionActiva].valorBonus1);
					}else if(iPuntuacion < 30){
						Barritas.GetComponent<ControlBarras>().ActualizarBarraAmistad(cM.arrayMisiones[cM.misionActiva].valorBonus1 * 2);
					}else if(iPuntuacion >= 30){
						Barritas.GetComponent<ControlBarras>().ActualizarBarraAmistad(cM.arrayMisiones[cM.misionActiva].valorBonus1 * 3);
					}
					break;
    		case TipoMision.E:
    				Debug.Log("EEE");
					if(iPuntuacion < 10){
						Barritas.GetComponent<ControlBarras>().ActualizarBarraEmocional(cM.arrayMisiones[cM.misionActiva].valorBonus1);
					}else if(iPuntuacion < 30){
						Barritas.GetComponent<ControlBarras>().ActualizarBarraEmocional(cM.arrayMisiones[cM.misionActiva].valorBonus1 * 2);
					}else if(iPuntuacion >= 30){
						Barritas.GetComponent<ControlBarras>().ActualizarBarraEmocional(cM.arrayMisiones[cM.misionActiva].valorBonus1 * 3);
					}
					break;
    		default:
					break;
    	}
    	// MostrarBarrasGuay runs two seconds later and schedules FindeJuego one second after that.
    	// Invoke looks both methods up by string, so renaming either one breaks the chain.
    	Invoke("MostrarBarrasGuay", 2);
	}
	void MostrarBarrasGuay(){
		Barritas.GetComponent<ControlBarras>().MostrarBarras();
		Invoke("FindeJuego",1);
		
	}
	void FindeJuego(){
		// The mission is passed to SetMisionJugada with the current day before dia is incremented
		// and handed to SetDia. The mission state is then reset before the city scene loads.
		cDG.SetMisionJugada(cDG.dia, cM.misionActiva);
    	cDG.dia++;
    	cDG.SetDia(cDG.dia);
    	cM.estado = TipoEstado.nada;
		Application.LoadLevel("escenaCiudad");
	}
	
	
	
	// Update is called once per frame
	void Update () {
	}
}
