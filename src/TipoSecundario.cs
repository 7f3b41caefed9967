/// <summary>
/// Fifteen character types numbered 0 to 14; nTipoSecundarioCount is 15, their count.
/// </summary>
public enum TipoSecundario
{
	gordo=0,
	pija,
	malote,
	negra,
	friki,
	deportista,
	choni,
	crupier,
	pizzero,
	gimnasta,
	familiares,
	aita,
	ama,
	hermano,
	chino,
	nTipoSecundarioCount
}
