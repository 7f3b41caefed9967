/*
 * Runs an intro made of five panels, starting with PanelNormal and ending with PanelEmocional,
 * showing numbered phrases whose localized text is typed into the current panel's text object.
 * Start loads the language file named after the current scene, begins at phrase 1 and hides the
 * other four panels. NextClickado moves through the phrases of the current panel. Each Ok handler
 * hides the current panel, shows the next one, adds that panel's phrase count to numfrases and
 * keeps counting from the next phrase number, so phrase keys run on across all panels. The last
 * handler loads escenaCiudad.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlIntro : MonoBehaviour
{
	private ControlIdiomaManager IM;
	/// <summary>
	/// Last phrase number reachable so far, not the count of one panel. Example: 3 here and
	/// numfrasesDinero 2 give phrases 1 to 3, then after OkNormalClickado phrases 4 to 5.
	/// </summary>
	public int numfrases;
	public int numfrasesDinero;
	public int numfrasesFamilia;
	public int numfrasesAmigos;
	public int numfrasesEmocional;
	/// <summary>
	/// Phrase now on screen; its text is looked up with the key "*frase" followed by this number.
	/// </summary>
	private int fraseActual;
	private GameObject gTextoIntro;
	private GameObject gPanelNormal;
	private GameObject gPanelDinero;
	private GameObject gPanelFamilia;
	private GameObject gPanelAmigos;
	private GameObject gPanelEmocional;
	public AudioClip sonidoBotones;
	// Use this for initialization
	void Start ()
	{
		//COGEMOS EL IDIOMA QUE TOQUE
		Resources.UnloadUnusedAssets();
		IM=GameObject.Find("IdiomaManager").GetComponent <ControlIdiomaManager>();
		IM.loadLanguageFile(Application.loadedLevelName);
		//INICIAMOS EL NÚMERO DE FRASES DE LA PRIMERA INTRO
		fraseActual=1;
		//COGEMOS LOS PANELES
		gTextoIntro=GameObject.Find("TextoIntroNormal");
		gPanelNormal=GameObject.Find("PanelNormal");
		gPanelDinero=GameObject.Find("PanelDinero");
		gPanelFamilia=GameObject.Find("PanelFamilia");
		gPanelAmigos=GameObject.Find("PanelAmigos");
		gPanelEmocional=GameObject.Find("PanelEmocional");

		// The panels are all looked up before these lines hide them, because GameObject.Find does
		// not return inactive objects.
		gPanelDinero.SetActive(false);
		gPanelFamilia.SetActive(false);
		gPanelAmigos.SetActive(false);
		gPanelEmocional.SetActive(false);


		// If the first panel has only one phrase, that phrase is already its last and is sent with
		// true.
		if(fraseActual==numfrases)
		{
			//INTRO ACABADA SOMOS FELICES 
			gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),true);
		}
		else
		{
			//INTRO NORMAL
			gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void NextClickado()
	{
		Debug.Log ("sonando NEXT");
		if(sonidoBotones)
		{
			Debug.Log ("sonando NEXT porque hay sonido");
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		// Once numfrases is reached, further clicks do nothing; the phrase that reaches it is sent
		// with true instead of false.
		if(fraseActual+1<=numfrases)
		{

			fraseActual++;
			if(fraseActual==numfrases)
			{
				//INTRO ACABADA SOMOS FELICES 
				gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),true);
			}
			else
			{
				//INTRO NORMAL
				gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),false);
			}
		}
	}

	public void OkNormalClickado()
	{
		if(sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}

		gPanelNormal.SetActive(false);
		// The panel is made active before the Find on the next line, since Find skips inactive
		// objects.
		gPanelDinero.SetActive(true);
		gTextoIntro=GameObject.Find("TextoIntroDinero");
		// Numbering goes on from the previous panel's last phrase instead of starting again at 1.
		fraseActual++;
		numfrases=numfrases+numfrasesDinero;

		GameObject.Find ("TextoIntroNormal").SetActive (false);
		GameObject.Find ("BotonOKNormal").SetActive (false);

		gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),false);

		//AnimamosLaBarraDinero
		GameObject.Find ("BarraDinero").GetComponent<ControlAnimBarrasIntro> ().AnimarBarraIntro (true);
	}

	public void OkDineroClickado()
	{
		if(sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}

		gPanelDinero.SetActive(false);
		gPanelFamilia.SetActive(true);
		gTextoIntro=GameObject.Find("TextoIntroFamilia");
		fraseActual++;
		numfrases=numfrases+numfrasesFamilia;

		GameObject.Find ("TextoIntroDinero").SetActive (false);
		GameObject.Find ("BotonOKDinero").SetActive (false);
		
		gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),false);

		//AnimarBarraFamilia
		GameObject.Find ("BarraDinero").GetComponent<ControlAnimBarrasIntro> ().AnimarBarraIntro (false);
		// Together with the line above, this leaves only the bar of the newly shown section
		// animated.
		GameObject.Find ("BarraFamilia").GetComponent<ControlAnimBarrasIntro> ().AnimarBarraIntro (true);
	}

	public void OkFamiliaClickado()
	{
		if(sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		
		gPanelFamilia.SetActive(false);
		gPanelAmigos.SetActive(true);
		gTextoIntro=GameObject.Find("TextoIntroAmigos");
		fraseActual++;
		numfrases=numfrases+numfrasesAmigos;

		GameObject.Find ("TextoIntroFamilia").SetActive (false);
		GameObject.Find ("BotonOKFamilia").SetActive (false);
		
		gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),false);

		//AnimarBarraAmigos
		GameObject.Find ("BarraFamilia").GetComponent<ControlAnimBarrasIntro> ().AnimarBarraIntro (false);
		GameObject.Find ("BarraAmigos").GetComponent<ControlAnimBarrasIntro> ().AnimarBarraIntro (true);
	}

	public void OkAmigosClickado()
	{
		if(sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}
		
		gPanelAmigos.SetActive(false);
		gPanelEmocional.SetActive(true);
		gTextoIntro=GameObject.Find("TextoIntroEmocional");
		fraseActual++;
		numfrases=numfrases+numfrasesEmocional;
		
		GameObject.Find ("TextoIntroAmigos").SetActive (false);
		GameObject.Find ("BotonOKAmigos").SetActive (false);
		
		gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual),false);

		//AnimarBarraEmocional
		GameObject.Find ("BarraAmigos").GetComponent<ControlAnimBarrasIntro> ().AnimarBarraIntro (false);
		GameObject.Find ("BarraEmocional").GetComponent<ControlAnimBarrasIntro> ().AnimarBarraIntro (true);
	}

	public void OkEmocionalClickado()
	{
		if(sonidoBotones)
		{
			SoundManager.instance.PlaySingle(sonidoBotones);
		}

		// The last handler in the chain leaves the scene instead of opening another panel.
		Application.LoadLevel("escenaCiudad");
	}
}
