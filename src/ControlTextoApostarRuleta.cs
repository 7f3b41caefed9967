/*
 * Rebuilds the bet label every frame from the colour chosen in ControlJuegoRuleta and the current
 * stake. It joins the localised texts with no spaces and adds a euro sign.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlTextoApostarRuleta : MonoBehaviour {

	ControlJuegoRuleta cJR;
	ControlDineritoApuestas cDA;
	Text tTexto;
	ControlIdiomaManager IM;
	
	void Start () {
		cJR = GameObject.Find ("objetoJuegoRuleta").GetComponent<ControlJuegoRuleta>();
		cDA = GameObject.Find ("DineritoApuestas").GetComponent<ControlDineritoApuestas>();
		IM = GameObject.Find("IdiomaManager").GetComponent<ControlIdiomaManager>();
		tTexto = gameObject.GetComponent<Text>();
	}
	
	void Update () {
		
		if (cJR.bRojo) {
			tTexto.text = IM.getText("*apostar")+IM.getText("*rojo")+cDA.iApuesta+"€";
		}else {
			tTexto.text =IM.getText("*apostar")+IM.getText("*negro")+cDA.iApuesta+"€";
		}
	}
}
