using UnityEngine;
using System.Collections;
using UnityEngine.UI; // Necesario cuando se utiliza UI Text

/// <summary>
/// Drives the login and register screen. The scene must hold objects named DatosGlobales and
/// IdiomaManager, plus every UI object looked up by name in Start.
/// </summary>
public class database : MonoBehaviour {
	public AudioClip sonidoBotones;
	
	// VARIABLES NECESARIAS PARA RESCATAR LOS DATOS DE LA BASE DE DATOS
	// datos necesarios
	bool bmacho = true;	
	
	// Datos necesarios para el Login o Registro jugador
	string message = string.Empty;
	string user = string.Empty;
	string password = string.Empty;
	string poblacion = string.Empty;
	/// <summary>
	/// -1 means no age was given, and registration refuses to send while edad is -1.
	/// </summary>
	int edad = -1;
	
	// booleano que nos dice si el panel es de registro o de login
	bool register = false;
	/// <summary>
	/// Language and sound settings are captured at Start and written back into cDG when registering
	/// or falling back offline.
	/// </summary>
	string idiomaPortada;
	bool bsonidosPortada;
	
	ControlDatosGlobales cDG;
	ControlIdiomaManager IM;

	GameObject PanelUser;
	GameObject TextUser;
	GameObject InputUser;
	GameObject TextInputUser;
	
	GameObject PanelPass;
	GameObject TextPass;
	GameObject InputPass;
	GameObject TextInputPass;
	
	GameObject ButtonLogin;
	GameObject TextLogin;
	GameObject ButtonRegister;
	GameObject TextRegister;
	
	GameObject PanelMessage;
	GameObject TextMessage;
	GameObject posBotonRegistrar2;

	GameObject PanelEdad;
	GameObject TextEdad;
	GameObject InputEdad;
	GameObject TextInputEdad;

	GameObject PanelPoblacion;
	GameObject TextPoblacion;
	GameObject InputPoblacion;
	GameObject TextInputPoblacion;

	GameObject ButtonChico;
	GameObject TextChico;
	GameObject ButtonChica;
	GameObject TextChica;

	GameObject posChico;
	GameObject posChica;
	GameObject ImagenCorrect;

	GameObject CanvasLogin;
	GameObject CanvasnoConexion;
	GameObject ButtonContinuarSinCon;
	GameObject TextButtoncontinuarSinCon;

	GameObject TextButtonNuevaPartidaSinCon;

	GameObject CanvasJugar;
	GameObject TextButtoncontinuar;
	GameObject TextButtonNuevaPartida;

