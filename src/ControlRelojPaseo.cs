/*
 * Countdown for the city walk that calls ControlCiudadPaseo.TiempoTerminado at 0, on every frame
 * once it is reached.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlRelojPaseo : MonoBehaviour {
	
	public int iTiempoRestante = 100;
	private float fTiempoSegundo;
	
	GameObject TextoReloj;
	
	// Use this for initialization
	void Awake () {
		TextoReloj = GameObject.Find ("TextReloj");
		fTiempoSegundo = 0;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		fTiempoSegundo += Time.deltaTime;
		if (fTiempoSegundo > 1) {
			iTiempoRestante --;
			if (iTiempoRestante < 0) {
				iTiempoRestante = 0;
			}
			fTiempoSegundo = 0;
		}
		
		TextoReloj.GetComponent<Text>().text = iTiempoRestante.ToString ();
		
		// Unlike the other timers, pitch is set on every frame: doubled at 10 or below, and 1
		// above that.
		if (iTiempoRestante <= 10) {
			TextoReloj.GetComponent<Text>().color = new Color (1, 0, 0);
			SoundManager.instance.musicSource.pitch = 2;
		} else {
			SoundManager.instance.musicSource.pitch = 1;
		}
		
		if (iTiempoRestante <= 0) {
			SoundManager.instance.musicSource.pitch = 1;
			GameObject.Find ("ciudad_juego").GetComponent<ControlCiudadPaseo>().TiempoTerminado();
		}
	}
}
