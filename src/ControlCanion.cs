/*
 * Every fireRate seconds, spawns a copy of Roca at this object's position and facing, pushes it
 * forward with an impulse and destroys it 20 seconds later.
 */
using UnityEngine;

public class ControlCanion : MonoBehaviour 
{
	public GameObject Roca;
	private	float	siguienteDisparo;
	public 	float	fireRate = 1.5f;
	public 	float	fVelocidadBala=	40000;
	
	void Start () 
	{
		
	}
	
	void Update () 
	{
		if(Time.time > siguienteDisparo)
		{
			// Reset the time
			siguienteDisparo = Time.time + fireRate;
			GameObject clone;
			clone = Instantiate(Roca, transform.position, transform.rotation) as GameObject;
			
			//Sacamos el rigidbody
			clone.GetComponent<Rigidbody>().AddForce(transform.forward*fVelocidadBala,ForceMode.Impulse);
			Destroy(clone,20);
		}	
	}
}
