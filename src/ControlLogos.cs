/*
 * Shows three logo objects in turn, two seconds each, then loads escenaPortada; each step
 * schedules the next with Invoke.
 */
using UnityEngine;

public class ControlLogos : MonoBehaviour {

	GameObject LogoGV;
	GameObject LogoIxsalia;
	GameObject LogoRenvavo;

	void Start () {
		LogoGV=GameObject.Find("LogoGV");
		LogoIxsalia=GameObject.Find("LogoIxsalia");
		LogoRenvavo=GameObject.Find("LogoRenvavo");

		LogoGV.SetActive(true);
		LogoIxsalia.SetActive(false);
		LogoRenvavo.SetActive(false);

		// Invoke finds the method by its name string, so renaming a step method breaks the chain.
		Invoke("PonerLogoIxsalia", 2.0f);
	}

	private void PonerLogoIxsalia(){
		LogoGV.SetActive(false);
		LogoIxsalia.SetActive(true);
		Invoke("PonerLogoRenvavo", 2.0f);
	}

	private void PonerLogoRenvavo(){
		LogoIxsalia.SetActive(false);
		LogoRenvavo.SetActive(true);
		Invoke("CargarPortada", 2.0f);
	}

	private void CargarPortada(){
		Application.LoadLevel("escenaPortada");
	}

}
