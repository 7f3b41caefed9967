/// <summary>
/// Offer states 0 to 3; nTipoEstadoCount is 4, the number of real states.
/// </summary>
public enum TipoEstado 
{
	nada,
	enOferta,
	ofertaSelecionada,
	enJuego,
	nTipoEstadoCount
}
