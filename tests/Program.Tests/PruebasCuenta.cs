// The account scene (MenuInicialBD) against the game server stand-in on loopback.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

/// <summary>
/// Lists IDisposable again so that the interface maps to the new Dispose below, which stops the
/// server before the base class removes the test's folder.
/// </summary>
public class PruebasCuenta : PruebaJuego, IDisposable
{
	// HttpClient reads HTTP_PROXY once per process: one port for every test, set before any request.
	static int puerto;

	[ModuleInitializer]
	internal static void ApuntarAlServidor()
	{
		// Port 0 makes the operating system pick a free port; its number is read back from the
		// bound endpoint.
		TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
		libre.Start();
		puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
		// Releases the port so that each test's ServidorJuego can bind the same number later.
		libre.Stop();
		Environment.SetEnvironmentVariable("HTTP_PROXY", "http://127.0.0.1:" + puerto);
	}

	/// <summary>
	/// Stays null in tests that never call Arrancar; with nothing listening on the proxy port, the
	/// game's requests fail.
	/// </summary>
	ServidorJuego servidor;
	/// <summary>
	/// Lies inside the test's temporary folder, so the base Dispose deletes it with the rest.
	/// </summary>
	string Cuentas { get { return Path.Combine(carpeta, "cuentas.txt"); } }

	/// <summary>
	/// Each test that calls this gets its own server and an empty accounts file, which is why the
	/// first account's game id is 1.
	/// </summary>
	void Arrancar()
	{
		Directory.CreateDirectory(carpeta);
		servidor = new ServidorJuego(puerto, Cuentas);
		servidor.Iniciar();
	}

	/// <summary>
	/// The server stops first because its accounts file is in the folder that base.Dispose deletes;
	/// the ?. covers tests that never started one.
	/// </summary>
	public new void Dispose()
	{
		servidor?.Parar();
		base.Dispose();
	}

	// The title screen's button (JugarPulsado: Castellano, JokatuPulsado: Euskera) opens the account scene.
	static void Portada(string boton)
	{
		// The short waits let the scene start before the click and finish loading the next scene
		// after it.
		Ejecutar("load escenaPortada", "wait 0.1", "click ControlPortada." + boton, "wait 0.1");
	}

	// Types into the inputs given (null: left empty) and ends their edit.
	static void Rellenar(string user, string pass, string edad = null, string poblacion = null)
	{
		// Name and value pairs, stepped by two; a null value skips that input, so edad = null
		// leaves the age empty. The click then calls the matching handler, such as
		// database.edadRellenado.
		string[] campos = { "User", user, "Pass", pass, "Edad", edad, "Poblacion", poblacion };
		for (int i = 0; i < campos.Length; i += 2)
			if (campos[i + 1] != null)
				Ejecutar("type TextInput" + campos[i] + " " + campos[i + 1], "click database." + campos[i].ToLower() + "Rellenado");
	}

	static void Pulsar(string metodo) { Ejecutar("click database." + metodo, "wait 0.1"); }

	/// <summary>
	/// registerPulsado is pressed twice: the first press opens the registration form, the second
	/// sends it. antesDeEnviar runs between filling and sending, so anything it sets goes with the
	/// registration.
	/// </summary>
	static void Registrar(string user, string pass, string edad, string poblacion, bool chica, Action antesDeEnviar = null)
	{
		Pulsar("registerPulsado");
		Rellenar(user, pass, edad, poblacion);
		if (chica) Pulsar("chicaPulsado");
		antesDeEnviar?.Invoke();
		Pulsar("registerPulsado");
	}

	// Logging in later from another device: nothing of the account is kept here.
	void OtroDispositivo()
	{
		// Clears the game data in memory and points PlayerPrefs at an empty subfolder, so a login
		// afterwards can only get the account from the server.
		Datos.ResetearDatosPartidaNueva();
		PlayerPrefs.Folder = Path.Combine(carpeta, "otro");
	}

	static string Mensaje()
	{
		// Returns null when no message panel is shown, so comparing it with an expected key fails.
		return Activo("PanelMessage") ? Texto("TextMessage") : null;
	}

