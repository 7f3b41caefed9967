using UnityEngine;

public class ControlCreadorDeObjetos : MonoBehaviour {
	// Use this for initialization

	public GameObject[] aObjetosALanzar; 

	/// <summary>
	/// Both timers start at zero, so the first object spawns on the first Update after Time.time
	/// passes zero.
	/// </summary>
	float fTiempoAnteriorObjeto;
	float fTiempoAsiguiente;
	
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    //Comprueba que haya tiempo de crear otro objeto, y crea uno random
		if(fTiempoAnteriorObjeto + fTiempoAsiguiente < Time.time){
			// Int Range excludes the maximum, so the index is always valid unless the array is
			// empty.
			int iRandom = Random.Range(0,aObjetosALanzar.Length);
			Instantiate(aObjetosALanzar[iRandom], this.gameObject.transform.position, this.gameObject.transform.rotation);
			
			fTiempoAnteriorObjeto = Time.time;
			// The next gap is 0.8 to 1.0 seconds.
			fTiempoAsiguiente = Random.Range(0.8F,1.0F);
		}
	}
}
