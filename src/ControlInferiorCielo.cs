using UnityEngine;

public class ControlInferiorCielo : MonoBehaviour {
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
	/// <summary>
	/// Destroys anything that hits this collider, so missed objects leave the scene.
	/// </summary>
	void OnCollisionEnter(Collision coli){
		Destroy(coli.gameObject);
	}
}
