using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The slot machine ("JuegoTraga"), shown by ControlJuegoTraga after the intro. Clicking it pulls
/// the lever: the stake leaves the running balance (fDineroActual), three reels roll and stop one
/// after another, and three equal symbols pay that symbol's prize into the balance. The cash itself
/// is settled by ControlJuegoTraga when the player leaves.
/// </summary>
public class ControlMaquinaTraga : MonoBehaviour {

	private static readonly string[] aSimbolos = {"♣", "♦", "♥", "BAR", "7"};
	// Prize for three equal symbols, in stakes, in the order of aSimbolos. With 1 in 125 for each
	// line the machine pays back 115 of every 125 staked.
	private static readonly int[] aPremios = {10, 15, 20, 30, 40};

	// Stake of each spin, set in the scene.
	public int iApuesta = 5;

	public Text TextRodillo1;
	public Text TextRodillo2;
	public Text TextRodillo3;

	private const float fTiempoGiro = 2f;

	private ControlJuegoTraga cJT;
	private GameObject CanvasAlertaJuego;
	private Text[] aRodillos;
	private bool bGirando;

	void Awake () {
		// Looked up here, while the scene is still all active: the game hides the alert canvas
		// and this machine in its Start.
		cJT = GameObject.Find("objetoJuegoTraga").GetComponent<ControlJuegoTraga>();
		CanvasAlertaJuego = GameObject.Find("CanvasAlertaJuego");
		aRodillos = new Text[] {TextRodillo1, TextRodillo2, TextRodillo3};
	}

	/// <summary>
	/// The lever. Ignored while the reels roll, while a gambling alert waits for its Ok, and when
	/// the balance can't pay the stake.
	/// </summary>
	void OnMouseDown () {
		if (bGirando || cJT.bPoniendoAlerta || cJT.fDineroActual < iApuesta) {
			return;
		}
		StartCoroutine(Girar());
	}

	IEnumerator Girar () {
		bGirando = true;
		cJT.ButtonPremio.SetActive(false);
		cJT.fDineroActual -= iApuesta;

		// The result is drawn when the lever is pulled; the reels roll through the symbols and
		// stop on it, each a third of the spin after the previous one.
		int[] aResultado = new int[3];
		for (int r = 0; r < 3; r++) {
			aResultado[r] = Random.Range(0, aSimbolos.Length);
		}
		float fInicio = Time.time;
		int iPaso = 0;
		while (Time.time < fInicio + fTiempoGiro) {
			iPaso++;
			for (int r = 0; r < 3; r++) {
				bool bRodando = Time.time < fInicio + fTiempoGiro * (r + 1) / 3f;
				aRodillos[r].text = aSimbolos[bRodando ? (aResultado[r] + iPaso) % aSimbolos.Length : aResultado[r]];
			}
			yield return null;
		}
		for (int r = 0; r < 3; r++) {
			aRodillos[r].text = aSimbolos[aResultado[r]];
		}

		if (aResultado[0] == aResultado[1] && aResultado[1] == aResultado[2]) {
			int iPremio = iApuesta * aPremios[aResultado[0]];
			cJT.fDineroActual += iPremio;
			cJT.TextPremio.GetComponent<Text>().text = iPremio + "€";
			cJT.ButtonPremio.SetActive(true);
		}
		bGirando = false;

		// Every spin counts as a play; once an alert shows, spins wait until its Ok hides it.
		if (cJT.PonerAlerta()) {
			while (CanvasAlertaJuego.activeSelf) {
				yield return null;
			}
			cJT.bPoniendoAlerta = false;
		}
	}
}