	void Start() {
		Resources.UnloadUnusedAssets ();
		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		idiomaPortada = cDG.idioma;
		bsonidosPortada = cDG.bsonidos;

		IM = GameObject.Find ("IdiomaManager").GetComponent<ControlIdiomaManager>();
		// The language file has to be loaded before any getText call below.
		IM.loadLanguageFile(Application.loadedLevelName);
		
		// GameObject.Find only returns active objects, so each reference is fetched before that
		// object is hidden. The hidden ones are later reached only through these fields.
		PanelUser = GameObject.Find("PanelUser");
		TextUser = GameObject.Find("TextUser");
		TextUser.GetComponent<Text>().text = IM.getText("*user");
		InputUser = GameObject.Find("InputUser");
		TextInputUser = GameObject.Find("TextInputUser");

		PanelPass = GameObject.Find("PanelPass");
		TextPass = GameObject.Find("TextPass");
		TextPass.GetComponent<Text>().text = IM.getText("*pass");
		InputPass = GameObject.Find("InputPass");
		TextInputPass = GameObject.Find("TextInputPass");
		
		ButtonLogin = GameObject.Find("ButtonLogin");
		TextLogin = GameObject.Find("TextLogin");
		TextLogin.GetComponent<Text>().text = IM.getText("*login");
		ButtonRegister = GameObject.Find("ButtonRegister");
		TextRegister = GameObject.Find("TextRegister");
		TextRegister.GetComponent<Text>().text = IM.getText("*register");
		
		PanelMessage = GameObject.Find("PanelMessage");
		TextMessage = GameObject.Find("TextMessage");
		PanelMessage.SetActive (false);
		posBotonRegistrar2 = GameObject.Find("posBotonRegistrar2");

		PanelEdad = GameObject.Find("PanelEdad");
		TextEdad = GameObject.Find("TextEdad");
		TextEdad.GetComponent<Text>().text = IM.getText("*edad");
		PanelEdad.SetActive (false);
		InputEdad = GameObject.Find("InputEdad");
		TextInputEdad = GameObject.Find("TextInputEdad");
		InputEdad.SetActive (false);
		
		PanelPoblacion = GameObject.Find("PanelPoblacion");
		TextPoblacion = GameObject.Find("TextPoblacion");
		TextPoblacion.GetComponent<Text>().text = IM.getText("*poblacion");
		PanelPoblacion.SetActive (false);
		InputPoblacion = GameObject.Find("InputPoblacion");
		TextInputPoblacion = GameObject.Find("TextInputPoblacion");
		InputPoblacion.SetActive (false);

		ButtonChico = GameObject.Find("ButtonChico");
		TextChico = GameObject.Find("TextChico");
		TextChico.GetComponent<Text>().text = IM.getText("*chico");
		ButtonChico.SetActive (false);
		ButtonChica = GameObject.Find("ButtonChica");
		TextChica = GameObject.Find("TextChica");
		TextChica.GetComponent<Text>().text = IM.getText("*chica");
		ButtonChica.SetActive (false);
		bmacho = true;
		posChico = GameObject.Find("posChico");
		posChica = GameObject.Find("posChica");
		ImagenCorrect = GameObject.Find ("ImagenCorrect");
		ImagenCorrect.SetActive (false);

		CanvasLogin = GameObject.Find("CanvasLogin");
		CanvasnoConexion = GameObject.Find("CanvasNoConexion");
		TextButtoncontinuarSinCon = GameObject.Find("TextBotoncontinuarSinCon");
		// The label shows the days left. For example, MAXdias 30 and dia 12 append " 18" to the
		// localized continue text.
		TextButtoncontinuarSinCon.GetComponent<Text>().text = IM.getText("*continuar") + " " + (cDG.MAXdias - cDG.dia).ToString();
		ButtonContinuarSinCon = GameObject.Find("ButtonContinuarSinCon");

		TextButtonNuevaPartidaSinCon = GameObject.Find("TextBotonNuevaPartidaSinCon");
		TextButtonNuevaPartidaSinCon.GetComponent<Text>().text = IM.getText("*nuevaPartida");
		
		CanvasJugar = GameObject.Find("CanvasJugar");
		TextButtoncontinuar = GameObject.Find("TextBotoncontinuar");
		TextButtoncontinuar.GetComponent<Text>().text = IM.getText("*continuar") + " " + (cDG.MAXdias - cDG.dia).ToString();
		TextButtonNuevaPartida = GameObject.Find("TextBotonNuevaPartida");
		TextButtonNuevaPartida.GetComponent<Text>().text = IM.getText("*nuevaPartida");

		// Only the login canvas is visible at start. The other two canvases are shown by the
		// request coroutines.
		CanvasLogin.SetActive (true);
		CanvasnoConexion.SetActive (false);
		CanvasJugar.SetActive (false);
	}
	
	// metodo que coge el dato rellenado en el input user
	public void userRellenado(){
		user = TextInputUser.GetComponent<Text>().text;
	}
	
	// metodo que coge el dato rellenado en el input pass
	public void passRellenado(){
		password = TextInputPass.GetComponent<Text>().text;
	}

	// metodo que coge el dato rellenado en el input edad
	public void edadRellenado(){
		if (TextInputEdad.GetComponent<Text>().text != string.Empty) {
			// Text that is no whole number counts as no age.
			edad = int.TryParse(TextInputEdad.GetComponent<Text>().text, out int valor) ? valor : -1;
		}else{
			edad = -1;
		}
	}

	// metodo que coge el dato rellenado en el input poblacion
	public void poblacionRellenado(){
		poblacion = TextInputPoblacion.GetComponent<Text>().text;
	}

	// metodo que pone bmacho a true
	public void chicoPulsado(){
		// sonido del boton
		if (sonidoBotones) {
			SoundManager.instance.PlaySingle (sonidoBotones);
		}

		bmacho = true;
		// The check image marks the chosen option by moving onto its position marker.
		ImagenCorrect.transform.position = posChico.transform.position;
	}

	// metodo que pone bmacho a false
	public void chicaPulsado(){
		// sonido del boton
		if (sonidoBotones) {
			SoundManager.instance.PlaySingle (sonidoBotones);
		}

		bmacho = false;
		ImagenCorrect.transform.position = posChica.transform.position;
	}
	
