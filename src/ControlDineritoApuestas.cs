using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The stake of the betting games (poker, reta, roulette), shown in the Text on this object.
/// ButtonMas and ButtonMenos call MasPulsado and MenosPulsado, which keep the stake at least 1
/// and never above the cash held. The games clamp it again at the start of each round.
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
		LimitarApuesta();
	}

	public void MenosPulsado()
	{
		iApuesta -= iPaso;
		LimitarApuesta();
	}

	// At least 1, but never above the cash held (whole units, rounded down): 0 with under 1€.
	private void LimitarApuesta()
	{
		if (iApuesta < 1)
		{
			iApuesta = 1;
		}
		if (iApuesta > cDG.fDineroCash)
		{
			iApuesta = (int)cDG.fDineroCash;
		}
		ActualizarTextito();
	}

	public void ActualizarTextito()
	{
		tTexto.text = iApuesta + "€";
	}
}
