using UnityEngine;


/// <summary>
/// Ending text when the family bar is lost (on PanelFamiliaa).
/// Sibling of ControlFinalaEmocional: shows "*perderFamilia1" to "*perderFamiliaN"
/// of escenaFinal's language file on TextoIntroFamilia. The other endings' panels
/// (ControlFinalAmistad, ControlFinalDinero, ControlFinalGanar) only change those two names.
/// </summary>
public class ControlFinalFamilia : MonoBehaviour {

	private ControlIdiomaManager IM;

	public int numfrases;
	private int fraseActual;

	private GameObject gTextoIntro;

	protected virtual string nombreTexto { get { return "TextoIntroFamilia"; } }
	protected virtual string prefijoFrase { get { return "*perderFamilia"; } }

	/// <summary>
	/// Resets to the first line on every call.
	/// </summary>
	public void PonerTexto(){
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		fraseActual = 1;
		gTextoIntro = GameObject.Find(nombreTexto);
		MostrarFrase();
	}

	/// <summary>
	/// Advances only while another line exists; later clicks change nothing.
	/// </summary>
	public void NextClickado(){
		if(fraseActual+1<=numfrases){
			fraseActual++;
			MostrarFrase();
		}
	}

	// The second SetTexto argument is true only for the last line; with numfrases 1 the first
	// line is already final.
	void MostrarFrase(){
		gTextoIntro.GetComponent<TextTyperDialogos> ().SetTexto (IM.getText (prefijoFrase + fraseActual), fraseActual == numfrases);
	}

}