	// metodo que carga la escena principal del juego
	public void ContinuarSinConPulsado(){
		// sonido del boton
		if (sonidoBotones) {
			SoundManager.instance.PlaySingle (sonidoBotones);
		}

		Application.LoadLevel("escenaCiudad");
	}
	
	// metodo que carga la escena del menu inicial
	public void NuevaPartidaSinConPulsado(){
		// sonido del boton
		if (sonidoBotones) {
			SoundManager.instance.PlaySingle (sonidoBotones);
		}

		Application.LoadLevel("MenuInicial");
	}

	// metodo que carga la escena principal del juego
	public void ContinuarPulsado(){
		// sonido del boton
		if (sonidoBotones) {
			SoundManager.instance.PlaySingle (sonidoBotones);
		}

		Application.LoadLevel("escenaCiudad");
	}
	
	// metodo que crea una nueva partida en la BD y carga la escena del menu inicial
	public void NuevaPartidaPulsado(){
		// sonido del boton
		if (sonidoBotones) {
			SoundManager.instance.PlaySingle (sonidoBotones);
		}

		message = string.Empty;
		// formateamos los datos globales para comenzar partida
		cDG.FormatearDatosGlobalesParaNuevaPartidaEnBD();
		
		// creamos un formulario con los datos globales con el que llamaremos a la funcion de nueva partida
		WWWForm form = new WWWForm();
		form = cDG.CrearFormularioDeDatosGlobales();
		
		WWW w = new WWW("http://juego-servidor.example/newPartida.php", form);
		StartCoroutine(nuevaPartidaFunc(w));
	}

	// metodo que ejecuta el login en la BD en caso de que todos los datos esten rellenados
	public void loginPulsado(){
		// sonido del boton
		if (sonidoBotones) {
			SoundManager.instance.PlaySingle (sonidoBotones);
		}

		// desactivamos posible mensaje anterior
		message = string.Empty;

		// si estan todos los datos rellenos lo ejecutamos, en caso contrario enviaremos un mensaje
		if(user == string.Empty || password == string.Empty){
			message += IM.getText("*todosLosDatos");
		}else{
			// creamos un formulario con todos los datos rellenados anteriormente que enviaremos por POST
			WWWForm form = new WWWForm();
			form.AddField("user", user);
			form.AddField("password", password);
			
			// aqui comunicamos con la cuenta web y le pasamos el formulario que hemos creado
			WWW w = new WWW("http://juego-servidor.example/login.php", form);
			
			// aqui esperamos hasta que todos los datos hayan pasado por post
			StartCoroutine(loginFunc(w));
		}
	}
	
