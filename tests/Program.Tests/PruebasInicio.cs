using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PruebasInicio : PruebaJuego
{
	[Fact]
	public void LosLogosPasanUnoTrasOtroHastaLaPortada()
	{
		Assert.True(Activo("LogoGV"));
		Assert.False(Activo("LogoIxsalia"));
		Ejecutar("wait 2");
		Assert.True(Activo("LogoIxsalia"));
		Assert.False(Activo("LogoGV"));
		Ejecutar("wait 2");
		Assert.True(Activo("LogoRenvavo"));
		Ejecutar("wait 2.1");
		Assert.Equal("escenaPortada", Escena);
	}

	// The title's buttons: the music button switches the music off and on; each exit saves the
	// language and the music setting, which the title shows again after a restart.
	[Theory]
	[InlineData("JugarPulsado", 1, "Castellano")]
	[InlineData("JokatuPulsado", 2, "Euskera")]
	[InlineData("SalirPulsado", 1, "Castellano")]
	public void LaPortadaGuardaIdiomaYSonidoParaElSiguienteArranque(string boton, int pulsacionesMusica, string idioma)
	{
		Ejecutar("wait 6.1");
		Assert.True(Musica.isPlaying);
		for (int i = 0; i < pulsacionesMusica; i++) Ejecutar("click ControlPortada.sonidoPulsado");
		bool sonido = pulsacionesMusica % 2 == 0;
		Assert.Equal(sonido, Musica.isPlaying);
		Assert.Equal(sonido, Activo("ImagenNoMusic"));

		Ejecutar("click ControlPortada." + boton);
		if (boton == "SalirPulsado") Assert.True(EngineHost.QuitRequested);
		else Assert.Equal("MenuInicialBD", Escena);

		Reiniciar();
		Assert.Equal("escenaPortada", Escena);
		Assert.Equal(idioma, Datos.idioma);
		Assert.Equal(sonido, Datos.bsonidos);
		Assert.Equal(sonido, Activo("ImagenNoMusic"));
		Assert.Equal(sonido, Musica.isPlaying);
	}

	// Ok shows only after a pick; the last pick is the one stored (a change of mind is fine).
	[Theory]
	[InlineData(true, "Chico")]
	[InlineData(false, "Chica")]
	[InlineData(false, "Chico", "Chica")]
	public void ElPersonajeElegidoSeGuardaYLlevaALaIntro(bool chico, params string[] clics)
	{
		Ejecutar("load MenuInicial");
		Assert.Equal("Elige tu personaje", Texto("TextSeleccionar"));
		Assert.False(Activo("BotonOk"));
		foreach (string c in clics) Ejecutar("send " + c + " OnMouseDown");
		Assert.True(Activo("BotonOk"));
		Assert.Equal(chico, Activo("ChicoSuelo"));
		Assert.Equal(!chico, Activo("ChicaSuelo"));
		Ejecutar("click ControlMenuInicial.BotnOkPulsado");
		Assert.Equal("Intro", Escena);
		Assert.Equal(chico, Datos.bChico);
		Assert.Equal(chico ? 1 : 0, PlayerPrefs.GetInt("bChico"));
	}

	// Five panels of 3, 2, 2, 2 and 2 lines: Next on all but a panel's last line, then its Ok;
	// each later panel highlights its bar. A Next past a panel's last line changes nothing.
	[Theory]
	[InlineData("Castellano", "Te damos la bienvenida a tu pueblo. Vas a vivir aquí 30 días.")]
	[InlineData("Euskera", "Ongi etorri zure herrira. Hemen 30 egun biziko dituzu.")]
	public void LaIntroPasaLosCincoPanelesYLlevaALaCiudad(string idioma, string primera)
	{
		Datos.idioma = idioma;
		Ejecutar("load Intro", "wait 3");
		Assert.Equal(primera, Texto("TextoIntroNormal"));
		string[] paneles = { "Normal", "Dinero", "Familia", "Amigos", "Emocional" };
		string[] barras = { null, "BarraDinero", "BarraFamilia", "BarraAmigos", "BarraEmocional" };
		int frase = 1;
		for (int p = 0; p < paneles.Length; p++)
		{
			string texto = "TextoIntro" + paneles[p];
			int lineas = p == 0 ? 3 : 2;
			for (int l = 1; l <= lineas; l++, frase++)
			{
				if (l > 1) Ejecutar("click ControlIntro.NextClickado", "wait 3");
				Assert.Equal(Clave("*frase" + frase), Texto(texto));
				Assert.Equal(l < lineas, Activo("BotonNext" + paneles[p]));
				Assert.Equal(l == lineas, Activo("BotonOK" + paneles[p]));
			}
			Ejecutar("click ControlIntro.NextClickado", "wait 3");
			Assert.Equal(Clave("*frase" + (frase - 1)), Texto(texto));
			Assert.True(Activo("Panel" + paneles[p]));
			for (int b = 1; b < barras.Length; b++) Assert.Equal(b == p, Late(barras[b]));
			Ejecutar("click ControlIntro.Ok" + paneles[p] + "Clickado", "wait 3");
			Assert.False(Activo(texto));
		}
		Assert.Equal("escenaCiudad", Escena);
	}

	[Fact]
	public void ElPrimerDiaMuestraLosDiezObjetivos()
	{
		Ejecutar("load escenaCiudad", "wait 3");
		Assert.Equal("30", Texto("TextDia"));
		Assert.False(Andando);
		for (int i = 1; i <= 10; i++)
		{
			if (i > 1) Ejecutar("click ControlCiudad.NextMensajeInicialClickado", "wait 3");
			Assert.Equal(Clave("*objetivo" + i), Texto("TextMensajeInicial"));
			Assert.Equal(i == 3, Activo("ImagenInicial"));
			Assert.Equal(i == 10, Activo("BotonOkMensajeInicial"));
		}
		Ejecutar("click ControlCiudad.NextMensajeInicialClickado", "wait 3");
		Assert.Equal(Clave("*objetivo10"), Texto("TextMensajeInicial"));
		Ejecutar("click ControlCiudad.OkMensajeInicialClickado");
		Assert.False(Activo("PanelMensajeInicial"));
		Assert.True(Andando);
		Assert.True(Activo("BotonMensaje"));
	}

	// Days left are MAXdias - dia; from day 30 on the city sends to the ending. Back from a
	// mission, the player stands 5 in front of the mission's place and no mission is active.
	[Theory]
	[InlineData(12, -1, "18")]
	[InlineData(29, 24, "1")]
	[InlineData(30, -1, null)]
	[InlineData(31, 24, null)]
	public void LosDiasQuedanYElUltimoLlevaAlFinal(int dia, int mision, string quedan)
	{
		Datos.dia = dia;
		Misiones.misionActiva = mision;
		Ejecutar("load escenaCiudad");
		if (quedan == null)
		{
			Assert.Equal("escenaFinal", Escena);
			return;
		}
		Assert.Equal(quedan, Texto("TextDia"));
		Assert.Equal(-1, Misiones.misionActiva);
		if (mision >= 0)
		{
			Transform pos = Consola.Buscar("pos_" + Misiones.arrayMisiones[mision].localizacion).transform;
			Assert.Equal(0f, Vector3.Distance(pos.position + pos.forward * 5, Consola.Buscar("chico").transform.position), 3);
		}
	}

	// Each opening of the phone deals two unplayed missions of different types, never of the
	// type of the mission just played, labelled with their names.
	[Theory]
	[InlineData(-1, 0)]
	[InlineData(45, 30)]
	public void ElMovilOfreceDosMisionesNoJugadasDeTiposDistintos(int anterior, int jugadas)
	{
		Datos.dia = 1;
		for (int d = 0; d < jugadas; d++) Datos.aMisionesJugadas[d] = d;
		Misiones.misionActiva = anterior;
		Ejecutar("load escenaCiudad");
		for (int vez = 0; vez < 15; vez++)
		{
			Ejecutar("click ControlCiudad.PulsadoBotonMensajeMovilUI");
			int o1 = Oferta(1), o2 = Oferta(2);
			Assert.NotEqual(Tipo(o1), Tipo(o2));
			Assert.False(Datos.esMisionJugada(o1) || Datos.esMisionJugada(o2));
			if (anterior >= 0) Assert.DoesNotContain(Tipo(anterior), new[] { Tipo(o1), Tipo(o2) });
		}
		Assert.Equal(TipoEstado.enOferta, Misiones.estado);
	}

	// The chosen offer becomes the active mission with its character, glow and arrow at its
	// place; the rejected one costs 5 of cash (money) or 0.05 of its bar.
	// The seeds deal a rejected offer of each type: A, D, F, E.
	[Theory]
	[InlineData(1, 1)]
	[InlineData(2, 1)]
	[InlineData(1, 5)]
	[InlineData(1, 4)]
	public void ElegirUnaOfertaActivaLaMisionYCobraLaRechazada(int boton, int semilla)
	{
		Datos.dia = 1;
		Ejecutar("load escenaCiudad");
		UnityEngine.Random.InitState(semilla);
		Ejecutar("click ControlCiudad.PulsadoBotonMensajeMovilUI");
		int elegida = Oferta(boton), rechazada = Oferta(3 - boton);
		float[] antes = Barras();
		// A second press on either offer changes nothing.
		Ejecutar("click ControlCiudad.Boton" + boton + "Pulsado", "click ControlCiudad.Boton" + (3 - boton) + "Pulsado", "wait 0.1");
		Assert.Equal(elegida, Misiones.misionActiva);
		Assert.Equal(TipoEstado.ofertaSelecionada, Misiones.estado);
		Assert.False(Andando);
		// Locked while the rejected offer is charged: touching the destination enters nothing yet.
		Ejecutar("send particulillas OnTriggerEnter chico");
		Assert.Equal("escenaCiudad", Escena);
		Mision m = Misiones.arrayMisiones[elegida];
		Vector3 destino = Consola.Buscar("pos_" + m.localizacion).transform.position;
		Assert.Equal(0f, Vector3.Distance(destino, Consola.Buscar("particulillas").transform.position), 3);
		Assert.Equal(0f, Vector3.Distance(destino, Consola.Buscar(m.secundario.ToString()).transform.position), 3);
		Transform flecha = Consola.Buscar("FlechaGuiaDummyChico").transform;
		Assert.True(Activo("FlechaGuiaDummyChico"));
		Assert.Equal(1f, Vector3.Dot(flecha.forward, (destino - flecha.position).normalized), 3);

		Ejecutar("wait 5.5");
		float[] despues = Barras();
		int tipo = (int)Tipo(rechazada);
		for (int b = 0; b < 4; b++)
			Assert.Equal(antes[b] - (b != tipo ? 0f : tipo == 0 ? 5f : 0.05f), despues[b], 4);
		Assert.False(Activo("CanvasMovilChico"));
		Assert.True(Activo("Barritas"));
	}

	// A bar counts from its old value to the new one over about a second and ends on it. The money
	// label counts the cash; its slider shows the cash's share of 500, full at or above it.
	[Theory]
	[InlineData('D', 300f, 320f, " 620€ \u0008", 1f)]
	[InlineData('D', 620f, -420f, " 200€ \u0008", 0.4f)]
	[InlineData('F', 0.2f, 0.6f, " 80 % \u0008 ", 0.8f)]
	public void LasBarrasCuentanHastaElValorNuevo(char barra, float antes, float cambio, string final, float valor)
	{
		Datos.dia = 1;
		if (barra == 'D') Datos.SumarDineroCash(antes - Datos.fDineroCash);
		else Datos.fFamilia = antes;
		Ejecutar("load escenaCiudad");
		ControlBarras barras = Consola.Buscar("Barritas").GetComponent<ControlBarras>();
		if (barra == 'D') barras.ActualizarBarraDineroCash(cambio);
		else barras.ActualizarBarraFamilia(cambio);
		Text texto = barra == 'D' ? barras.TextoDinero : barras.TextoFamilia;
		Slider slider = barra == 'D' ? barras.BarraDinero : barras.BarraFamilia;
		float escala = barra == 'D' ? 1 : 100;

		Ejecutar("wait 0.1");
		// Still counting: the label is nearer the old value than the new one.
		float mostrado = float.Parse(new string(texto.text.Where(char.IsDigit).ToArray()));
		Assert.True(Math.Abs(mostrado - antes * escala) < Math.Abs(mostrado - (antes + cambio) * escala));
		Ejecutar("wait 1.2");
		Assert.Equal(final, texto.text);
		Assert.Equal(valor, slider.value, 4);
	}

	// After a gambling mission is chosen, the first bet alert not yet shown opens (1..7, once each).
	[Theory]
	[InlineData(0, 1)]
	[InlineData(3, 4)]
	[InlineData(7, 0)]
	public void LasMisionesDeApuestaMuestranUnaAlertaNueva(int yaMostradas, int esperada)
	{
		Datos.dia = 1;
		for (int i = 1; i <= yaMostradas; i++) Datos.SetAlertaMostrada(i);
		Ejecutar("load escenaCiudad");
		int boton = 0;
		for (int vez = 0; vez < 100 && boton == 0; vez++)
		{
			Ejecutar("click ControlCiudad.PulsadoBotonMensajeMovilUI");
			boton = Apuesta(Oferta(1)) ? 1 : Apuesta(Oferta(2)) ? 2 : 0;
		}
		Ejecutar("click ControlCiudad.Boton" + boton + "Pulsado", "wait 8");
		Assert.Equal(esperada > 0, Activo("PanelAlertasApostar"));
		Assert.Equal(esperada == 0, Andando);
		if (esperada == 0) return;
		Assert.Equal(Clave("*alerta" + esperada), Texto("TextAlertasApostar"));
		Assert.True(Datos.esAlertaMostrada(esperada));
		Ejecutar("click ControlCiudad.BotonOkAlertaApuetaPulsado");
		Assert.False(Activo("PanelAlertasApostar"));
		Assert.True(Andando);
	}

	// At most one entry alert, in order: win flag (10), loss flag (7..9), then bars at 0.3 or
	// below: emotions 11..14, friends 14..18, family 18..20, money 20..24; each shown once.
	[Theory]
	[InlineData(true, false, 0.2f, 0.5f, 0.5f, 250f, "", 10)]
	[InlineData(true, false, 0.2f, 0.5f, 0.5f, 250f, "10", 0)]
	[InlineData(false, true, 0.5f, 0.5f, 0.5f, 250f, "", 7)]
	[InlineData(false, true, 0.5f, 0.5f, 0.5f, 250f, "7", 8)]
	[InlineData(false, false, 0.3f, 0.2f, 0.5f, 250f, "", 11)]
	[InlineData(false, false, 0.2f, 0.2f, 0.5f, 250f, "11,12,13,14", 0)]
	[InlineData(false, false, 0.5f, 0.2f, 0.5f, 250f, "14", 15)]
	[InlineData(false, false, 0.5f, 0.5f, 0.3f, 100f, "", 18)]
	[InlineData(false, false, 0.5f, 0.5f, 0.5f, 150f, "20", 21)]
	[InlineData(false, false, 0.31f, 0.31f, 0.31f, 160f, "", 0)]
	public void AlEntrarEnLaCiudadSaleComoMuchoUnaAlerta(bool ganar, bool perder, float emocional, float amigos, float familia, float cash, string mostradas, int esperada)
	{
		Datos.dia = 3;
		Datos.fEmocional = emocional;
		Datos.fAmigos = amigos;
		Datos.fFamilia = familia;
		Datos.fDineroCash = cash;
		Datos.fDinero = cash / Datos.MAXDinero;
		foreach (string a in mostradas.Split(',', StringSplitOptions.RemoveEmptyEntries)) Datos.SetAlertaMostrada(int.Parse(a));
		Misiones.bPosibleAlertaGanar = ganar;
		Misiones.bPosibleAlertaPerder = perder;
		Ejecutar("load escenaCiudad", "wait 3");
		Assert.False(Misiones.bPosibleAlertaGanar || Misiones.bPosibleAlertaPerder);
		Assert.Equal(esperada > 0, Activo("PanelAlertasEntrada"));
		Assert.Equal(esperada == 0, Activo("BotonMensaje"));
		if (esperada == 0) return;
		Assert.Equal(Clave("*alerta" + esperada), Texto("TextAlertasEntrada"));
		Assert.True(Datos.esAlertaMostrada(esperada));
		Assert.False(Andando);
		Ejecutar("click ControlCiudad.BotonOkAlertaEntrarCityPulsado");
		Assert.False(Activo("PanelAlertasEntrada"));
		Assert.True(Activo("BotonMensaje"));
		Assert.True(Andando);
	}

	// The menu phone: the language button switches and reloads the texts, the sound button
	// switches sound off and on, exit saves and goes to the title. While it is open the offers
	// phone does not open.
	[Theory]
	[InlineData(true, "Castellano", "Euskera", "Salir", "Irten")]
	[InlineData(false, "Euskera", "Castellano", "Irten", "Salir")]
	public void ElMovilDelMenuCambiaIdiomaYSonidoYSale(bool chico, string idioma, string otro, string salir, string salirOtro)
	{
		string s = chico ? "Chico" : "Chica";
		Datos.dia = 2;
		Datos.bChico = chico;
		Datos.idioma = idioma;
		Ejecutar("load escenaCiudad", "click ControlCiudad.PulsadoBotonMenuMovilUI");
		Assert.True(Activo("CanvasMovilMenu" + s));
		Assert.False(Activo("BotonMenu"));
		Assert.Equal(salir, Texto("TextBotonSalir"));
		Assert.Equal(Clave(otro == "Euskera" ? "*euskera" : "*castellano"), Texto("TextBotonIdioma"));
		Ejecutar("click ControlCiudad.PulsadoBotonMensajeMovilUI");
		Assert.False(Activo("CanvasMovil" + s));

		Ejecutar("click ControlCiudad.BotonIdiomaPulsado");
		Assert.Equal(otro, Datos.idioma);
		Assert.Equal(salirOtro, Texto("TextBotonSalir"));
		Assert.Equal(Clave(idioma == "Euskera" ? "*euskera" : "*castellano"), Texto("TextBotonIdioma"));
		Assert.Equal(otro, PlayerPrefs.GetString("idioma"));

		Assert.Equal(Clave("*sonidooff"), Texto("TextBotonSonido"));
		Ejecutar("click ControlCiudad.BotonSonidoPulsado");
		Assert.False(Datos.bsonidos);
		Assert.False(Musica.isPlaying);
		Assert.Equal(Clave("*sonidoon"), Texto("TextBotonSonido"));
		Ejecutar("click ControlCiudad.BotonSonidoPulsado");
		Assert.True(Datos.bsonidos);
		Assert.True(Musica.isPlaying);

		Ejecutar("click ControlCiudad.BotonCerrarMenuPulsado");
		Assert.False(Activo("CanvasMovilMenu" + s));
		Ejecutar("click ControlCiudad.PulsadoBotonMenuMovilUI", "click ControlCiudad.BotonSalirPulsado");
		Assert.Equal("escenaPortada", Escena);
		Assert.Equal(TipoEstado.nada, Misiones.estado);
		Assert.Equal(chico ? 1 : 0, PlayerPrefs.GetInt("bChico"));
	}

	static AudioSource Musica { get { return SoundManager.instance.musicSource; } }
	static bool Andando { get { return Consola.Buscar(Datos.bChico ? "chico" : "chica").GetComponent<UnityChanControlScriptWithRgidBodyJoystick>().enabled; } }
	static TipoMision Tipo(int mision) { return Misiones.arrayMisiones[mision].tipoDeMision; }
	static bool Apuesta(int mision) { return mision <= 10 && mision != 8; }
	static float[] Barras() { return new[] { Datos.fDineroCash, Datos.fFamilia, Datos.fAmigos, Datos.fEmocional }; }

	/// <summary>The mission an offer's button shows, read back from its label.</summary>
	static int Oferta(int boton)
	{
		string texto = Texto("TextBoton" + boton);
		int m = Array.FindIndex(Misiones.arrayMisiones, x => Clave("*" + x.nombreMision) == texto);
		Assert.True(m >= 0, "unknown offer label: " + texto);
		return m;
	}

	/// <summary>Whether the bar pulses over a few frames.</summary>
	static bool Late(string barra)
	{
		Transform t = Consola.Buscar(barra).transform;
		bool late = false;
		for (int i = 0; i < 20; i++)
		{
			Ejecutar("wait 0.02");
			late |= t.localScale.x > 1.01f;
		}
		return late;
	}

	/// <summary>Starts the program again from its saved PlayerPrefs file and waits for the title.</summary>
	void Reiniciar()
	{
		string nueva = Path.Combine(carpeta, "reinicio");
		Directory.CreateDirectory(nueva);
		if (File.Exists(Path.Combine(carpeta, "PlayerPrefs.txt")))
			File.Copy(Path.Combine(carpeta, "PlayerPrefs.txt"), Path.Combine(nueva, "PlayerPrefs.txt"));
		PlayerPrefs.Folder = nueva;
		Consola.Preparar();
		Ejecutar("load escenaLogos", "wait 6.1");
	}
}
