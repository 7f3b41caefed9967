/*
 * Runs one two-choice probability round for the active mission. Start localizes the title, fills
 * both options and their probability labels from parametroEscena, notes which option is more
 * likely, and hides everything but the title and play button. PlayPulsado reveals the A and B
 * buttons. A press reveals both probabilities, shows the right or wrong marker and starts a timed
 * chain through Invoke: FinalJuego after 3 s, MostrarBarrasGuay 2 s later, and FindeJuego 1 s
 * after that, which saves progress and loads escenaCiudad.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlEscenaProbabilidadesNueva : MonoBehaviour
{
	//Control de audio
	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;
	public AudioClip sonidoGanar;
	public AudioClip sonidoPerder;

	private ControlDatosGlobales cDG;
	private ControlIdiomaManager IM; 	
	private ControlMisiones cM;

	//GameObjects
	private GameObject Barritas;
	private GameObject Cuadrotitulo;
	private GameObject textTitulo;
	private GameObject botonJugar;
	private GameObject botonA;
	private GameObject textA;
	private GameObject botonB;
	private GameObject textB;
	private GameObject ProbA;
	private GameObject TextProbA;
	private GameObject ProbB;
	private GameObject TextProbB;
	private GameObject botonWrong;
	private GameObject botonCorrect;

	/// <summary>
	/// True when option A is the more likely one; set in Start and read by both choice handlers to
	/// decide which press wins.
	/// </summary>
	private bool bAMasprobable;
	/// <summary>
	/// Outcome of the choice, written by Apulsado or Bpulsado and read three seconds later by
	/// FinalJuego.
	/// </summary>
	private bool bGanado;


	void Start()
	{	
	//Descargar recursos no usados
	Resources.UnloadUnusedAssets();
		
	cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
	IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();	
	// The language file must be loaded before any getText call below.
	IM.loadLanguageFile (Application.loadedLevelName);
	cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();

	Barritas = GameObject.Find("BarritasSumar");
	Cuadrotitulo = GameObject.Find ("CuadroTitulo");
	textTitulo = GameObject.Find("TextTitulo");
	// The title's own text is the lookup key and is replaced by its translation.
	textTitulo.GetComponent<Text>().text = IM.getText(textTitulo.GetComponent<Text>().text);

	botonJugar = GameObject.Find ("ButtonPlay");
	botonA = GameObject.Find("ButtonA");
	botonB = GameObject.Find("ButtonB");
	textA = GameObject.Find("TextA");
	textB = GameObject.Find("TextB");
	ProbA = GameObject.Find ("ProbA");
	TextProbA = GameObject.Find("TextProbA");
	ProbB = GameObject.Find ("ProbB");
	TextProbB = GameObject.Find("TextProbB");

	// Only case 1 makes A the more likely option. For any value outside 1–4 nothing is filled in
	// and bAMasprobable keeps its default false, so B counts as the winning choice.
	switch(cM.arrayMisiones[cM.misionActiva].parametroEscena)
		{
		case 1:
		textA.GetComponent<Text>().text = IM.getText("*frase1");
		textB.GetComponent<Text>().text = IM.getText("*frase2");

		TextProbA.GetComponent<Text>().text = IM.getText("*proba") + " " + IM.getText("*probabilidad1");
		TextProbB.GetComponent<Text>().text = IM.getText("*proba") + " " + IM.getText("*probabilidad2");

		bAMasprobable = true;

		break;
		case 2:
		textA.GetComponent<Text>().text = IM.getText("*frase3");
		textB.GetComponent<Text>().text = IM.getText("*frase4");

		TextProbA.GetComponent<Text>().text = IM.getText("*proba") + " " + IM.getText("*probabilidad3");
		TextProbB.GetComponent<Text>().text = IM.getText("*proba") + " " + IM.getText("*probabilidad4");

		bAMasprobable = false;

		break;
		case 3:
		textA.GetComponent<Text>().text = IM.getText("*frase5");
		textB.GetComponent<Text>().text = IM.getText("*frase6");

		TextProbA.GetComponent<Text>().text = IM.getText("*proba") + " " + IM.getText("*probabilidad5");
		TextProbB.GetComponent<Text>().text = IM.getText("*proba") + " " + IM.getText("*probabilidad6");

		bAMasprobable = false;

		break;
		case 4:
		textA.GetComponent<Text>().text = IM.getText("*frase7");
		textB.GetComponent<Text>().text = IM.getText("*frase8");

		TextProbA.GetComponent<Text>().text = IM.getText("*proba") + " " + IM.getText("*probabilidad7");
		TextProbB.GetComponent<Text>().text = IM.getText("*proba") + " " + IM.getText("*probabilidad8");

		bAMasprobable = false;

		break;
		default:
		Debug.Log("zuck error");
		break;
		}

	// All lookups must run before the SetActive(false) calls below, because GameObject.Find does
	// not return inactive objects; later code re-shows them through these stored references.
	botonWrong = GameObject.Find ("WrongButton");
	botonCorrect = GameObject.Find ("CorrectButton");

	//Escondo baritas principio
	Barritas.SetActive (false);

	botonA.SetActive (false);
	botonB.SetActive (false);

	//Escondo probabilidad principio
	ProbA.SetActive (false);
	ProbB.SetActive (false);

	//Escondo algo necesario
	botonWrong.SetActive (false);
	botonCorrect.SetActive (false);


	if (cancionFondo) { SoundManager.instance.PlayMusic(cancionFondo); }
	}	
		

	//Pulsar boton play
	public void PlayPulsado()
	{
		if (sonidoBotones) { SoundManager.instance.PlaySingle(sonidoBotones); }

		botonJugar.SetActive (false);

		botonA.SetActive (true);
		botonB.SetActive (true);

	}

	//Pulsar boton A
	public void Apulsado()
	{
		// The probabilities show once a choice is made; a second press changes nothing.
		if (ProbA.activeSelf) return;
		if (sonidoBotones) { SoundManager.instance.PlaySingle(sonidoBotones); }

		ProbA.SetActive (true);
		ProbB.SetActive (true);

		// A wins exactly when bAMasprobable is true.
		if (bAMasprobable) {			
			if (sonidoGanar) { SoundManager.instance.PlaySingle(sonidoGanar); }

			botonCorrect.SetActive (true);
			bGanado = true;
		} else {
			if (sonidoPerder) { SoundManager.instance.PlaySingle(sonidoPerder); }

			botonWrong.SetActive (true);
			bGanado = false;
		}

		//Llamo despues de 3 segundos
		Invoke ("FinalJuego", 3f);

	}

	//Pulsar boton B
	public void Bpulsado()
	{
		// Same guard as in Apulsado; since both handlers test ProbA, after either choice neither
		// button can score again or schedule a second FinalJuego.
		if (ProbA.activeSelf) return;
		if (sonidoBotones) { SoundManager.instance.PlaySingle(sonidoBotones); }

		ProbA.SetActive (true);
		ProbB.SetActive (true);

		// Mirror of Apulsado: B wins exactly when A is not the more likely option.
		if (bAMasprobable) {			
			if (sonidoPerder) { SoundManager.instance.PlaySingle(sonidoPerder); }

			botonWrong.SetActive (true);
			bGanado = false;
		} else {
			if (sonidoGanar) { SoundManager.instance.PlaySingle(sonidoGanar); }

			botonCorrect.SetActive (true);
			bGanado = true;
		}
		//Llamo despues de 3 segundos
		Invoke ("FinalJuego", 3f);

	}


	private void FinalJuego(){
		//Quitar titulo
		Cuadrotitulo.SetActive (false);

		//Quitar A, B, etc.
		botonWrong.SetActive (false);
		botonCorrect.SetActive (false);

		botonA.SetActive (false);
		botonB.SetActive (false);
		ProbA.SetActive (false);
		ProbB.SetActive (false);

		//Baritas
		Barritas.SetActive (true);
		// A win passes +valorBonus1 to ActualizarBarraDineroCash and records 1 for the current
		// day; a loss passes the negated value and records 0. With valorBonus1 = 20 the bar moves
		// by +20 or −20.
		if (bGanado) {
			Barritas.GetComponent<ControlBarras> ().ActualizarBarraDineroCash (cM.arrayMisiones [cM.misionActiva].valorBonus1);

			cDG.SetVecesJugada(cDG.dia, 1);
		} else {
			Barritas.GetComponent<ControlBarras> ().ActualizarBarraDineroCash (-cM.arrayMisiones [cM.misionActiva].valorBonus1);

			cDG.SetVecesJugada(cDG.dia, 0);
		}

		//Llamo despues de 2 segundos
		Invoke ("MostrarBarrasGuay", 2f);
	}

	private void MostrarBarrasGuay(){

		Barritas.GetComponent<ControlBarras> ().MostrarBarras ();

		//Llamo despues de 1 segundos
		Invoke ("FindeJuego", 1.0f);
	}

	private void FindeJuego(){

		// The mission is stored under the day just played, so this must come before dia is
		// incremented; SetDia then stores the new day.
		cDG.SetMisionJugada (cDG.dia, cM.misionActiva);

		cDG.dia ++;
		cDG.SetDia (cDG.dia);

		// estado is reset to nada before escenaCiudad loads.
		cM.estado = TipoEstado.nada;

		Application.LoadLevel ("escenaCiudad");
	}
}
