/*
 * Turns this character toward the Player-tagged object and walks it forward until within MinDist
 * of PuntoSeguirHermano, setting the Animator's Speed parameter to match.
 */
using UnityEngine;

public class ControlSecundarioPerseguidor : MonoBehaviour {

	GameObject gPlayer;
	GameObject gPunto;
	Animator animatore ;
	Rigidbody rigido;
	float MinDist = 3.0f;
	float MoveSpeed = 10;
	
	void Start ()  {
		gPlayer = GameObject.FindGameObjectWithTag ("Player");
		gPunto = GameObject.Find ("PuntoSeguirHermano");
		animatore = gameObject.GetComponent<Animator>();
		rigido = gameObject.GetComponent<Rigidbody>();
	}

	void Update () {
		if (gPlayer) {
			gameObject.transform.LookAt(gPlayer.transform);
			if (Vector3.Distance(transform.position, gPunto.transform.position) >= MinDist) {
				// Scaled by deltaTime, so at 60 fps each frame moves 10/60, about 0.17 units.
				rigido.transform.position += rigido.transform.forward * MoveSpeed * Time.deltaTime;
				animatore.SetFloat ("Speed", MoveSpeed);
			} else {
				animatore.SetFloat ("Speed", 0);
			}
		} else {
			// With no target yet, the search repeats every frame using the PuntoSeguirHermano tag.
			gPlayer = GameObject.FindGameObjectWithTag ("PuntoSeguirHermano");
			animatore = gameObject.GetComponent<Animator>();
		}
	}


}
