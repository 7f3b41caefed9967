using UnityEngine;
using System.Collections;

/// <summary>
/// The player's account and game data (day, bars, cash, missions played, alerts shown). Lives on
/// "DatosGlobales" in the first scene and persists across scenes; a second copy removes itself.
/// Saved to PlayerPrefs and sent to or read from the game server.
/// </summary>
public class ControlDatosGlobales : MonoBehaviour {

	// A new game starts with every bar at half: 250 of the 500 cash that fills the money bar.
	const float fDineroCashInicial = 250f;
	const float fBarraInicial = .5f;
	// Alert ids run from 1 to 24.
	const int numAlertas = 24;
	// Separator of the server's login reply, the same one register.php uses.
	const string separadorWeb = "*-*";

	static ControlDatosGlobales instancia;

	// Game progress
	public int dia = 0;
	public int MAXdias = 30;
	public float MAXDinero = 500f;
	public float fDineroCash = fDineroCashInicial;
	public float fDinero;								// money bar: always fDineroCash / MAXDinero
	public float fFamilia = fBarraInicial;
	public float fAmigos = fBarraInicial;
	public float fEmocional = fBarraInicial;
	public int[] aMisionesJugadas = ArrayRelleno(30, -1);	// mission played on each day, -1 none
	public int[] aVecesRepetida = ArrayRelleno(30, 0);		// replays on each day
	public string sugerencia = string.Empty;
	bool[] aAlertasMostradas = new bool[numAlertas + 1];

	// Settings
	public bool bChico = true;
	public bool bsonidos = true;
	public string idioma = "Castellano";

	// Account
	public int idPartida = -1;							// -1: playing without connection
	public string nombre = string.Empty;
	public string password = string.Empty;
	public int edad = -1;
	public int iSexo = 1;								// 1 boy, 0 girl
	public string plataforma = string.Empty;

	void Awake () {
		// Only the first copy stays; escenaLogos is loaded again after the ending.
		if (instancia) {
			DestroyImmediate(gameObject);
			return;
		}
		instancia = this;
		DontDestroyOnLoad(gameObject);
		fDinero = fDineroCash / MAXDinero;
	}

	static int[] ArrayRelleno(int longitud, int valor){
		int[] a = new int[longitud];
		for (int i = 0; i < longitud; i++) {
			a[i] = valor;
		}
		return a;
	}

	//////////////////////// BARS

	// The money bar follows the cash and may pass 1.
	public void SumarDineroCash(float incremento){
		fDineroCash = fDineroCash + incremento;
		fDinero = fDineroCash / MAXDinero;
	}

	// The other three bars stay between 0 and 1.
	public void SumarFamilia(float incremento){
		fFamilia = LimitarBarra(fFamilia + incremento);
	}

	public void SumarAmigos(float incremento){
		fAmigos = LimitarBarra(fAmigos + incremento);
	}

	public void SumarEmocional(float incremento){
		fEmocional = LimitarBarra(fEmocional + incremento);
	}

	static float LimitarBarra(float valor){
		if (valor < 0) {
			return 0;
		}
		if (valor > 1) {
			return 1;
		}
		return valor;
	}

	//////////////////////// SETTERS (each one saves the data)

	public void SetDia(int nuevoDia){
		dia = nuevoDia;
		GrabarDatosGlobalesPlayerPrefs();
	}

	public void SetChico(bool chico){
		bChico = chico;
		GrabarDatosGlobalesPlayerPrefs();
	}

	public void SetIdioma(string nuevoIdioma){
		idioma = nuevoIdioma;
		GrabarDatosGlobalesPlayerPrefs();
	}

	// Turning sound off also stops the music that is playing.
	public void SetSonidos(bool sonidos){
		bsonidos = sonidos;
		if (!bsonidos && SoundManager.instance) {
			SoundManager.instance.musicSource.Stop();
		}
		GrabarDatosGlobalesPlayerPrefs();
	}

	public void SetSugerencia(string texto){
		sugerencia = texto;
		GrabarDatosGlobalesPlayerPrefs();
	}

	public void SetMisionJugada(int diaJugado, int mision){
		aMisionesJugadas[diaJugado] = mision;
		GrabarDatosGlobalesPlayerPrefs();
	}

	public void SetVecesJugada(int diaJugado, int veces){
		aVecesRepetida[diaJugado] = veces;
		GrabarDatosGlobalesPlayerPrefs();
	}

