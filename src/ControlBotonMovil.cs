/*
 * Restyles a mission button by mission type. ActivarBoton sets this object's Image sprite to one
 * of four sprites assigned in the Inspector. It also tints a separately named Text object with a
 * fixed RGBA colour that matches that type.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlBotonMovil : MonoBehaviour {

	// Use this for initialization
	
	public Sprite spriDinero;		//spriteDinero
	public Sprite spriFamilia;		//spriteFamilia
	public Sprite spriAmigos;		//spriteAmigos
	public Sprite spriEmocional;		//spriteEmocional
	
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
	//funcion para modificar el color de la imagen del botón en escenaMisiones
	
	public void ActivarBoton(TipoMision tipodeMisi, string nombreTextoBoton){
		// GameObject.Find looks up the label by name on every call, so nombreTextoBoton must name
		// an active object that carries a Text component. Any type other than D, F, A or E falls
		// through to default and changes neither the sprite nor the colour.
		switch (tipodeMisi){
		    	case TipoMision.D:
		    		this.gameObject.GetComponent<Image>().sprite = spriDinero;
		    		GameObject.Find(nombreTextoBoton).GetComponent<Text>().color = new Color(0.964f,0.776f,0.137f,1.000f);
		    		break;
		    	case TipoMision.F:
		    		this.gameObject.GetComponent<Image>().sprite = spriFamilia;
		    		GameObject.Find(nombreTextoBoton).GetComponent<Text>().color = new Color(1.000f,0.000f,0.400f,1.000f);
		    		break;
		    	case TipoMision.A:
		    		this.gameObject.GetComponent<Image>().sprite = spriAmigos;
		    		GameObject.Find(nombreTextoBoton).GetComponent<Text>().color = new Color(0.058f,0.588f,1.000f,1.000f);
		    		break;
		    	case TipoMision.E:
		    		this.gameObject.GetComponent<Image>().sprite = spriEmocional;
		    		GameObject.Find(nombreTextoBoton).GetComponent<Text>().color = new Color(0.231f,0.750f,0.364f,1.000f);
		    		break;
		    	default:
		    		break;
		    }
	}
}
