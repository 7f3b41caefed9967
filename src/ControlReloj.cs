/*
 * Counts a timer down once per second in TextReloj, turns it red and doubles the music pitch at
 * 10, and at 0 restores the pitch and tells the candy game that time is up.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlReloj : MonoBehaviour {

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
			// Resetting to 0 drops any time past one second, so each tick takes slightly longer
			// than a second.
			fTiempoSegundo = 0;
		}
		
		TextoReloj.GetComponent<Text>().text = iTiempoRestante.ToString ();
		
		if (iTiempoRestante == 10) {
			TextoReloj.GetComponent<Text>().color = new Color (1, 0, 0);
			SoundManager.instance.musicSource.pitch = 2f;
		}
		
		// The value stays clamped at 0, so TiempoTerminado is called again on every later frame.
		if (iTiempoRestante <= 0) {
			SoundManager.instance.musicSource.pitch = 1f;
			GameObject.Find ("objetoJuegoCandy").GetComponent<ControlJuegoCandy>().TiempoTerminado();
		}
	}
}