	// metodo que ejecuta el register en la BD en caso de que todos los datos esten rellenados
	public void registerPulsado(){
		// sonido del boton
		if (sonidoBotones) {
			SoundManager.instance.PlaySingle (sonidoBotones);
		}

		// si ya se muestra el formulario de registro enviamos los datos, sino mostramos el formulario completo
		if (register) {
			// desactivamos posible mensaje anterior
			message = string.Empty;
			
			// si estan todos los datos rellenos lo ejecutamos, en caso contrario enviaremos un mensaje
			if (user == string.Empty || password == string.Empty || edad == -1 || poblacion == string.Empty) {
				message += IM.getText ("*todosLosDatos");
			} else {
				// creamos un formulario con todos los datos rellenados anteriormente que enviaremos por POST
				WWWForm form = new WWWForm ();
				form.AddField ("user", user);
				form.AddField ("password", password);
				if (bmacho) {
					// The server receives sex as 1 for chico and 0 for chica.
					form.AddField ("sex", 1);
				} else {
					form.AddField ("sex", 0);
				}
				form.AddField ("poblacion", poblacion);
				form.AddField ("edad", edad);
				form.AddField ("plataforma", Application.platform.ToString ());
				form.AddField ("idioma", idiomaPortada);
				if(cDG.bChico){
					form.AddField ("bchico", 1);
				}else{
					form.AddField ("bchico", 0);
				}
				if(bsonidosPortada){
					form.AddField ("bsonidos", 1);
				}else{
					form.AddField ("bsonidos", 0);
				}
				// The field name fAmistad carries the fAmigos value, so the server key and the
				// member name differ.
				form.AddField ("fDineroCash", cDG.fDineroCash.ToString());
				form.AddField ("fDinero", cDG.fDinero.ToString());
				form.AddField ("fFamilia", cDG.fFamilia.ToString());
				form.AddField ("fAmistad", cDG.fAmigos.ToString());
				form.AddField ("fEmocional", cDG.fEmocional.ToString());
				form.AddField ("dia", cDG.dia);
				form.AddField ("Sugerencia", cDG.sugerencia);
				// Field numbers run one above the array index (01 is index 0, 30 is index 29).
				// Both arrays must hold at least 30 entries.
				form.AddField ("misionJugada01", cDG.aMisionesJugadas[0]);
				form.AddField ("misionJugada02", cDG.aMisionesJugadas[1]);
				form.AddField ("misionJugada03", cDG.aMisionesJugadas[2]);
				form.AddField ("misionJugada04", cDG.aMisionesJugadas[3]);
				form.AddField ("misionJugada05", cDG.aMisionesJugadas[4]);
				form.AddField ("misionJugada06", cDG.aMisionesJugadas[5]);
				form.AddField ("misionJugada07", cDG.aMisionesJugadas[6]);
				form.AddField ("misionJugada08", cDG.aMisionesJugadas[7]);
				form.AddField ("misionJugada09", cDG.aMisionesJugadas[8]);
				form.AddField ("misionJugada10", cDG.aMisionesJugadas[9]);
				form.AddField ("misionJugada11", cDG.aMisionesJugadas[10]);
				form.AddField ("misionJugada12", cDG.aMisionesJugadas[11]);
				form.AddField ("misionJugada13", cDG.aMisionesJugadas[12]);
				form.AddField ("misionJugada14", cDG.aMisionesJugadas[13]);
				form.AddField ("misionJugada15", cDG.aMisionesJugadas[14]);
				form.AddField ("misionJugada16", cDG.aMisionesJugadas[15]);
				form.AddField ("misionJugada17", cDG.aMisionesJugadas[16]);
				form.AddField ("misionJugada18", cDG.aMisionesJugadas[17]);
				form.AddField ("misionJugada19", cDG.aMisionesJugadas[18]);
				form.AddField ("misionJugada20", cDG.aMisionesJugadas[19]);
				form.AddField ("misionJugada21", cDG.aMisionesJugadas[20]);
				form.AddField ("misionJugada22", cDG.aMisionesJugadas[21]);
				form.AddField ("misionJugada23", cDG.aMisionesJugadas[22]);
				form.AddField ("misionJugada24", cDG.aMisionesJugadas[23]);
				form.AddField ("misionJugada25", cDG.aMisionesJugadas[24]);
				form.AddField ("misionJugada26", cDG.aMisionesJugadas[25]);
				form.AddField ("misionJugada27", cDG.aMisionesJugadas[26]);
				form.AddField ("misionJugada28", cDG.aMisionesJugadas[27]);
				form.AddField ("misionJugada29", cDG.aMisionesJugadas[28]);
				form.AddField ("misionJugada30", cDG.aMisionesJugadas[29]);
				// vecesRepetida uses the same numbering as misionJugada, from index 0 to 29.
				form.AddField ("vecesRepetida01", cDG.aVecesRepetida[0]);
				form.AddField ("vecesRepetida02", cDG.aVecesRepetida[1]);
				form.AddField ("vecesRepetida03", cDG.aVecesRepetida[2]);
				form.AddField ("vecesRepetida04", cDG.aVecesRepetida[3]);
				form.AddField ("vecesRepetida05", cDG.aVecesRepetida[4]);
				form.AddField ("vecesRepetida06", cDG.aVecesRepetida[5]);
				form.AddField ("vecesRepetida07", cDG.aVecesRepetida[6]);
				form.AddField ("vecesRepetida08", cDG.aVecesRepetida[7]);
				form.AddField ("vecesRepetida09", cDG.aVecesRepetida[8]);
				form.AddField ("vecesRepetida10", cDG.aVecesRepetida[9]);
				form.AddField ("vecesRepetida11", cDG.aVecesRepetida[10]);
				form.AddField ("vecesRepetida12", cDG.aVecesRepetida[11]);
				form.AddField ("vecesRepetida13", cDG.aVecesRepetida[12]);
				form.AddField ("vecesRepetida14", cDG.aVecesRepetida[13]);
				form.AddField ("vecesRepetida15", cDG.aVecesRepetida[14]);
				form.AddField ("vecesRepetida16", cDG.aVecesRepetida[15]);
				form.AddField ("vecesRepetida17", cDG.aVecesRepetida[16]);
				form.AddField ("vecesRepetida18", cDG.aVecesRepetida[17]);
				form.AddField ("vecesRepetida19", cDG.aVecesRepetida[18]);
				form.AddField ("vecesRepetida20", cDG.aVecesRepetida[19]);
				form.AddField ("vecesRepetida21", cDG.aVecesRepetida[20]);
				form.AddField ("vecesRepetida22", cDG.aVecesRepetida[21]);
				form.AddField ("vecesRepetida23", cDG.aVecesRepetida[22]);
				form.AddField ("vecesRepetida24", cDG.aVecesRepetida[23]);
				form.AddField ("vecesRepetida25", cDG.aVecesRepetida[24]);
				form.AddField ("vecesRepetida26", cDG.aVecesRepetida[25]);
				form.AddField ("vecesRepetida27", cDG.aVecesRepetida[26]);
				form.AddField ("vecesRepetida28", cDG.aVecesRepetida[27]);
				form.AddField ("vecesRepetida29", cDG.aVecesRepetida[28]);
				form.AddField ("vecesRepetida30", cDG.aVecesRepetida[29]);

				
				// aqui comunicamos con la cuenta web y le pasamos el formulario que hemos creado
				WWW w = new WWW ("http://juego-servidor.example/register.php", form);
				
				// aqui esperamos hasta que todos los datos hayan pasado por post
				StartCoroutine (registerFunc (w));
			}
		} else {
		// recolocamos los objetos y rellenamos el formulario completo
			register = true;
			ButtonLogin.SetActive(false);
			// The login button is hidden and the register button moves to the spot marked by
			// posBotonRegistrar2.
			ButtonRegister.transform.position = posBotonRegistrar2.transform.position;
			PanelEdad.SetActive(true);
			InputEdad.SetActive(true);
			PanelPoblacion.SetActive(true);
			InputPoblacion.SetActive(true);
			ButtonChico.SetActive (true);
			ButtonChica.SetActive (true);
			ImagenCorrect.SetActive (true);
			// Game data is reset when the form opens, so the registration sends values for a fresh
			// game.
			cDG.ResetearDatosPartidaNueva();
		}
	}