	[Theory]
	[InlineData("JugarPulsado", "ana", "secreto", "15", "Bilbo", true)]
	[InlineData("JokatuPulsado", "iker", "pasahitza", "40", "Getxo", false)]
	public void RegistrarCreaLaCuentaYUnSegundoRegistroDelMismoUsuarioNoEntra(string boton, string user, string pass, string edad, string poblacion, bool chica)
	{
		Arrancar();
		Portada(boton);
		Pulsar("registerPulsado");
		Assert.True(Activo("PanelEdad") && Activo("InputPoblacion") && Activo("ButtonChica"));
		Assert.False(Activo("ButtonLogin"));
		Rellenar(user, pass, edad, poblacion);
		if (chica) Pulsar("chicaPulsado");
		Pulsar("registerPulsado");

		Assert.Equal("MenuInicial", Escena);
		Assert.Equal(1, Datos.idPartida);
		Assert.Equal(pass, Datos.password);
		Assert.Equal(user, Datos.nombre);
		Assert.Equal(int.Parse(edad), Datos.edad);
		// iSexo is 0 for a girl and 1 otherwise.
		Assert.Equal(chica ? 0 : 1, Datos.iSexo);
		Assert.Equal(1, PlayerPrefs.GetInt("idPartida"));
		Assert.Equal(pass, PlayerPrefs.GetString("password"));

		// Same user name with a different password, age, town and sex: only the name decides that
		// the account already exists.
		Ejecutar("load MenuInicialBD", "wait 0.1");
		Registrar(user, "otra", "20", "Leioa", !chica);
		Assert.Equal(Clave("*userExist"), Mensaje());
		Assert.Equal("MenuInicialBD", Escena);
		Ejecutar("click database.okMessagePulsado");
		Assert.False(Activo("PanelMessage"));
	}

	[Theory]
	[InlineData("ana", "secreto", null, "Bilbo")]
	public void RegistrarSinTodosLosDatosNoEnviaNada(string user, string pass, string edad, string poblacion)
	{
		Arrancar();
		Portada("JugarPulsado");
		Registrar(user, pass, edad, poblacion, false);
		Assert.Equal(Clave("*todosLosDatos"), Mensaje());
		Assert.Equal("MenuInicialBD", Escena);
		// The missing age stops the request, so the server writes no accounts file.
		Assert.False(File.Exists(Cuentas));
	}

	[Theory]
	[InlineData("ana", null, "*todosLosDatos")]
	[InlineData("ana", "mala", "*errorPass")]
	[InlineData("nadie", "secreto", "*errorUser")]
	public void EntrarConDatosQueNoValenDejaElLogin(string user, string pass, string clave)
	{
		Arrancar();
		Portada("JugarPulsado");
		Registrar("ana", "secreto", "15", "Bilbo", false);
		OtroDispositivo();
		Portada("JokatuPulsado");
		Rellenar(user, pass);
		Pulsar("loginPulsado");
		Assert.Equal(Clave(clave), Mensaje());
		Assert.True(Activo("CanvasLogin"));
		Assert.False(Activo("CanvasJugar"));
		// An id of -1 means no saved game was loaded.
		Assert.Equal(-1, Datos.idPartida);
	}

	// The saved game comes back whole; the language is the one chosen on the title screen this time.
	[Theory]
	[InlineData("JugarPulsado", "JokatuPulsado", "Euskera", 12, 3, 7, 320f, .8f)]
	[InlineData("JokatuPulsado", "JugarPulsado", "Castellano", 29, 28, 15, 40f, .1f)]
	public void EntrarCargaLaPartidaGuardadaYOfreceContinuar(string botonRegistro, string botonEntrar, string idioma, int dia, int diaMision, int mision, float cash, float familia)
	{
		Arrancar();
		Portada(botonRegistro);
		Registrar("ana", "secreto", "15", "Bilbo", true, () =>
		{
			Datos.dia = dia;
			Datos.SetMisionJugada(diaMision, mision);
			// Adds the difference so that the cash ends exactly at the value: from 250, adding 70
			// gives 320.
			Datos.SumarDineroCash(cash - Datos.fDineroCash);
			Datos.fFamilia = familia;
		});
		OtroDispositivo();
		Portada(botonEntrar);
		Rellenar("ana", "secreto");
		Pulsar("loginPulsado");

		Assert.Equal(Clave("*datosCargados"), Mensaje());
		Assert.False(Activo("CanvasLogin"));
		Assert.True(Activo("CanvasJugar"));
		// The label shows the days left, 30 - dia: day 12 shows 18.
		Assert.Equal(Clave("*continuar") + " " + (30 - dia), Texto("TextBotoncontinuar"));
		Assert.Equal(Clave("*nuevaPartida"), Texto("TextBotonNuevaPartida"));
		Assert.Equal((1, "ana", 0, 15, idioma), (Datos.idPartida, Datos.nombre, Datos.iSexo, Datos.edad, Datos.idioma));
		// fDinero is the cash over 500: 320 gives 0.64.
		Assert.Equal((dia, mision, cash, cash / 500f, familia), (Datos.dia, Datos.aMisionesJugadas[diaMision], Datos.fDineroCash, Datos.fDinero, Datos.fFamilia));
		Pulsar("ContinuarPulsado");
		Assert.Equal("escenaCiudad", Escena);
	}

