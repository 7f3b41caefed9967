using UnityEngine;

/// <summary>
/// On a walk character (a friend, a pizza client or the pizza man), enabled by ControlCiudadPaseo
/// when it is placed at a destination. The flame ("particulillas") stands on the same point and
/// reports the goal too, so only the first of the two may report:
/// - if the flame reports first, ObjetivoConseguido hides this character, which then gets no
///   trigger;
/// - if the player reaches this character first, it removes the flame and reports itself.
/// </summary>
public class ControlSecundariosCiudadPaseo : MonoBehaviour {

	/// <summary>
	/// Unity sends trigger messages to disabled scripts too; only an enabled one (placed by the
	/// walk) counts. ObjetivoConseguido then hides it, so no second trigger comes.
	/// </summary>
	void OnTriggerEnter(Collider coli)
	{
		if (enabled && coli.gameObject.tag == "Player")
		{
			// Hidden at once so it gets no trigger of its own, then destroyed as it does itself.
			GameObject gLlama = GameObject.Find("particulillas");
			gLlama.SetActive(false);
			Destroy(gLlama);

			GameObject.Find("ciudad_juego").GetComponent<ControlCiudadPaseo>().ObjetivoConseguido();
		}
	}
}
