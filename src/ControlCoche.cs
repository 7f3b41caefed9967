/*
 * Drives the object along aPuntos in a loop. Each frame it faces the current point and moves
 * forward at 10 units per second. Within 0.2 units of that point it moves on to the next one, and
 * after the last point it wraps back to index 0.
 */
using UnityEngine;

public class ControlCoche : MonoBehaviour 
{

	public 	GameObject[]	aPuntos;



	private Rigidbody		rigido;
	private int				iPuntoActual;
	
	private float 	MinDist = 0.2f;
	private float 	MoveSpeed = 10f;
	
	void Start () {
		
		rigido = 		gameObject.GetComponent<Rigidbody>();
		iPuntoActual =	0;
	}
	
	void Update () {
		
		this.gameObject.transform.LookAt(aPuntos[iPuntoActual].transform);
		
		if(Vector3.Distance(transform.position, aPuntos[iPuntoActual].transform.position) >= MinDist) 
		{
			rigido.transform.position += rigido.transform.forward * MoveSpeed*Time.deltaTime;

		}
		else
		{
			iPuntoActual++;
			if(iPuntoActual == aPuntos.Length)iPuntoActual = 0;
		}
	}
}
