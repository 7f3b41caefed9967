/// <summary>
/// Ending text when the money goal is not reached (on PanelDineroo).
/// Like ControlFinalFamilia: shows "*perderDinero1" to "*perderDineroN" of escenaFinal's language file on TextoIntroDinero.
/// </summary>
public class ControlFinalDinero : ControlFinalFamilia {

	protected override string nombreTexto { get { return "TextoIntroDinero"; } }
	protected override string prefijoFrase { get { return "*perderDinero"; } }

}
