/*
 * Shows the possible winnings each frame as stake times quota: a stake of 10 at 1.5 shows 15.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlTextGananciaReta : MonoBehaviour {
	
	ControlJuegoReta cJR;
	ControlDineritoApuestas cDA;
	Text tTexto;
	
	void Awake () {
		cJR = GameObject.Find ("objetoJuegoReta").GetComponent<ControlJuegoReta>();
		cDA = GameObject.Find ("DineritoApuestas").GetComponent<ControlDineritoApuestas>();
		tTexto = gameObject.GetComponent<Text>();
	}
	
	void Update () {
		tTexto.text = (cDA.iApuesta * cJR.fCuota).ToString();
	}
}
