using UnityEngine;


/// <summary>
/// Ending text when the friends bar is lost (on PanelAmistadd).
/// Sibling of ControlFinalaEmocional: shows "*perderAmistad1" to "*perderAmistadN"
/// of escenaFinal's language file on TextoIntroAmistad.
/// </summary>
public class ControlFinalAmistad : MonoBehaviour {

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
		gTextoIntro = GameObject.Find("TextoIntroAmistad");

		if(fraseActual == numfrases){
			gTextoIntro.GetComponent<TextTyperDialogos> ().SetTexto (IM.getText ("*perderAmistad" + fraseActual), true);

		}else{
			gTextoIntro.GetComponent<TextTyperDialogos> ().SetTexto (IM.getText ("*perderAmistad" + fraseActual),false);
		}

	}

	/// <summary>
	/// Advances only while another line exists; later clicks change nothing.
	/// </summary>
	public void NextClickado(){
		if(fraseActual+1<=numfrases){

			fraseActual++;

			if(fraseActual == numfrases){
				gTextoIntro.GetComponent<TextTyperDialogos> ().SetTexto (IM.getText ("*perderAmistad" + fraseActual), true);

			}else{
				gTextoIntro.GetComponent<TextTyperDialogos> ().SetTexto (IM.getText ("*perderAmistad" + fraseActual),false);
			}
		}

	}

}