	[Fact]
	public void NuevaPartidaGuardaUnaPartidaNuevaConSuId()
	{
		Arrancar();
		Portada("JugarPulsado");
		// Registered at day 9, so the day 0 checked below shows that the new game was reset.
		Registrar("ana", "secreto", "15", "Bilbo", false, () => Datos.dia = 9);
		// Each new game of the account takes the next id: 2, then 3.
		for (int id = 2; id <= 3; id++)
		{
			Portada("JugarPulsado");
			Rellenar("ana", "secreto");
			Pulsar("loginPulsado");
			Pulsar("NuevaPartidaPulsado");
			Assert.Equal("MenuInicial", Escena);
			Assert.Equal((id, 0), (Datos.idPartida, Datos.dia));
			Assert.Equal(id, PlayerPrefs.GetInt("idPartida"));
		}
		// The new game is the one the server keeps: the next login loads it at day 0.
		OtroDispositivo();
		Portada("JugarPulsado");
		Rellenar("ana", "secreto");
		Pulsar("loginPulsado");
		// The login loads the last new game (id 3), not the first one at day 9.
		Assert.Equal((3, 0), (Datos.idPartida, Datos.dia));
		Assert.Equal(Clave("*continuar") + " 30", Texto("TextBotoncontinuar"));
	}

	// A suggestion typed at the ending goes with the next game: a new game of the account, or a new account.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void LaSugerenciaDelFinalLlegaAlServidorConLaPartidaNueva(bool cuentaNueva)
	{
		Arrancar();
		Portada("JugarPulsado");
		Registrar("ana", "secreto", "15", "Bilbo", false);
		Datos.SetSugerencia("Más misiones con amigos");
		Portada("JugarPulsado");
		if (cuentaNueva) Registrar("iker", "pasahitza", "40", "Getxo", false);
		else
		{
			Rellenar("ana", "secreto");
			Pulsar("loginPulsado");
			Pulsar("NuevaPartidaPulsado");
		}
		Assert.Equal("MenuInicial", Escena);
		// Reads the accounts file's second line, which the second request writes, URL-decodes it
		// and expects the suggestion as its own field between ampersands.
		Assert.Contains("&Sugerencia=Más misiones con amigos&", WebUtility.UrlDecode(File.ReadAllLines(Cuentas)[1]));
	}

	[Theory]
	[InlineData("loginPulsado")]
	[InlineData("registerPulsado")]
	public void SinConexionSeJuegaSinCuenta(string boton)
	{
		// No Arrancar here, so no server answers on the proxy port.
		Portada("JugarPulsado");
		// Login is the form the screen opens on; register needs a first press to open its own
		// form.
		if (boton == "registerPulsado") Pulsar(boton);
		Rellenar("ana", "secreto", "15", "Bilbo");
		Pulsar(boton);

		Assert.Equal(Clave("*errorConexion"), Mensaje());
		Assert.False(Activo("CanvasLogin"));
		Assert.True(Activo("CanvasNoConexion") && Activo("TextBotonNuevaPartidaSinCon"));
		Assert.False(Activo("ButtonContinuarSinCon"));
		// The name and password typed are kept even though no game id was given.
		Assert.Equal((-1, "ana", "secreto"), (Datos.idPartida, Datos.nombre, Datos.password));
		Assert.Equal(-1, PlayerPrefs.GetInt("idPartida"));
		Pulsar("NuevaPartidaSinConPulsado");
		Assert.Equal("MenuInicial", Escena);
	}
}
