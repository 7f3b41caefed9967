/// <summary>
/// Four mission types 0 to 3; nTipoMisionCount is 4, their count.
/// </summary>
public enum TipoMision
{
	D=0,
	F,
	A,
	E,
	nTipoMisionCount
}
