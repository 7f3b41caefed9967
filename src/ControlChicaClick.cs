/*
 * A mouse click on this object's collider calls ChicaSeleccionado on the ControlMenuInicial
 * attached to Canvas.
 */
using UnityEngine;

public class ControlChicaClick : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
	}

	void OnMouseDown() {
		Debug.Log ("lalala");
		GameObject.Find ("Canvas").GetComponent<ControlMenuInicial>().ChicaSeleccionado();
	}
}
