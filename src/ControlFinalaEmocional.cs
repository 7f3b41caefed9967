/*
 * Shows a numbered run of localized phrases, keyed "*perder1" up to "*perder" plus numfrases,
 * through the TextTyperDialogos on the object named TextoIntroEmocional. PonerTexto must run
 * first, since it looks up the language manager and the text object and shows phrase 1. Each
 * NextClickado then shows the next phrase until numfrases is reached. The second SetTexto argument
 * is true only for the last phrase, so with numfrases 1 the first call already passes true.
 */
using UnityEngine;


public class ControlFinalaEmocional : MonoBehaviour {

	private ControlIdiomaManager IM;

	public int numfrases;
	private int fraseActual;

	private GameObject gTextoIntro;

	public void PonerTexto(){
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		fraseActual = 1;
		gTextoIntro = GameObject.Find("TextoIntroEmocional");
		
		if(fraseActual == numfrases){
			gTextoIntro.GetComponent<TextTyperDialogos> ().SetTexto (IM.getText ("*perder" + fraseActual), true);

		}else{
			gTextoIntro.GetComponent<TextTyperDialogos> ().SetTexto (IM.getText ("*perder" + fraseActual),false);
		}
		
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void NextClickado(){
		if(fraseActual+1<=numfrases){
			
			fraseActual++;
			switch(fraseActual){
			
			case 3:
			
				break;
				
			case 4:
					
				break;
			
			case 5:

				break;
			
			default: break;
			}
			
			if(fraseActual == numfrases){
				gTextoIntro.GetComponent<TextTyperDialogos> ().SetTexto (IM.getText ("*perder" + fraseActual), true);
	
			}else{
				gTextoIntro.GetComponent<TextTyperDialogos> ().SetTexto (IM.getText ("*perder" + fraseActual),false);
			}
		}
	
	}
	
}
