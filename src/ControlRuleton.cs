using UnityEngine;

/// <summary>
/// The roulette wheel (PrefabRuleton). ControlJuegoRuleta instantiates a new wheel each round and
/// keeps it hidden until the bet is placed; once shown, the wheel spins, slows down and stops, and
/// the pocket under the pointer is reported to the game with FinRuleta, once.
/// </summary>
public class ControlRuleton : MonoBehaviour {

	// European wheel: the 37 pockets in wheel order from the zero. Red and black alternate from
	// 32 (red), so odd positions are red and even ones black; position 0 is the green zero.
	private static readonly int[] aCasillas = {0, 32, 15, 19, 4, 21, 2, 25, 17, 34, 6, 27, 13, 36, 11, 30, 8, 23, 10,
		5, 24, 16, 33, 1, 20, 14, 31, 9, 22, 18, 29, 7, 28, 12, 35, 3, 26};

	// Degrees per second lost each second.
	private const float fFrenado = 180f;

	private float fAngulo;
	private float fVelocidad;
	private bool bParado;

	// Runs when the wheel is first shown.
	void Start () {
		fAngulo = Random.Range(0f, 360f);
		fVelocidad = Random.Range(540f, 900f);
		bParado = false;
	}

	void Update () {
		if (bParado) {
			return;
		}

		fAngulo = (fAngulo + fVelocidad * Time.deltaTime) % 360f;
		transform.rotation = Quaternion.Euler(0f, fAngulo, 0f);
		fVelocidad -= fFrenado * Time.deltaTime;

		if (fVelocidad <= 0f) {
			bParado = true;
			// The pockets are laid out so that the one under the pointer is the sector holding fAngulo.
			int iPosicion = (int)(fAngulo / (360f / aCasillas.Length)) % aCasillas.Length;
			string ganador;
			if (iPosicion == 0) {
				ganador = "green";
			} else if (iPosicion % 2 == 1) {
				ganador = "red";
			} else {
				ganador = "black";
			}
			Debug.Log("Ruleta: " + aCasillas[iPosicion] + " " + ganador);
			GameObject.Find("objetoJuegoRuleta").GetComponent<ControlJuegoRuleta>().FinRuleta(ganador);
		}
	}
}
