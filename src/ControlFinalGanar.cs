using UnityEngine;


/// <summary>
/// Ending text when every goal is reached (on PanelNormall).
/// Sibling of ControlFinalaEmocional: shows "*ganar1" to "*ganarN"
/// of escenaFinal's language file on TextoIntroNormal.
/// </summary>
public class ControlFinalGanar : MonoBehaviour {

	private ControlIdiomaManager IM;

	public int numfrases;
	private int fraseActual;

	private GameObject gTextoIntro;

	/// <summary>
	/// Resets to the first line on every call. The second SetTexto argument is true only for the
	/// last line; with numfrases 1 the first line is already final.
	/// </summary>
	public void PonerTexto(){
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		fraseActual = 1;
		gTextoIntro = GameObject.Find("TextoIntroNormal");

		if(fraseActual == numfrases){
			gTextoIntro.GetComponent<TextTyperDialogos> ().SetTexto (IM.getText ("*ganar" + fraseActual), true);

		}else{
			gTextoIntro.GetComponent<TextTyperDialogos> ().SetTexto (IM.getText ("*ganar" + fraseActual),false);
		}

	}

	/// <summary>
	/// Advances only while another line exists; later clicks change nothing.
	/// </summary>
	public void NextClickado(){
		if(fraseActual+1<=numfrases){

			fraseActual++;

			if(fraseActual == numfrases){
				gTextoIntro.GetComponent<TextTyperDialogos> ().SetTexto (IM.getText ("*ganar" + fraseActual), true);

			}else{
				gTextoIntro.GetComponent<TextTyperDialogos> ().SetTexto (IM.getText ("*ganar" + fraseActual),false);
			}
		}

	}

}
