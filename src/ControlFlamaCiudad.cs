using UnityEngine;

/// <summary>
/// On the city's destination effect (gParticle, spawned by ControlCiudad.ActivarDestino). When the
/// Player reaches it while a mission is chosen, the mission's scene is loaded.
/// </summary>
public class ControlFlamaCiudad : MonoBehaviour
{
	/// <summary>
	/// Only the Player tag counts, and only in the ofertaSelecionada state. Setting enJuego makes a
	/// second touch do nothing.
	/// </summary>
	void OnTriggerEnter(Collider coli)
	{
		if(coli.gameObject.tag == "Player")
		{
			ControlMisiones cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();
			if(cM.estado == TipoEstado.ofertaSelecionada)
			{
				cM.estado = TipoEstado.enJuego;
				Application.LoadLevel(cM.arrayMisiones[cM.misionActiva].nombreEscena);
			}
		}
	}
}
