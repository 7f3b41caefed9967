/// <summary>
/// Ending text when the friends bar is lost (on PanelAmistadd).
/// Like ControlFinalFamilia: shows "*perderAmistad1" to "*perderAmistadN" of escenaFinal's language file on TextoIntroAmistad.
/// </summary>
public class ControlFinalAmistad : ControlFinalFamilia {

	protected override string nombreTexto { get { return "TextoIntroAmistad"; } }
	protected override string prefijoFrase { get { return "*perderAmistad"; } }

}
