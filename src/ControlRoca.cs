/*
 * On hitting the Player, plays sonidoRoca if one is assigned and takes five from the walk clock's
 * remaining time.
 */
using UnityEngine;

public class ControlRoca : MonoBehaviour 
{
	public AudioClip	sonidoRoca;

	void Start () 
	{

	}

	void Update () 
	{

	}

	void OnCollisionEnter(Collision coli)
	{
		if(coli.gameObject.tag == "Player")
		{
			//ponermos un sonidito cuando lo golpee
			if (sonidoRoca)
			{
				SoundManager.instance.PlaySingle(sonidoRoca);
			}
			GameObject.Find("Reloj").GetComponent<ControlRelojPaseo>().iTiempoRestante -=5;
		}
	}
}
