/*
 * A mouse click on this object's collider calls ChicoSeleccionado on the ControlMenuInicial
 * attached to Canvas.
 */
using UnityEngine;

public class ControlChicoClick : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
	}

	void OnMouseDown() {
		Debug.Log ("lololo");
		GameObject.Find ("Canvas").GetComponent<ControlMenuInicial>().ChicoSeleccionado();
	}
}
