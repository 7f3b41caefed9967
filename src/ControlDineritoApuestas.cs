using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The stake of the betting games (poker, reta, roulette), shown in the Text on this object.
/// ButtonMas and ButtonMenos call MasPulsado and MenosPulsado, which keep the stake between 1
/// and the cash held. The games clamp it again at the start of each round.
/// </summary>
public class ControlDineritoApuestas : MonoBehaviour {

	private ControlDatosGlobales cDG;

	// Start stake, set in the scene.
	public int iApuesta = 10;

	private const int iPaso = 10;

	private Text tTexto;

	void Awake () {
		tTexto = GetComponent<Text>();
		ActualizarTextito();
	}

	void Start () {
		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
	}

	public void MasPulsado()
	{
		iApuesta += iPaso;
		// Never above the cash held (whole units, rounded down).
		if (iApuesta > cDG.fDineroCash)
		{
			iApuesta = (int)cDG.fDineroCash;
		}
		if (iApuesta < 1)
		{
			iApuesta = 1;
		}
		ActualizarTextito();
	}

	public void MenosPulsado()
	{
		iApuesta -= iPaso;
		if (iApuesta < 1)
		{
			iApuesta = 1;
		}
		ActualizarTextito();
	}

	public void ActualizarTextito()
	{
		tTexto.text = iApuesta + "€";
	}
}
