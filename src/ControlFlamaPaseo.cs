/*
 * A trigger pickup: when Player enters, it destroys itself and reports a reached goal to
 * ControlCiudadPaseo.
 */
using UnityEngine;

public class ControlFlamaPaseo : MonoBehaviour 
{


	void Start () 
	{

	}

	void Update () 
	{
	
	}
	
	void OnTriggerEnter(Collider coli)
	{
		if(coli.gameObject.tag == "Player")
		{
			Destroy(this.gameObject);
			GameObject.Find("ciudad_juego").GetComponent<ControlCiudadPaseo>().ObjetivoConseguido();
		}
	}
}
