/*
 * Handles a falling item that reacts to its first collision. If it hits the player sprite, it
 * plays its optional clip and changes the sky game's score by +1 or -1; it then always destroys
 * itself.
 */
using UnityEngine;

public class ControlObjetoCielo : MonoBehaviour {
	// Use this for initialization
	
	public bool bSumar;
	public AudioClip sonidoBien;		
	public AudioClip sonidoMal;		
	
	
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
	void OnCollisionEnter(Collision coli){
		if(coli.gameObject.name == "SpriteChico" || coli.gameObject.name == "SpriteChica"){
			if(bSumar){
				if(sonidoBien){
					SoundManager.instance.PlaySingle(sonidoBien);
				}
				GameObject.Find("ObjetoJuegoCielo").GetComponent<ControlObjetoJuegoCielo>().ActualizarPuntuacion(1);
			}else{
				//descontar
				if(sonidoMal){
					SoundManager.instance.PlaySingle(sonidoMal);
				}
				GameObject.Find("ObjetoJuegoCielo").GetComponent<ControlObjetoJuegoCielo>().ActualizarPuntuacion(-1);
			}
		}
		// Every collision destroys the item, including collisions with objects that are not the
		// player, so one item can never score twice.
		Destroy(gameObject);
	}
}
