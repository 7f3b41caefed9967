using UnityEngine;

/// <summary>
/// Highlights one bar of the intro while its panel is explained: while on, the bar pulses in
/// size; when switched off it goes back to its own scale.
/// </summary>
public class ControlAnimBarrasIntro : MonoBehaviour {

	private const float fAmplitud = 0.15f;
	private const float fVelocidad = 4f;

	private Vector3 vEscalaInicial;
	private bool bAnimando;

	void Awake () {
		vEscalaInicial = transform.localScale;
	}

	void Update () {
		if (bAnimando)
		{
			float fPulso = (float)System.Math.Abs(System.Math.Sin(Time.time * fVelocidad));
			transform.localScale = vEscalaInicial * (1f + fAmplitud * fPulso);
		}
	}

	public void AnimarBarraIntro(bool bAnimar)
	{
		bAnimando = bAnimar;
		if (!bAnimar)
		{
			transform.localScale = vEscalaInicial;
		}
	}
}
