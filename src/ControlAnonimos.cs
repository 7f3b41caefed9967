/*
 * Walks the object around the waypoints in aPuntos as a loop. Each frame it faces the current
 * point and moves forward at a fixed speed. Within 0.8 units of that point it switches to the next
 * one, and after the last point it returns to index 0.
 */
using UnityEngine;

public class ControlAnonimos : MonoBehaviour 
{
	public 	GameObject[]	aPuntos;	
	
	private Animator		animatore;
	private Rigidbody		rigido;
	private int				iPuntoActual;	
	
	private float 	MinDist = 0.8f;
	private float 	MoveSpeed = 1f;
	
	void Start () 
	{
		animatore = 	gameObject.GetComponent<Animator>();
		rigido = 		gameObject.GetComponent<Rigidbody>();
		iPuntoActual =	0;
	}
	
	void Update () 
	{
		this.gameObject.transform.LookAt(aPuntos[iPuntoActual].transform);
		
		if(Vector3.Distance(transform.position, aPuntos[iPuntoActual].transform.position) >= MinDist) 
		{
			rigido.transform.position += rigido.transform.forward * MoveSpeed*Time.deltaTime;
			animatore.SetFloat("Speed", MoveSpeed);
		}
		else
		{
			// Worked case: with 3 points the index goes 0, 1, 2, then back to 0.
			iPuntoActual++;
			if(iPuntoActual == aPuntos.Length)iPuntoActual = 0;
		}
	}
}
