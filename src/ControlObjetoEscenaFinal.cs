/*
 * Runs the end-of-game scene on a fixed timeline. Start picks one ending from the shared stats and
 * shows the matching picture; four seconds later DisfrutarImagen shows the stat bars, and four
 * seconds after that TerminarBarritas swaps them for the ending's text panel. The final button
 * opens a suggestion form two seconds later. Submitting the form stores the text in the shared
 * data and loads escenaLogos two seconds after that. Endings are checked in a fixed order:
 * emotional below 0.5, then family, then friends, then cash below MAXDinero, and otherwise the win
 * ending.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlObjetoEscenaFinal : MonoBehaviour {


	ControlDatosGlobales cDG;
	private ControlIdiomaManager IM;

	private GameObject Barritas;

	private GameObject CanvasTextos;
	
	private GameObject CanvasSugerencia;
	
	private GameObject TextSugerencia;
	private GameObject TextInputSugerencia;
	
	public AudioClip sonidoBotones;
	public AudioClip cancionFondo;
	
	private GameObject pEmo,pFamily,pAmi,pDin,pNormal;
	
	// Use this for initialization
	void Start () {
		Resources.UnloadUnusedAssets();
		
		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		// Loads the language file for this scene before any getText call below.
		IM.loadLanguageFile(Application.loadedLevelName);
		
		CanvasTextos = GameObject.Find("CanvasTextos");
		
		// Each panel is found before it is deactivated, because GameObject.Find only returns
		// active objects; once hidden, the panels can be reached only through these fields.
		pEmo = GameObject.Find ("PanelEmocionall");
		pEmo.SetActive(false);
		pFamily = GameObject.Find ("PanelFamiliaa");
		pFamily.SetActive(false);
		pAmi = GameObject.Find ("PanelAmistadd");
		pAmi.SetActive(false);
		pDin = GameObject.Find ("PanelDineroo");
		pDin.SetActive(false);
		pNormal = GameObject.Find ("PanelNormall");
		pNormal.SetActive(false);
		
		CanvasTextos.SetActive(false);

		
		CanvasSugerencia = GameObject.Find("CanvasSugerencia");
		
		TextInputSugerencia = GameObject.Find ("TextInputSugerencia");
		// The input placeholder gets its localized prompt. TextSugerencia is kept so that
		// SugerenciaEscrita can read the typed text later.
		TextInputSugerencia.GetComponent<Text>().text = IM.getText("*introduceSugerencia");
		
		TextSugerencia = GameObject.Find ("TextSugerencia");


		
		CanvasSugerencia.SetActive(false);
		
		// bChico picks which picture of each pair is used. Every branch sets all ten pictures and
		// turns on exactly one, so all of them must still be active here, because Find is called
		// on each one. The first failing stat decides: emotional at 0.4 with family at 0.3 shows
		// the emotional picture.
		if(cDG.bChico){
		
			if(cDG.fEmocional < .5f ){
				Debug.Log ("Perder Emocional");
				GameObject.Find("ImageBienChico").SetActive(false);
				GameObject.Find("ImageBienChica").SetActive(false);
				
				GameObject.Find("ImageMalDineroChico").SetActive(false);
				GameObject.Find("ImageMalDineroChica").SetActive(false);
					
				GameObject.Find("ImageMalFamiliaChico").SetActive(false);
				GameObject.Find("ImageMalFamiliaChica").SetActive(false);
					
				GameObject.Find("ImageMalAmistadChico").SetActive(false);
				GameObject.Find("ImageMalAmistadChica").SetActive(false);
					
				GameObject.Find("ImageMalEmocionalChico").SetActive(true);
				GameObject.Find("ImageMalEmocionalChica").SetActive(false);
				
			}else if(cDG.fFamilia < .5f ){
				Debug.Log ("Perder Familia");
				GameObject.Find("ImageBienChico").SetActive(false);
				GameObject.Find("ImageBienChica").SetActive(false);
				
				GameObject.Find("ImageMalDineroChico").SetActive(false);
				GameObject.Find("ImageMalDineroChica").SetActive(false);
					
				GameObject.Find("ImageMalFamiliaChico").SetActive(true);
				GameObject.Find("ImageMalFamiliaChica").SetActive(false);
					
				GameObject.Find("ImageMalAmistadChico").SetActive(false);
				GameObject.Find("ImageMalAmistadChica").SetActive(false);
					
				GameObject.Find("ImageMalEmocionalChico").SetActive(false);
				GameObject.Find("ImageMalEmocionalChica").SetActive(false);
				
			}else if(cDG.fAmigos < .5f ){
				Debug.Log ("Perder Amigos");
				GameObject.Find("ImageBienChico").SetActive(false);
				GameObject.Find("ImageBienChica").SetActive(false);
				
				GameObject.Find("ImageMalDineroChico").SetActive(false);
				GameObject.Find("ImageMalDineroChica").SetActive(false);
					
				GameObject.Find("ImageMalFamiliaChico").SetActive(false);
				GameObject.Find("ImageMalFamiliaChica").SetActive(false);
					
				GameObject.Find("ImageMalAmistadChico").SetActive(true);
				GameObject.Find("ImageMalAmistadChica").SetActive(false);
					
				GameObject.Find("ImageMalEmocionalChico").SetActive(false);
				GameObject.Find("ImageMalEmocionalChica").SetActive(false);
				
				
			}else if(cDG.fDineroCash < cDG.MAXDinero){
				Debug.Log ("Perder Dinero");
				GameObject.Find("ImageBienChico").SetActive(false);
				GameObject.Find("ImageBienChica").SetActive(false);
				
				GameObject.Find("ImageMalDineroChico").SetActive(true);
				GameObject.Find("ImageMalDineroChica").SetActive(false);
					
				GameObject.Find("ImageMalFamiliaChico").SetActive(false);
				GameObject.Find("ImageMalFamiliaChica").SetActive(false);
					
				GameObject.Find("ImageMalAmistadChico").SetActive(false);
				GameObject.Find("ImageMalAmistadChica").SetActive(false);
					
				GameObject.Find("ImageMalEmocionalChico").SetActive(false);
				GameObject.Find("ImageMalEmocionalChica").SetActive(false);
			}else if(cDG.fDineroCash >= cDG.MAXDinero &&
				cDG.fFamilia >= .5f &&
				cDG.fAmigos >= .5f &&
				cDG.fEmocional >= .5f){
					Debug.Log("ganar");
					GameObject.Find("ImageBienChico").SetActive(true);
					GameObject.Find("ImageBienChica").SetActive(false);
					
					GameObject.Find("ImageMalDineroChico").SetActive(false);
					GameObject.Find("ImageMalDineroChica").SetActive(false);
						
					GameObject.Find("ImageMalFamiliaChico").SetActive(false);
					GameObject.Find("ImageMalFamiliaChica").SetActive(false);
						
					GameObject.Find("ImageMalAmistadChico").SetActive(false);
					GameObject.Find("ImageMalAmistadChica").SetActive(false);
						
					GameObject.Find("ImageMalEmocionalChico").SetActive(false);
					GameObject.Find("ImageMalEmocionalChica").SetActive(false);
			}
		
		}else{
			if(cDG.fEmocional < .5f ){
				GameObject.Find("ImageBienChico").SetActive(false);
				GameObject.Find("ImageBienChica").SetActive(false);
				
				GameObject.Find("ImageMalDineroChico").SetActive(false);
				GameObject.Find("ImageMalDineroChica").SetActive(false);
					
				GameObject.Find("ImageMalFamiliaChico").SetActive(false);
				GameObject.Find("ImageMalFamiliaChica").SetActive(false);
					
				GameObject.Find("ImageMalAmistadChico").SetActive(false);
				GameObject.Find("ImageMalAmistadChica").SetActive(false);
					
				GameObject.Find("ImageMalEmocionalChico").SetActive(false);
				GameObject.Find("ImageMalEmocionalChica").SetActive(true);
				
			}else if(cDG.fFamilia < .5f ){
				GameObject.Find("ImageBienChico").SetActive(false);
				GameObject.Find("ImageBienChica").SetActive(false);
				
				GameObject.Find("ImageMalDineroChico").SetActive(false);
				GameObject.Find("ImageMalDineroChica").SetActive(false);
					
				GameObject.Find("ImageMalFamiliaChico").SetActive(false);
				GameObject.Find("ImageMalFamiliaChica").SetActive(true);
					
				GameObject.Find("ImageMalAmistadChico").SetActive(false);
				GameObject.Find("ImageMalAmistadChica").SetActive(false);
					
				GameObject.Find("ImageMalEmocionalChico").SetActive(false);
				GameObject.Find("ImageMalEmocionalChica").SetActive(false);
				
			}else if(cDG.fAmigos < .5f ){
				GameObject.Find("ImageBienChico").SetActive(false);
				GameObject.Find("ImageBienChica").SetActive(false);
				
				GameObject.Find("ImageMalDineroChico").SetActive(false);
				GameObject.Find("ImageMalDineroChica").SetActive(false);
					
				GameObject.Find("ImageMalFamiliaChico").SetActive(false);
				GameObject.Find("ImageMalFamiliaChica").SetActive(false);
					
				GameObject.Find("ImageMalAmistadChico").SetActive(false);
				GameObject.Find("ImageMalAmistadChica").SetActive(true);
					
				GameObject.Find("ImageMalEmocionalChico").SetActive(false);
				GameObject.Find("ImageMalEmocionalChica").SetActive(false);
				
				
			}else if(cDG.fDineroCash < cDG.MAXDinero){
				GameObject.Find("ImageBienChico").SetActive(false);
				GameObject.Find("ImageBienChica").SetActive(false);
				
				GameObject.Find("ImageMalDineroChico").SetActive(false);
				GameObject.Find("ImageMalDineroChica").SetActive(true);
					
				GameObject.Find("ImageMalFamiliaChico").SetActive(false);
				GameObject.Find("ImageMalFamiliaChica").SetActive(false);
					
				GameObject.Find("ImageMalAmistadChico").SetActive(false);
				GameObject.Find("ImageMalAmistadChica").SetActive(false);
					
				GameObject.Find("ImageMalEmocionalChico").SetActive(false);
				GameObject.Find("ImageMalEmocionalChica").SetActive(false);
			}else if(cDG.fDineroCash >= cDG.MAXDinero &&
				cDG.fFamilia >= .5f &&
				cDG.fAmigos >= .5f &&
				cDG.fEmocional >= .5f){
				
					GameObject.Find("ImageBienChico").SetActive(false);
					GameObject.Find("ImageBienChica").SetActive(true);
				
					GameObject.Find("ImageMalDineroChico").SetActive(false);
					GameObject.Find("ImageMalDineroChica").SetActive(false);
						
					GameObject.Find("ImageMalFamiliaChico").SetActive(false);
					GameObject.Find("ImageMalFamiliaChica").SetActive(false);
						
					GameObject.Find("ImageMalAmistadChico").SetActive(false);
					GameObject.Find("ImageMalAmistadChica").SetActive(false);
						
					GameObject.Find("ImageMalEmocionalChico").SetActive(false);
					GameObject.Find("ImageMalEmocionalChica").SetActive(false);
			}
	
		}
		
		// The bars object is found while it is active, then hidden until DisfrutarImagen shows it.
		Barritas = GameObject.Find("BarritasSumar");
		Barritas.SetActive(false);
		
		if(cancionFondo)
			SoundManager.instance.PlayMusic (cancionFondo);
		
		// Invoke calls methods by name, so renaming DisfrutarImagen or TerminarBarritas means
		// updating these strings too.
		Invoke("DisfrutarImagen",4f);
	}
	
	void DisfrutarImagen(){
		Barritas.SetActive(true);

		// MostrarBarras runs after activation, so the bars show the final stats at once without
		// animation.
		Barritas.GetComponent<ControlBarras>().MostrarBarras();
		
		Invoke("TerminarBarritas",4f);
	}
	void TerminarBarritas(){
		Barritas.SetActive(false);
		CanvasTextos.SetActive(true);
		
		
		// Uses the same priority order as Start, so the text panel matches the picture shown; each
		// panel's PonerTexto starts its own phrase sequence.
		if(cDG.fEmocional < .5f ){
			pEmo.SetActive(true);
			pEmo.GetComponent<ControlFinalaEmocional>().PonerTexto();
			
		}else if(cDG.fFamilia < .5f ){
			pFamily.SetActive(true);
			pFamily.GetComponent<ControlFinalFamilia>().PonerTexto();
			
		}else if(cDG.fAmigos < .5f ){
			pAmi.SetActive(true);
			pAmi.GetComponent<ControlFinalAmistad>().PonerTexto();
			
		}else if(cDG.fDineroCash < cDG.MAXDinero){
			pDin.SetActive(true);
			pDin.GetComponent<ControlFinalDinero>().PonerTexto();
			
		}else if(cDG.fDineroCash >= cDG.MAXDinero &&
			cDG.fFamilia >= .5f &&
			cDG.fAmigos >= .5f &&
			cDG.fEmocional >= .5f){
				Debug.Log("ganar!!");
			pNormal.SetActive(true);
			pNormal.GetComponent<ControlFinalGanar>().PonerTexto();
		}
	}
	
	/// <summary>
	/// The button sound plays at once, and the suggestion form appears two seconds later.
	/// </summary>
	public void PulsarBotonFinal(){
		
		if(sonidoBotones)
			SoundManager.instance.PlaySingle (sonidoBotones);
		
		Invoke ("CargarSugerencia",2f);
	
	}

	void CargarSugerencia(){
		CanvasTextos.SetActive(false);
		CanvasSugerencia.SetActive(true);
	}

	public void SugerenciaEscrita(){
	
		// The typed text is passed to the shared data before the two-second delay and the scene
		// load.
		cDG.SetSugerencia(TextSugerencia.GetComponent<Text>().text);
		
		Invoke ("CargarEscenaFinal",2f);
	
	}
	
	void CargarEscenaFinal(){
		Application.LoadLevel("escenaLogos");
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
