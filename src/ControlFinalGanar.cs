/// <summary>
/// Ending text when every goal is reached (on PanelNormall).
/// Like ControlFinalFamilia: shows "*ganar1" to "*ganarN" of escenaFinal's language file on TextoIntroNormal.
/// </summary>
public class ControlFinalGanar : ControlFinalFamilia {

	protected override string nombreTexto { get { return "TextoIntroNormal"; } }
	protected override string prefijoFrase { get { return "*ganar"; } }

}
