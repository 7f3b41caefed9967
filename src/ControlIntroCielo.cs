using UnityEngine;

public class ControlIntroCielo : MonoBehaviour {

	ControlIdiomaManager IM;
	public int numfrases;
	private int fraseActual;
	
	private GameObject gTextoIntro;
	
	// Use this for initialization
	void Start () {
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		IM.loadLanguageFile(Application.loadedLevelName);
		
		// Phrases are numbered from 1, matching text keys *frase1 to *fraseN for this scene.
		fraseActual = 1;
		gTextoIntro = GameObject.Find("TextoIntro");
		
		//creamos un dialogo nuevo
		//creamos el texto que queremos mostrar
		//llamamos a la funcion de esta escena que muestra el texto
		if(fraseActual == numfrases){
			// The true flag marks the last phrase; with numfrases at 1 the first phrase is already
			// the last.
			gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+ fraseActual.ToString()), true);
		}else{
			gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual.ToString()), false);
		}
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
	
	public void NextClickado(){
		// Clicks after the last phrase do nothing, since fraseActual never passes numfrases.
		if(fraseActual + 1 <= numfrases){
			fraseActual++;
			switch (fraseActual) {
				case 3:
  					break;
  				case 4:
  					break;
  				case 5:
  					break;
  				default:
  					break;
			}
			
			
			//terminado de animar creamos siguiente dialogo (comprobar que no estemos al final)
			if(fraseActual == numfrases){
				gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+ fraseActual.ToString()), true);
			}else{
				gTextoIntro.GetComponent<TextTyperDialogos>().SetTexto(IM.getText("*frase"+fraseActual.ToString()), false);
			}
		}
	}
	
}