	// al pulsar ok vaciamos message para que el Update no siga mostrando el mensaje
	public void okMessagePulsado(){
		// sonido del boton
		if (sonidoBotones) {
			SoundManager.instance.PlaySingle (sonidoBotones);
		}
		
		// Both the message and the shown text are cleared. Otherwise Update would reopen the panel
		// on the next frame.
		message = string.Empty;
		TextMessage.GetComponent<Text>().text = string.Empty;
		PanelMessage.SetActive (false);
	}
	
	void Update(){
		// en caso de que message sea distinto de vacio nos aparecera la pantalla de mensaje
		if (message != string.Empty) {
			PanelMessage.SetActive (true);
			TextMessage.GetComponent<Text>().text = message;
		}
	}

	// Abrimos el enlace WEB y leemos los datos que nos devuelve, en caso de que los datos son correctos
	// nos cargara en personaje en caso contrario nos mostrara un mensaje
	IEnumerator loginFunc(WWW w){
		// coge lo que nos devulve por la web
		yield return w;
		
		// en caso de que no de error escribe en el cuadro de texto el resultado de la consulta
		if (w.error == null) {
			if (w.text [0] != 'P' && w.text [0] != 'U') {
				// cargamos los datos del stream en los datos globales
				cDG.CargarDatosdeStreamWeb (w.text);
				
				message = string.Empty;
				// The loaded-data notice shows in the message panel on top of the play canvas.
				message = IM.getText ("*datosCargados");
				CanvasLogin.SetActive (false);
				CanvasJugar.SetActive (true);
				// The continue label is rebuilt because the loaded data can change dia and
				// MAXdias.
				TextButtoncontinuar.GetComponent<Text>().text = IM.getText("*continuar") + " " + (cDG.MAXdias - cDG.dia).ToString();
			} else {
				message = string.Empty;
				if (w.text [0] == 'P') {
					message = IM.getText ("*errorPass");
				} else {
					message = IM.getText ("*errorUser");
				}		
			}
		} else {
			// The raw error is only logged. The player sees the localized connection message that
			// replaces it.
			message += "ERROR: " + w.error + "\n";
			Debug.Log(message);
			
			message = string.Empty;
			message = IM.getText("*errorConexion");
			CanvasLogin.SetActive (false);

			// datos globales para poder jugar sin internet
			cDG.idPartida = -1;
			cDG.nombre = user;
			cDG.password = password;
			cDG.idioma = idiomaPortada;
			cDG.bsonidos = bsonidosPortada;
			cDG.GrabarDatosGlobalesPlayerPrefs();

			CanvasnoConexion.SetActive (true);
			// With no connection, continue is hidden, so only a new game can be started.
			ButtonContinuarSinCon.SetActive(false);
		}
	}
	
