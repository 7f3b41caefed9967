// The gambling missions, played from the city: pick the offer, touch the destination, play, leave.
// Then the rules they rest on: poker hands, the scratch-card win, reta's results, the wheel, the stake.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PruebasApuestas : PruebaJuego
{
	static float Cash { get { return Datos.fDineroCash; } }

	/// <summary>The phone's first offer is the mission (the seed rolls it), its bet alert's Ok, then the Player at the destination.</summary>
	static void EntrarDesdeCiudad(int mision, int semilla, string escena, string tocaAntes = null)
	{
		Datos.dia = 3;
		Ejecutar("load escenaCiudad", "wait 0.5");
		UnityEngine.Random.InitState(semilla);
		Ejecutar("click ControlCiudad.PulsadoBotonMensajeMovilUI");
		Assert.Equal(Clave("*" + Misiones.arrayMisiones[mision].nombreMision), Texto("TextBoton1"));
		Ejecutar("click ControlCiudad.Boton1Pulsado", "wait 6", "click ControlCiudad.BotonOkAlertaApuetaPulsado");
		if (tocaAntes != null)
		{
			// Only the Player enters.
			Ejecutar("send particulillas OnTriggerEnter " + tocaAntes);
			Assert.Equal("escenaCiudad", Escena);
		}
		Ejecutar("send particulillas OnTriggerEnter chico");
		Assert.Equal(escena, Escena);
		Assert.Equal(TipoEstado.enJuego, Misiones.estado);
		Assert.Equal(mision, Misiones.misionActiva);
	}

	/// <summary>The intro's three lines, up to its Ok.</summary>
	static void Intro()
	{
		Ejecutar("wait 0.5");
		Assert.False(Activo("ButtonOkIntro"));
		Ejecutar("click ControlIntroCandy.NextClickado", "click ControlIntroCandy.NextClickado", "wait 3");
		Assert.Equal(Clave("*frase3"), Texto("TextoIntro"));
		Assert.True(Activo("ButtonOkIntro"));
	}

	/// <summary>Leaving: the mission is marked played on its day, the next day starts in the city.</summary>
	static void Salir(string salir, int mision, float cash)
	{
		Ejecutar("click " + salir, "wait 3.1");
		Assert.Equal("escenaCiudad", Escena);
		Assert.Equal(4, Datos.dia);
		Assert.Equal(mision, Datos.aMisionesJugadas[3]);
		Assert.Equal(TipoEstado.nada, Misiones.estado);
		Assert.Equal(cash, Cash);
	}

	/// <summary>The replay alert after a replay: its text, then its Ok.</summary>
	static void Alerta(string juego, string clave)
	{
		Ejecutar("click " + juego + ".RejugarPulsado", "wait 2");
		Assert.Equal(Clave(clave), Texto("TextAlertaJuego"));
		Assert.True(Activo("ButtonOkAlerta"));
		Ejecutar("click " + juego + ".OkAlertaJuegoPulsado");
	}

	/// <summary>A roulette round: stake button, colour, spin; the stake is won on the colour bet, else lost.</summary>
	static void RondaRuleta(string boton, string color, string clave, int apuesta)
	{
		float antes = Cash;
		Ejecutar("click ControlDineritoApuestas." + boton, "click ControlJuegoRuleta." + color);
		Assert.Equal(Clave("*apostar") + Clave(clave) + apuesta + "€", Texto("TextApostar"));
		Ejecutar("click ControlJuegoRuleta.AceptarApuesta");
		Assert.True(Activo("PrefabRuleton"));
		Ejecutar("wait 12.2");
		bool gana = Texto("TextResultati") == Clave(clave);
		Assert.Equal(antes + (gana ? apuesta : -apuesta), Cash);
		Assert.True(gana ? Misiones.bPosibleAlertaGanar : Misiones.bPosibleAlertaPerder);
		Assert.True(Activo("ButtonRejugar") && Activo("ButtonSalir"));
	}

	[Fact]
	public void RuletaDesdeLaCiudad()
	{
		EntrarDesdeCiudad(0, 35, "escenaRuleta", "crupier");
		Intro();
		Ejecutar("click ControlJuegoRuleta.OkIntroTerminado", "wait 2.1");
		RondaRuleta("MasPulsado", "RojoPulsado", "*rojo", 20);
		Datos.fDineroCash = 650;
		Alerta("ControlJuegoRuleta", "*alerta2");
		RondaRuleta("MenosPulsado", "NegroPulsado", "*negro", 10);
		Datos.fDineroCash = 300;
		Ejecutar("click ControlJuegoRuleta.RejugarPulsado");
		RondaRuleta("MasPulsado", "NegroPulsado", "*negro", 20);
		Alerta("ControlJuegoRuleta", "*alerta1");
		Assert.Equal(3, Datos.aVecesRepetida[3]);
		RondaRuleta("MasPulsado", "RojoPulsado", "*rojo", 30);
		Salir("ControlJuegoRuleta.SalirPulsado", 0, Cash);
	}

	/// <summary>Deal, hold, redraw: held cards stay, the others are new; the cash moves by the payout shown.</summary>
	static void ManoPoker(params int[] guardadas)
	{
		Assert.True(Activo("Carta1Back") && Activo("ButtonRepartir"));
		Ejecutar("click ControlJuegoPoker.RepartirPulsado");
		Assert.False(Activo("Carta1Back") || Activo("ButtonMas"));
		ControlJuegoPoker poker = GameObject.Find("objetoJuegoPoker").GetComponent<ControlJuegoPoker>();
		int[] valores = (int[])poker.aValorCartas.Clone(), palos = (int[])poker.aTipoCartas.Clone();
		foreach (int g in guardadas) Ejecutar("toggle Hold" + g);
		float antes = Cash;
		Ejecutar("click ControlJuegoPoker.Repartir2Pulsado");
		for (int i = 0; i < 5; i++)
		{
			// A held card stays in its place; a new one is none of the hand's first five.
			bool estaba = Array.Exists(new[] { 0, 1, 2, 3, 4 }, j => valores[j] == poker.aValorCartas[i] && palos[j] == poker.aTipoCartas[i]);
			if (Array.IndexOf(guardadas, i + 1) >= 0) Assert.True(valores[i] == poker.aValorCartas[i] && palos[i] == poker.aTipoCartas[i]);
			else Assert.False(estaba);
		}
		Ejecutar("wait 2.1");
		string resultado = Texto("TextResultado");
		int neto = int.Parse(resultado.Substring(resultado.LastIndexOf(' ') + 1).TrimEnd('€'));
		Ejecutar("wait 6.1");
		Assert.Equal(antes + neto, Cash);
		Assert.True(Activo("ButtonRejugar"));
	}

	[Fact]
	public void PokerDesdeLaCiudad()
	{
		EntrarDesdeCiudad(2, 14, "escenaPoker");
		Intro();
		Ejecutar("click ControlJuegoPoker.OkIntroTerminado", "click ControlDineritoApuestas.MasPulsado");
		Assert.Equal("20€", Texto("DineritoApuestas"));
		ManoPoker(1, 2);
		// Less cash than the stake: the next hand's stake is cut to the cash.
		Datos.fDineroCash = 15;
		Ejecutar("click ControlJuegoPoker.RejugarPulsado");
		Assert.Equal("15€", Texto("DineritoApuestas"));
		ManoPoker();
		Salir("ControlJuegoPoker.SalirPulsado", 2, Cash);
	}

	/// <summary>Scratches the four cards; each counts once (its button goes off).</summary>
	static void Rascar()
	{
		for (int i = 1; i <= 4; i++)
		{
			Assert.True(GameObject.Find("Rasca" + i).GetComponent<Button>().enabled);
			Ejecutar("click Rasca" + i + "/ControlBotonRasca.rascaPulsado");
			Assert.False(GameObject.Find("Rasca" + i).GetComponent<Button>().enabled);
		}
		Ejecutar("wait 2.1");
	}

	[Fact]
	public void RascaDesdeLaCiudad()
	{
		EntrarDesdeCiudad(4, 16, "escenaRasca");
		Intro();
		float antes = Cash;
		// Seed 1472 draws 6 6 6 6.
		UnityEngine.Random.InitState(1472);
		Ejecutar("click ControlJuegoRasca.OkIntroTerminado");
		Rascar();
		Assert.Equal("6666", Texto("Text1") + Texto("Text2") + Texto("Text3") + Texto("Text4"));
		Assert.True(Activo("ImageGanar"));
		Ejecutar("wait 5.1");
		Assert.Equal(antes + 200, Cash);
		// Seed 1 draws four different numbers: the mission's loss (-5).
		UnityEngine.Random.InitState(1);
		Ejecutar("click ControlJuegoRasca.RejugarPulsado");
		Rascar();
		Assert.True(Activo("ImageWrong"));
		Ejecutar("wait 5.1");
		Assert.Equal(antes + 195, Cash);
		Assert.True(Misiones.bPosibleAlertaPerder);
		Salir("ControlJuegoRasca.SalirPulsado", 4, antes + 195);
	}

	[Fact]
	public void RetaDesdeLaCiudad()
	{
		// A device whose numbers take a decimal comma (and a point between thousands) reads the
		// scene's odds the same.
		CultureInfo coma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		coma.NumberFormat.NumberDecimalSeparator = ",";
		coma.NumberFormat.NumberGroupSeparator = ".";
		CultureInfo.CurrentCulture = coma;
		EntrarDesdeCiudad(6, 62, "escenaReta");
		Intro();
		Ejecutar("click ControlJuegoReta.OkIntroTerminado", "click ControlJuegoReta.BotonPulsado 2", "click ControlDineritoApuestas.MasPulsado");
		Assert.Equal("90", Texto("TextGananciaNumero"));
		// A change of mind: the last scoreline picked counts (1-1 at 5.00).
		Ejecutar("click ControlJuegoReta.BotonPulsado 5");
		Assert.Equal("100", Texto("TextGananciaNumero"));
		float antes = Cash;
		// Seed 13 draws 1-1.
		UnityEngine.Random.InitState(13);
		Ejecutar("click ControlJuegoReta.AceptarApuestaPulsado", "wait 1.1");
		Assert.Equal(Clave("*fraseApuesta1") + " 20\n" + Clave("*fraseApuesta2") + " 1-1\n" + Clave("*fraseApuesta3") + " 100€", Texto("TextoResultante"));
		Assert.True(Activo("ImageAcertar"));
		Ejecutar("wait 6.1");
		Assert.Equal(antes + 100, Cash);
		// Replay: 0-0 with seed 1, which draws 1-0: the stake is lost.
		Ejecutar("click ControlJuegoReta.RejugarPulsado", "click ControlJuegoReta.BotonPulsado 1");
		UnityEngine.Random.InitState(1);
		Ejecutar("click ControlJuegoReta.AceptarApuestaPulsado", "wait 7.1");
		Assert.Equal(Clave("*resultado") + "\n 1-0", Texto("TextoGolesFinales"));
		Assert.Equal(antes + 80, Cash);
		Salir("ControlJuegoReta.SalirPulsado", 6, antes + 80);
	}

	[Fact]
	public void TragaperrasDesdeLaCiudad()
	{
		EntrarDesdeCiudad(9, 20, "escenaTraga");
		Intro();
		float antes = Cash;
		Ejecutar("click ControlJuegoTraga.OkIntroTerminado");
		Assert.True(Activo("JuegoTraga") && Activo("CanvasTraga"));
		// Seed 5: three ♦, 15 stakes of 5.
		UnityEngine.Random.InitState(5);
		Ejecutar("send JuegoTraga OnMouseDown");
		Assert.Equal((antes - 5).ToString(), Texto("TextDineroTraga"));
		Ejecutar("wait 2.1");
		Assert.Equal("♦♦♦", Texto("TextRodillo1") + Texto("TextRodillo2") + Texto("TextRodillo3"));
		Assert.True(Activo("ButtonPremio"));
		Assert.Equal("75€", Texto("TextPremio"));
		Assert.Equal((antes + 70).ToString(), Texto("TextDineroTraga"));
		// Seed 1: no prize on either spin; the third spin brings the alert.
		UnityEngine.Random.InitState(1);
		Ejecutar("send JuegoTraga OnMouseDown", "wait 2.1", "send JuegoTraga OnMouseDown", "wait 2.1");
		Assert.False(Activo("ButtonPremio"));
		Assert.True(Activo("CanvasAlertaJuego"));
		float saldo = GameObject.Find("objetoJuegoTraga").GetComponent<ControlJuegoTraga>().fDineroActual;
		Assert.Equal(antes + 60, saldo);
		// A spin while the alert waits does nothing; after its Ok the machine spins again.
		Ejecutar("send JuegoTraga OnMouseDown");
		Assert.Equal(saldo.ToString(), Texto("TextDineroTraga"));
		Ejecutar("wait 2", "click ControlJuegoTraga.OkAlertaJuegoPulsado", "send JuegoTraga OnMouseDown");
		Assert.Equal((saldo - 5).ToString(), Texto("TextDineroTraga"));
		Ejecutar("wait 2.1");
		saldo = GameObject.Find("objetoJuegoTraga").GetComponent<ControlJuegoTraga>().fDineroActual;
		Assert.Equal(antes, Cash);
		Salir("ControlJuegoTraga.Salir", 9, saldo);
	}

	// Stake 10, all five held: the hand class and the net payout (ace high only).
	[Theory]
	[InlineData("10,2 11,2 12,2 13,2 14,2", "*escalerareal", 490)]
	[InlineData("5,3 6,3 7,3 8,3 9,3", "*escaleracolor", 240)]
	[InlineData("7,1 7,2 7,3 7,4 2,1", "*poker", 40)]
	[InlineData("4,1 4,2 9,3 9,4 9,1", "*full", 30)]
	[InlineData("2,4 5,4 8,4 11,4 13,4", "*color", 20)]
	[InlineData("10,1 11,2 12,3 13,4 14,1", "*escalera", 10)]
	[InlineData("8,1 8,2 8,3 2,1 3,2", "*trio", 6)]
	[InlineData("5,1 5,2 9,1 9,2 2,3", "*doblepareja", 4)]
	[InlineData("12,1 12,2 3,3 6,4 9,1", "*pareja", 2)]
	[InlineData("2,1 4,2 6,3 8,4 10,1", "*nada", -10)]
	[InlineData("14,1 2,2 3,3 4,4 5,1", "*nada", -10)]
	public void PokerPagaCadaJugada(string mano, string jugada, int neto)
	{
		Ejecutar("load escenaPoker", "click ControlJuegoPoker.OkIntroTerminado", "click ControlJuegoPoker.RepartirPulsado");
		ControlJuegoPoker poker = GameObject.Find("objetoJuegoPoker").GetComponent<ControlJuegoPoker>();
		string[] cartas = mano.Split(' ');
		for (int i = 0; i < 5; i++)
		{
			poker.aValorCartas[i] = int.Parse(cartas[i].Split(',')[0]);
			poker.aTipoCartas[i] = int.Parse(cartas[i].Split(',')[1]);
			GameObject.Find("Hold" + (i + 1)).GetComponent<Toggle>().isOn = true;
		}
		Ejecutar("click ControlJuegoPoker.Repartir2Pulsado", "wait 2.1");
		Assert.Equal(Clave(jugada) + " " + neto + "€", Texto("TextResultado"));
		Ejecutar("wait 3");
		Assert.Equal(250 + neto, Cash);
		Assert.Equal(neto < 0, Misiones.bPosibleAlertaPerder);
	}

	// Only four equal numbers win: three equal and one different lose.
	[Theory]
	[InlineData(5, "3336")]
	public void RascaSoloGanaConCuatroIguales(int semilla, string numeros)
	{
		Misiones.misionActiva = 5;
		Ejecutar("load escenaRasca");
		UnityEngine.Random.InitState(semilla);
		Ejecutar("click ControlJuegoRasca.OkIntroTerminado");
		Rascar();
		Assert.Equal(numeros, Texto("Text1") + Texto("Text2") + Texto("Text3") + Texto("Text4"));
		Assert.True(Activo("ImageWrong"));
		Assert.False(Activo("ImageGanar"));
		Ejecutar("wait 2.1");
		Assert.Equal(245, Cash);
	}

	// Each draw maps to its scoreline; a right pick pays stake (10) x the scene's odds, each below 7
	// so that the eight equally likely scorelines pay less than the stake on average.
	[Theory]
	[InlineData(14, 1, "0-0", 60f)]
	[InlineData(1, 2, "1-0", 45f)]
	[InlineData(3, 3, "2-0", 65f)]
	[InlineData(7, 4, "3-0", 68f)]
	[InlineData(13, 5, "1-1", 50f)]
	[InlineData(19, 6, "0-1", 55f)]
	[InlineData(2, 7, "0-2", 66f)]
	[InlineData(8, 8, "0-3", 69f)]
	public void RetaResultadoYPago(int semilla, int boton, string goles, float pago)
	{
		Ejecutar("load escenaReta", "click ControlJuegoReta.OkIntroTerminado", "click ControlJuegoReta.BotonPulsado " + boton);
		Assert.True(float.Parse(Texto("TextCuota" + boton)) < 7f);
		UnityEngine.Random.InitState(semilla);
		Ejecutar("click ControlJuegoReta.AceptarApuestaPulsado", "wait 4.1");
		Assert.Equal(Clave("*resultado") + "\n " + goles, Texto("TextoGolesFinales"));
		Assert.Equal(250 + pago, Cash);
	}

	// The wheel reports the colour of the pocket it stops on, on a European wheel.
	[Theory]
	[InlineData(285084, "*verde")]
	[InlineData(1, "*rojo")]
	[InlineData(9, "*negro")]
	public void RuletaColorDeLaCasilla(int semilla, string color)
	{
		int[] rueda = { 0, 32, 15, 19, 4, 21, 2, 25, 17, 34, 6, 27, 13, 36, 11, 30, 8, 23, 10, 5, 24, 16, 33, 1, 20, 14, 31, 9, 22, 18, 29, 7, 28, 12, 35, 3, 26 };
		int[] rojos = { 1, 3, 5, 7, 9, 12, 14, 16, 18, 19, 21, 23, 25, 27, 30, 32, 34, 36 };
		Ejecutar("load escenaRuleta", "click ControlJuegoRuleta.OkIntroTerminado", "wait 2.1", "click ControlJuegoRuleta.RojoPulsado");
		UnityEngine.Random.InitState(semilla);
		Ejecutar("click ControlJuegoRuleta.AceptarApuesta", "wait 5.1");
		Assert.Equal(Clave(color), Texto("TextResultati"));
		// The pocket under the pointer, from the wheel's turn about its axis.
		Quaternion q = GameObject.Find("PrefabRuleton").transform.rotation;
		double angulo = (2 * Math.Atan2(q.y, q.w) * 180 / Math.PI + 360) % 360;
		int casilla = rueda[(int)(angulo / (360.0 / 37))];
		Assert.Equal(casilla == 0 ? "*verde" : Array.IndexOf(rojos, casilla) >= 0 ? "*rojo" : "*negro", color);
	}

	// The stake: cut to the cash (rounded down) at the round's start, never above the cash, never below 1 unless the cash is.
	[Theory]
	[InlineData(7.6f, "", "7€")]
	[InlineData(37.4f, "MasPulsado MasPulsado MasPulsado MasPulsado", "37€")]
	[InlineData(250f, "MasPulsado MenosPulsado MenosPulsado MenosPulsado", "1€")]
	[InlineData(0f, "MenosPulsado MasPulsado", "0€")]
	public void LimitesDeLaApuesta(float cash, string botones, string apuesta)
	{
		Datos.fDineroCash = cash;
		Ejecutar("load escenaRuleta", "click ControlJuegoRuleta.OkIntroTerminado", "wait 2.1");
		foreach (string b in botones.Split(' ', StringSplitOptions.RemoveEmptyEntries)) Ejecutar("click ControlDineritoApuestas." + b);
		Assert.Equal(apuesta, Texto("DineritoApuestas"));
	}
}
