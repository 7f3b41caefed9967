/*
 * Each press sets the Animator's "rascar" flag, disables the Button and adds one to the press
 * count kept on ControlJuegoRasca; resetearRasca undoes the flag and Button.
 */
using UnityEngine;
using UnityEngine.UI;
public class ControlBotonRasca : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void rascaPulsado()
	{
		gameObject.GetComponent<Animator>().SetBool("rascar",true);
		gameObject.GetComponent<Button>().enabled=false;
		ControlJuegoRasca control= GameObject.Find("objetoJuegoRasca").GetComponent<ControlJuegoRasca>();
		control.iNumpulsados++;
		if(control.iNumpulsados==4)
		{//COMPROBAR GANACIÓN
			control.Invoke("TodoRascado",2);
		}
	}

	public void resetearRasca()
	{
		gameObject.GetComponent<Animator>().SetBool("rascar",false);
		gameObject.GetComponent<Button>().enabled=true;
	}
}
