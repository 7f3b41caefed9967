/*
 * Animates four UI sliders and their labels toward new values of the money, family, friends and
 * emotional stats held in a shared ControlDatosGlobales object. Each public Actualizar method
 * records a target, applies the change to the shared object, then starts SubirBarras or
 * BajarBarras, which move the matching slider by about a fiftieth of the gap per frame and rewrite
 * its label each time. MostrarBarras instead copies the current shared values onto all sliders and
 * labels at once. Money has two scales: the slider shows fDinero as a fraction, while the label
 * shows the cash amount fDineroCash.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ControlBarras : MonoBehaviour {

	public Slider BarraDinero;
	public Slider BarraFamilia;
	public Slider BarraAmigos;
	public Slider BarraEmocional;
	
	public Text TextoDinero;
	public Text TextoFamilia;
	public Text TextoAmigos;
	public Text TextoEmocional;

	/// <summary>
	/// Cash amounts before and after the latest money change; comparing them with MAXDinero decides
	/// which money branch the coroutines take.
	/// </summary>
	private float fValorInicialDineroCash;
	private float fValorFinalDineroCash;
	/// <summary>
	/// Slider targets, set by the Actualizar methods and capped at 1 there; the coroutines re-read
	/// them at each loop test, so a later call changes where a running animation stops.
	/// </summary>
	private float fValorFinalDinero;
	private float fValorFinalFamilia;
	private float fValorFinalAmistad;
	private float fValorFinalEmocional;

	ControlDatosGlobales cDG;
	
	public AudioClip sonidoSubirBarra;
	public AudioClip sonidoBajarBarra;
	
	// Use this for initialization
	void Awake () {
		// Awake needs an object named DatosGlobales in the scene, and cDG must be set before
		// MostrarBarras runs because it reads from it.
		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		MostrarBarras();
		fValorFinalDinero = BarraDinero.value;
		fValorFinalFamilia = cDG.fFamilia;
		fValorFinalAmistad = cDG.fAmigos;
		fValorFinalEmocional = cDG.fEmocional;
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Animates one bar upward for the stat named in tipo, and only one of the four blocks matches.
	/// Each step is a fiftieth of the distance to the target, so a full rise takes about 50 frames;
	/// for example, family going from 0.40 to 0.60 gives a step of 0.004, and the label counts from
	/// 40 % to 60 %. The .005 fallback keeps the step positive when the gap is zero.
	/// </summary>
	IEnumerator SubirBarras(TipoMision tipo){
	
		if(sonidoSubirBarra)
			SoundManager.instance.PlaySingle (sonidoSubirBarra);
	
		if(tipo == TipoMision.D){

			BarraDinero.GetComponent<Animation>().Play();
			
			// When the start or end cash is at or above MAXDinero, the label counts through the cash
			// amounts and the slider follows them as a share of MAXDinero (full at or above it).
			if(fValorInicialDineroCash >= cDG.MAXDinero ||fValorFinalDineroCash >= cDG.MAXDinero){
				float fdiferenciaDinero = Mathf.Abs (fValorFinalDineroCash - fValorInicialDineroCash);
				float fincremento = fdiferenciaDinero/50;
				if(fincremento <=0) fincremento = .005f;
				// Here f runs over cash amounts, not slider fractions; for example, going from 400
				// to 600 cash steps by 4 per frame for 50 frames.
				for(float f = fValorInicialDineroCash; f<fValorFinalDineroCash; f+=fincremento){
					// Each frame shows the next step, and the last step is the target itself.
					float fCash = Mathf.Min(f+fincremento, fValorFinalDineroCash);
					BarraDinero.value = fCash/cDG.MAXDinero;
					TextoDinero.text = " "+Mathf.RoundToInt(fCash)+"€ \u0008"; //texto barra dinero en base 500
					yield return null;
				}
				
				
				
			}else{
				// Below MAXDinero the animation runs on the slider fraction, and the label turns
				// it back into cash by multiplying by MAXDinero.
				float fdiferenciaDinero = Mathf.Abs(fValorFinalDinero - BarraDinero.value);
				float fincremento = fdiferenciaDinero/50;
				if(fincremento <=0) fincremento = .005f;
				for(float f = BarraDinero.value; f<fValorFinalDinero; f+=fincremento){
					BarraDinero.value = Mathf.Min(f+fincremento, fValorFinalDinero);
					TextoDinero.text = " "+Mathf.RoundToInt(BarraDinero.value*cDG.MAXDinero)+"€ \u0008"; //texto barra dinero en base 500
					yield return null;
				}
				

			}
			

		}
		
		if(tipo == TipoMision.F){
			BarraFamilia.GetComponent<Animation>().Play();
			float fdiferencia = Mathf.Abs (fValorFinalFamilia - BarraFamilia.value);
			float fincremento = fdiferencia/50;
			if(fincremento <=0) fincremento = .005f;
			for(float f = BarraFamilia.value; f<fValorFinalFamilia; f+=fincremento){
				BarraFamilia.value = Mathf.Min(f+fincremento, fValorFinalFamilia);
				TextoFamilia.text = " "+Mathf.RoundToInt(BarraFamilia.value*100)+" % \u0008 ";
				yield return null;
			}
		}

		if(tipo == TipoMision.A){
			BarraAmigos.GetComponent<Animation>().Play();
			float fdiferencia = Mathf.Abs(fValorFinalAmistad - BarraAmigos.value);
			float fincremento = fdiferencia/50;
			if(fincremento <=0) fincremento = .005f;
				
			for(float f = BarraAmigos.value; f<fValorFinalAmistad; f+=fincremento){
				BarraAmigos.value = Mathf.Min(f+fincremento, fValorFinalAmistad);
				TextoAmigos.text = " "+Mathf.RoundToInt(BarraAmigos.value*100)+" % \u0008 ";
				yield return null;
			}
		}

		if(tipo == TipoMision.E){
			BarraEmocional.GetComponent<Animation>().Play();
			float fdiferencia = Mathf.Abs(fValorFinalEmocional - BarraEmocional.value);
			float fincremento = fdiferencia/50;
			if(fincremento <=0) fincremento = .005f;
			for(float f = BarraEmocional.value; f<fValorFinalEmocional; f+=fincremento){
				BarraEmocional.value = Mathf.Min(f+fincremento, fValorFinalEmocional);
				TextoEmocional.text = " "+Mathf.RoundToInt(BarraEmocional.value*100)+" % \u0008 ";
				yield return null;
			}
		}


	}




	/// <summary>
	/// Mirrors SubirBarras for falling values: the loops count down and use Mathf.Max, so the last
	/// step lands exactly on the target. The sound and the bar's Animation play even when the gap
	/// is zero, which happens when an Actualizar method is called with 0.
	/// </summary>
	IEnumerator BajarBarras(TipoMision tipo){
		
		
		if(sonidoBajarBarra)
			SoundManager.instance.PlaySingle (sonidoBajarBarra);
		
		if(tipo == TipoMision.D){

			BarraDinero.GetComponent<Animation>().Play();
			
			if(fValorInicialDineroCash >= cDG.MAXDinero ||fValorFinalDineroCash >= cDG.MAXDinero){

				float fdiferenciaDinero = Mathf.Abs (fValorFinalDineroCash - fValorInicialDineroCash);
				float fincremento = fdiferenciaDinero/50;
				if(fincremento <=0) fincremento = .005f;
				
				// Only the label counts down in this loop; the slider is left alone until the
				// catch-up below.
				for(float f = fValorInicialDineroCash; f>fValorFinalDineroCash; f-=fincremento){
					TextoDinero.text = " "+Mathf.RoundToInt(Mathf.Max(f-fincremento, fValorFinalDineroCash))+"€ \u0008"; //texto barra dinero en base 500
					yield return null;
				}
				//de golpe si hay paso d 1
				if(fValorFinalDineroCash < cDG.MAXDinero){
					// The slider steps by the cash step as a share of MAXDinero.
					for(float f = BarraDinero.value; f>fValorFinalDinero; f-=fincremento/cDG.MAXDinero){
						// This loop has no yield, so all of its steps finish within one frame; the
						// slider moves here only when the final cash is below MAXDinero.
						BarraDinero.value = Mathf.Max(f-fincremento/cDG.MAXDinero, fValorFinalDinero);
					}
				}
				yield return null;
			}else{
	
				float fdiferenciaDinero = Mathf.Abs(fValorFinalDinero - BarraDinero.value);
				float fincremento = fdiferenciaDinero/50;
				if(fincremento <=0) fincremento = .005f;
				for(float f = BarraDinero.value; f>fValorFinalDinero; f-=fincremento){
					BarraDinero.value = Mathf.Max(f-fincremento, fValorFinalDinero);
					TextoDinero.text = " "+Mathf.RoundToInt(BarraDinero.value*cDG.MAXDinero)+"€ \u0008"; //texto barra dinero en base 500
					yield return null;
				}
			}
			
			
		}
		
		if(tipo == TipoMision.F){
			
			BarraFamilia.GetComponent<Animation>().Play();
			float fdiferencia = Mathf.Abs(fValorFinalFamilia - BarraFamilia.value);
			float fincremento = fdiferencia/50;
			if(fincremento <=0) fincremento = .005f;
			for(float f = BarraFamilia.value; f>fValorFinalFamilia; f-=fincremento){
				BarraFamilia.value = Mathf.Max(f-fincremento, fValorFinalFamilia);
				TextoFamilia.text = " "+Mathf.RoundToInt(BarraFamilia.value*100)+" % \u0008 ";
				yield return null;
			}

		}
		
		if(tipo == TipoMision.A){
			
			BarraAmigos.GetComponent<Animation>().Play();
			float fdiferencia = Mathf.Abs(fValorFinalAmistad - BarraAmigos.value);
			float fincremento = fdiferencia/50;
			if(fincremento <=0) fincremento = .005f;
			for(float f = BarraAmigos.value; f>fValorFinalAmistad; f-=fincremento){
				BarraAmigos.value = Mathf.Max(f-fincremento, fValorFinalAmistad);
				TextoAmigos.text = " "+Mathf.RoundToInt(BarraAmigos.value*100)+" % \u0008 ";
				yield return null;
			}
		}
		
		if(tipo == TipoMision.E){
			
			BarraEmocional.GetComponent<Animation>().Play();
			float fdiferencia = Mathf.Abs(fValorFinalEmocional - BarraEmocional.value);
			float fincremento = fdiferencia/50;
			if(fincremento <=0) fincremento = .005f;
			for(float f = BarraEmocional.value; f>fValorFinalEmocional; f-=fincremento){
				BarraEmocional.value = Mathf.Max(f-fincremento, fValorFinalEmocional);
				TextoEmocional.text = " "+Mathf.RoundToInt(BarraEmocional.value*100)+" % \u0008 ";
				yield return null;
			}
		}
		
	}

	/// <summary>
	/// Sets every slider and label from the current shared values without animation. Percent labels
	/// round value*100, so 0.456 shows 46 %.
	/// </summary>
	public void MostrarBarras(){
	//actualiza barras en funcion del valor actual de las variables internas
	  	BarraDinero.value = cDG.fDinero;
			BarraFamilia.value = cDG.fFamilia;
			BarraAmigos.value = cDG.fAmigos;
			BarraEmocional.value = cDG.fEmocional;
			TextoDinero.text =" "+ Mathf.RoundToInt(cDG.fDineroCash)+"€ \u0008";
			TextoFamilia.text = " "+Mathf.RoundToInt(cDG.fFamilia*100)+" % \u0008 ";
			TextoAmigos.text = " "+Mathf.RoundToInt(cDG.fAmigos*100)+" % \u0008 ";	
			TextoEmocional.text = " "+Mathf.RoundToInt(cDG.fEmocional*100)+" % \u0008 ";
	}
	
	//dinero en base 500 (para que cdg sea 500 cash)
	public void ActualizarBarraDineroCash(float incremento){
		// The start cash is captured before SumarDineroCash changes the shared value. The end cash
		// is start plus incremento, worked out here rather than read back.
		fValorInicialDineroCash = cDG.fDineroCash;
		
		fValorFinalDineroCash = cDG.fDineroCash + incremento;
		cDG.SumarDineroCash(incremento);
		// The slider target is read back after the shared update and then capped at 1.
		fValorFinalDinero = cDG.fDinero;
		
		if(fValorFinalDinero>1){
			fValorFinalDinero =1;
		}
		
		TipoMision tipo = TipoMision.D;
		// Positive changes animate up; zero and negative changes go to BajarBarras.
		if(incremento>0){
			StartCoroutine(SubirBarras(tipo));
		}else{
			StartCoroutine(BajarBarras(tipo));
		}
			
	}

	/// <summary>
	/// Works out the target from the old value before the shared update and caps it only at 1.
	/// ActualizarBarraAmistad and ActualizarBarraEmocional follow the same steps for their own
	/// stats.
	/// </summary>
	public void ActualizarBarraFamilia(float incremento){
		fValorFinalFamilia = cDG.fFamilia + incremento;
		cDG.SumarFamilia(incremento);
		if(fValorFinalFamilia > 1){
			fValorFinalFamilia = 1;
		}
		TipoMision tipo = TipoMision.F;
		if(incremento>0){
			StartCoroutine(SubirBarras(tipo));
		}else{
			StartCoroutine(BajarBarras(tipo));
		}
	}

	public void ActualizarBarraAmistad(float incremento){
		fValorFinalAmistad = cDG.fAmigos + incremento;
		cDG.SumarAmigos(incremento);
		
		if(fValorFinalAmistad > 1){
			fValorFinalAmistad = 1;
		}
		
		TipoMision tipo = TipoMision.A;
		if(incremento>0){
			StartCoroutine(SubirBarras(tipo));
		}else{
			StartCoroutine(BajarBarras(tipo));
		}
	}

	public void ActualizarBarraEmocional(float incremento){
		fValorFinalEmocional = cDG.fEmocional + incremento;
		cDG.SumarEmocional(incremento);
		
		if(fValorFinalEmocional > 1){
			fValorFinalEmocional = 1;
		}
		
		TipoMision tipo = TipoMision.E;
		if(incremento>0){
			StartCoroutine(SubirBarras(tipo));
		}else{
			StartCoroutine(BajarBarras(tipo));
		}
		
	}
}