	public void SetAlertaMostrada(int alerta){
		aAlertasMostradas[alerta] = true;
		GrabarDatosGlobalesPlayerPrefs();
	}

	public bool esAlertaMostrada(int alerta){
		return aAlertasMostradas[alerta];
	}

	// True when the mission was played on any day.
	public bool esMisionJugada(int mision){
		for (int i = 0; i < aMisionesJugadas.Length; i++) {
			if (aMisionesJugadas[i] == mision) {
				return true;
			}
		}
		return false;
	}

	//////////////////////// NEW GAMES

	// New game for the same account: progress goes back to the start, account and settings stay.
	public void FormatearDatosGlobalesParaNuevaPartidaEnBD(){
		dia = 0;
		fDineroCash = fDineroCashInicial;
		fDinero = fDineroCash / MAXDinero;
		fFamilia = fBarraInicial;
		fAmigos = fBarraInicial;
		fEmocional = fBarraInicial;
		for (int i = 0; i < aMisionesJugadas.Length; i++) {
			aMisionesJugadas[i] = -1;
		}
		for (int i = 0; i < aVecesRepetida.Length; i++) {
			aVecesRepetida[i] = 0;
		}
		for (int i = 0; i < aAlertasMostradas.Length; i++) {
			aAlertasMostradas[i] = false;
		}
	}

	// New registration: the progress and the account go back to the start. The title screen's
	// language and sound choice stay, and so does a suggestion typed at the ending, which the
	// register form sends.
	public void ResetearDatosPartidaNueva(){
		FormatearDatosGlobalesParaNuevaPartidaEnBD();
		bChico = true;
		idPartida = -1;
		nombre = string.Empty;
		password = string.Empty;
		edad = -1;
		iSexo = 1;
		plataforma = string.Empty;
	}

	//////////////////////// PLAYERPREFS

	public void GrabarDatosGlobalesPlayerPrefs(){
		PlayerPrefs.SetInt("dia", dia);
		PlayerPrefs.SetFloat("fDineroCash", fDineroCash);
		PlayerPrefs.SetFloat("fDinero", fDinero);
		PlayerPrefs.SetFloat("fFamilia", fFamilia);
		PlayerPrefs.SetFloat("fAmigos", fAmigos);
		PlayerPrefs.SetFloat("fEmocional", fEmocional);
		for (int i = 0; i < aMisionesJugadas.Length; i++) {
			PlayerPrefs.SetInt("aMisionesJugadas" + i, aMisionesJugadas[i]);
		}
		for (int i = 0; i < aVecesRepetida.Length; i++) {
			PlayerPrefs.SetInt("aVecesRepetida" + i, aVecesRepetida[i]);
		}
		for (int i = 1; i <= numAlertas; i++) {
			PlayerPrefs.SetInt("alertaMostrada" + i, aAlertasMostradas[i] ? 1 : 0);
		}
		PlayerPrefs.SetString("sugerencia", sugerencia);
		PlayerPrefs.SetInt("bChico", bChico ? 1 : 0);
		PlayerPrefs.SetInt("bsonidos", bsonidos ? 1 : 0);
		PlayerPrefs.SetString("idioma", idioma);
		PlayerPrefs.SetInt("idPartida", idPartida);
		PlayerPrefs.SetString("nombre", nombre);
		PlayerPrefs.SetString("password", password);
		PlayerPrefs.SetInt("edad", edad);
		PlayerPrefs.SetInt("iSexo", iSexo);
		PlayerPrefs.SetString("plataforma", plataforma);
		PlayerPrefs.Save();
	}

	// Keys that were never saved keep the current values.
	public void CargarDatosGlobalesPlayerPrefs(){
		dia = LeerInt("dia", dia);
		fDineroCash = LeerFloat("fDineroCash", fDineroCash);
		fDinero = fDineroCash / MAXDinero;
		fFamilia = LeerFloat("fFamilia", fFamilia);
		fAmigos = LeerFloat("fAmigos", fAmigos);
		fEmocional = LeerFloat("fEmocional", fEmocional);
		for (int i = 0; i < aMisionesJugadas.Length; i++) {
			aMisionesJugadas[i] = LeerInt("aMisionesJugadas" + i, aMisionesJugadas[i]);
		}
		for (int i = 0; i < aVecesRepetida.Length; i++) {
			aVecesRepetida[i] = LeerInt("aVecesRepetida" + i, aVecesRepetida[i]);
		}
		for (int i = 1; i <= numAlertas; i++) {
			aAlertasMostradas[i] = LeerInt("alertaMostrada" + i, aAlertasMostradas[i] ? 1 : 0) == 1;
		}
		sugerencia = LeerString("sugerencia", sugerencia);
		bChico = LeerInt("bChico", bChico ? 1 : 0) == 1;
		bsonidos = LeerInt("bsonidos", bsonidos ? 1 : 0) == 1;
		idioma = LeerString("idioma", idioma);
		idPartida = LeerInt("idPartida", idPartida);
		nombre = LeerString("nombre", nombre);
		password = LeerString("password", password);
		edad = LeerInt("edad", edad);
		iSexo = LeerInt("iSexo", iSexo);
		plataforma = LeerString("plataforma", plataforma);
	}

