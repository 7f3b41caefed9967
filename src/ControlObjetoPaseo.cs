using UnityEngine;

public class ControlObjetoPaseo : MonoBehaviour {


	public TipoMision tipoDePaseo;
	public int iNumObjetivosConseguidos;

	public bool bInicio;
	// Use this for initialization
	void Awake () {
		// Kept across scene loads so that the goal count and bInicio carry over between scenes.
		DontDestroyOnLoad (this);

		iNumObjetivosConseguidos = 0;

		bInicio = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
