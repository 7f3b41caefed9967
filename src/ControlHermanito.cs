/*
 * Takes one from the walk clock on every frame that the player is 15 or more units away. When no
 * Player-tagged object exists, it keeps retrying with the PuntoSeguirHermano tag instead.
 */
using UnityEngine;

public class ControlHermanito : MonoBehaviour 
{
	private GameObject gPlayer;
	private GameObject Reloj;
	private float	MaxDist = 15;

	void Start () 
	{
		gPlayer = GameObject.FindGameObjectWithTag("Player");
		Reloj = GameObject.Find("Reloj");
	}

	void Update () 
	{
		if(gPlayer)
		{
			Debug.Log (Vector3.Distance(transform.position, gPlayer.transform.position));
			if(Vector3.Distance(transform.position, gPlayer.transform.position) >= MaxDist) 
			{
				Reloj.GetComponent<ControlRelojPaseo>().iTiempoRestante -=1;
				
				
			}
		}else
		{
			gPlayer = GameObject.FindGameObjectWithTag("PuntoSeguirHermano");
			Reloj = GameObject.Find("Reloj");
		}
	}
}