	static int LeerInt(string clave, int actual){
		if (PlayerPrefs.HasKey(clave)) {
			return PlayerPrefs.GetInt(clave);
		}
		return actual;
	}

	static float LeerFloat(string clave, float actual){
		if (PlayerPrefs.HasKey(clave)) {
			return PlayerPrefs.GetFloat(clave);
		}
		return actual;
	}

	static string LeerString(string clave, string actual){
		if (PlayerPrefs.HasKey(clave)) {
			return PlayerPrefs.GetString(clave);
		}
		return actual;
	}

	//////////////////////// WEB

	// Reads the login reply: key=value pairs joined by "*-*", keys named like the register form's
	// fields plus idPartida. Unknown keys are ignored. The title screen's language and sound choice
	// stay, and so does a suggestion typed at the ending, which the next newPartida form sends.
	public void CargarDatosdeStreamWeb(string datos){
		string[] pares = datos.Split(new string[] {separadorWeb}, System.StringSplitOptions.None);
		foreach (string par in pares) {
			int igual = par.IndexOf('=');
			string clave = par.Substring(0, igual);
			string valor = par.Substring(igual + 1);

			if (clave.StartsWith("misionJugada")) {
				aMisionesJugadas[int.Parse(clave.Substring("misionJugada".Length)) - 1] = int.Parse(valor);
				continue;
			}
			if (clave.StartsWith("vecesRepetida")) {
				aVecesRepetida[int.Parse(clave.Substring("vecesRepetida".Length)) - 1] = int.Parse(valor);
				continue;
			}

			switch (clave) {
			case "idPartida": idPartida = int.Parse(valor); break;
			case "user": nombre = valor; break;
			case "password": password = valor; break;
			case "sex": iSexo = int.Parse(valor); break;
			case "edad": edad = int.Parse(valor); break;
			case "plataforma": plataforma = valor; break;
			case "bchico": bChico = int.Parse(valor) == 1; break;
			case "fDineroCash": fDineroCash = float.Parse(valor); break;
			case "fFamilia": fFamilia = float.Parse(valor); break;
			case "fAmistad": fAmigos = float.Parse(valor); break;
			case "fEmocional": fEmocional = float.Parse(valor); break;
			case "dia": dia = int.Parse(valor); break;
			default: break;
			}
		}
		// The money bar is taken from the cash.
		fDinero = fDineroCash / MAXDinero;
	}

	// Form for newPartida.php: the account's user and password and every game field, named like
	// the register form's fields.
	public WWWForm CrearFormularioDeDatosGlobales(){
		WWWForm form = new WWWForm();
		form.AddField("user", nombre);
		form.AddField("password", password);
		form.AddField("sex", iSexo);
		form.AddField("edad", edad);
		form.AddField("plataforma", plataforma);
		form.AddField("idioma", idioma);
		form.AddField("bchico", bChico ? 1 : 0);
		form.AddField("bsonidos", bsonidos ? 1 : 0);
		form.AddField("fDineroCash", fDineroCash.ToString());
		form.AddField("fDinero", fDinero.ToString());
		form.AddField("fFamilia", fFamilia.ToString());
		form.AddField("fAmistad", fAmigos.ToString());
		form.AddField("fEmocional", fEmocional.ToString());
		form.AddField("dia", dia);
		form.AddField("Sugerencia", sugerencia);
		for (int i = 0; i < aMisionesJugadas.Length; i++) {
			form.AddField("misionJugada" + (i + 1).ToString("00"), aMisionesJugadas[i]);
		}
		for (int i = 0; i < aVecesRepetida.Length; i++) {
			form.AddField("vecesRepetida" + (i + 1).ToString("00"), aVecesRepetida[i]);
		}
		return form;
	}
}