	// Abrimos el enlace WEB y leemos los datos que nos devuelve, en caso de que los datos son correctos
	// nos llevara al menu inicial en caso contrario nos mostrara un mensaje
	IEnumerator registerFunc(WWW w){
		// coge lo que nos devulve por la web
		yield return w;
		
		// en caso de que no de error escribe en el cuadro de texto el resultado de la consulta
		if(w.error == null)
		{
			// Register reply: 'U' means the user already exists. Any other reply is split on "*-*"
			// into game id and password.
			if(w.text[0] != 'U'){
				// si nos devuelve el id de partida pasamos al menu inicial
				message = string.Empty;
				message = w.text;
				string [] splitString = message.Split(new string[] {"*-*"}, System.StringSplitOptions.None);
				// For example, "42*-*k9" sets idPartida 42 and password "k9". The server's
				// password replaces the typed one.
				cDG.idPartida = int.Parse(splitString[0]);
				cDG.password = splitString[1];
				cDG.nombre = user;
				cDG.idioma = idiomaPortada;
				cDG.edad = edad;
				cDG.bsonidos = bsonidosPortada;				
				cDG.plataforma = Application.platform.ToString();
				if(bmacho){
					cDG.iSexo = 1;
				}else{
					cDG.iSexo = 0;
				}
				cDG.GrabarDatosGlobalesPlayerPrefs();
				
				// Data is saved to PlayerPrefs before leaving the scene.
				Application.LoadLevel("MenuInicial");
			}else{
				// ya exite el usuario y nos debuelve una 'U'
				message = string.Empty;
				message = IM.getText("*userExist");
			}
		}
		else
		{
			// si tenemos error de cnexion copiamos en el mensaje el error
			message += "ERROR: "+w.error+"\n";
			Debug.Log(message);
			
			message = string.Empty;
			message = IM.getText("*errorConexion");
			CanvasLogin.SetActive (false);

			// datos globales para poder jugar sin internet

			cDG.idPartida = -1;
			cDG.nombre = user;
			cDG.password = password;
			cDG.idioma = idiomaPortada;
			cDG.edad = edad;
			cDG.bsonidos = bsonidosPortada;
			if(bmacho){
				cDG.iSexo = 1;
			}else{
				cDG.iSexo = 0;
			}
			cDG.GrabarDatosGlobalesPlayerPrefs();

			CanvasnoConexion.SetActive (true);
			ButtonContinuarSinCon.SetActive(false);
		}
	}
	
	// Abrimos el enlace WEB y coogemos el id de partida que nos devuelve
	// nos llevara al menu inicial en caso contrario nos mostrara un mensaje
	IEnumerator nuevaPartidaFunc(WWW w){
		// coge lo que nos devulve por la web
		yield return w;
		
		// en caso de que no de error escribe en el cuadro de texto el resultado de la consulta
		if(w.error == null)
		{
			// The reply body is the new game id on its own.
			cDG.idPartida = int.Parse (w.text);
			cDG.GrabarDatosGlobalesPlayerPrefs();
			
			Application.LoadLevel("MenuInicial");
		}
		else
		{
			// si tenemos error de cnexion copiamos en el mensaje el error
			message += "ERROR: "+w.error+"\n";
			Debug.Log(message);
			
			message = string.Empty;
			message = IM.getText("*errorConexion");
			CanvasLogin.SetActive (false);
			// On failure idPartida stays as it was, and the formatted data is still saved locally.
			cDG.GrabarDatosGlobalesPlayerPrefs();

			CanvasnoConexion.SetActive (true);
			ButtonContinuarSinCon.SetActive(false);
		}
	}

}
