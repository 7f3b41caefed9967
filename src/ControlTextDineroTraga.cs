using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mirrors the slot machine's running balance every frame, as an unformatted number.
/// </summary>
public class ControlTextDineroTraga : MonoBehaviour {
	
	ControlJuegoTraga cJT;
	Text texti;
	
	// Use this for initialization
	void Start () {
		cJT = GameObject.Find ("objetoJuegoTraga").GetComponent<ControlJuegoTraga>();
		texti = gameObject.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		
		texti.text = cJT.fDineroActual.ToString();
		
	}
}
