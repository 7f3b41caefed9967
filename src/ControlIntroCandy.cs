using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Single-panel variant of ControlIntro. It has no sections, so numfrases is fixed.
/// </summary>
public class ControlIntroCandy : MonoBehaviour {
	private ControlIdiomaManager IM;
	public int numfrases;
	private int fraseActual;
	private GameObject gTextoIntro;

	// Use this for initialization
	void Start () {
		IM=GameObject.Find("IdiomaManager").GetComponent <ControlIdiomaManager>();
		IM.loadLanguageFile(Application.loadedLevelName);
		Inicializar ();
	}

	/// <summary>
	/// This is public and resets to the first line, so calling it again restarts the intro.
	/// </summary>
	public void Inicializar()
	{
		//INICIAMOS EL NÚMERO DE FRASES DE LA PRIMERA INTRO
		fraseActual=1;
		//COGEMOS LOS PANELES
		gTextoIntro=GameObject.Find("TextoIntro");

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
	void Update () {
	
	}
	
	public void NextClickado()
	{
		// With numfrases at 0 or 1, Next never advances.
		if(fraseActual+1<=numfrases)
		{
			
			fraseActual++;
			switch(fraseActual)
			{
			case 3:
				break;
			case 4:
				break;
			case 5:
				break;
			default:
				break;
			}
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
}
