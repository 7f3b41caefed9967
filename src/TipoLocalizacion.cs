/// <summary>
/// Eleven locations numbered 0 to 10, starting with lonja at 0.
/// </summary>
public enum TipoLocalizacion
{
	lonja=0,
	ikastola,
	casa,
	casino,
	bar,
	pizzeria,
	parque,
	basket,
	hospital,
	gimnasio,
	reta
}
