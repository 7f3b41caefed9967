/// <summary>
/// Game kinds numbered 0 to 6; nTipoJuegosCount is 7, their count.
/// </summary>
public enum TipoJuegos
{
	exclusivoDinero=0,
	magico,
	probabilidades,
	paseo,
	cielo,
	candy,
	historia,
	nTipoJuegosCount
}
