using UnityEngine;

/// <summary>
/// Guide arrow over the player. It keeps turning toward the current destination, which is set
/// while the arrow may still be hidden.
/// </summary>
public class ControlFlechaGuia : MonoBehaviour {

	private GameObject gDestino;

	void Update () {
		// No destination has been set yet.
		if (gDestino)
		{
			transform.LookAt(gDestino.transform);
		}
	}

	public void SetDestinoFlecha(GameObject destino)
	{
		gDestino = destino;
	}
}
