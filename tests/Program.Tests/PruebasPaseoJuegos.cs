// The candy and sky games, entered as the city leaves them (mission chosen, in play).
using UnityEngine;
using Xunit;

public class PruebasPaseoJuegos : PruebaJuego
{
	/// <summary>The intro's three lines, Ok showing on the last, then Ok.</summary>
	static void Intro(string intro, string juego)
	{
		Assert.Equal(Clave("*frase1"), Texto("TextoIntro"));
		Assert.True(Activo("botonNext"));
		Assert.False(Activo("botonOk"));
		Ejecutar("click " + intro + ".NextClickado", "click " + intro + ".NextClickado", "wait 3");
		Assert.Equal(Clave("*frase3"), Texto("TextoIntro"));
		Assert.True(Activo("botonOk"));
		// A click past the last line changes nothing.
		Ejecutar("click " + intro + ".NextClickado", "wait 3");
		Assert.Equal(Clave("*frase3"), Texto("TextoIntro"));
		Assert.True(Activo("botonOk"));
		Ejecutar("click " + juego + ".OkIntroTerminado");
		Assert.False(Activo("CanvasDialogoSimple"));
	}

	static float Barra(TipoMision tipo)
	{
		return tipo == TipoMision.F ? Datos.fFamilia : tipo == TipoMision.A ? Datos.fAmigos : Datos.fEmocional;
	}

	// The score band (below 100, below 2000, above) multiplies the mission's bonus1.
	[Theory]
	[InlineData(27, "escenaCandyFamilia", 99, TipoMision.F, 0.7f)]
	[InlineData(27, "escenaCandyFamilia", 100, TipoMision.F, 0.9f)]
	[InlineData(36, "escenaCandyAmistad", 1999, TipoMision.A, 0.7f)]
	[InlineData(45, "escenaCandyEmocional", 2000, TipoMision.E, 0.8f)]
	public void CandyIntroJuegoBandaDePuntosYVuelta(int mision, string escena, int puntos, TipoMision tipo, float barra)
	{
		Entrar(mision, escena);
		Ejecutar("wait 3");
		Assert.False(Activo("Juego"));
		Intro("ControlIntroCandy", "ControlJuegoCandy");
		Assert.True(Activo("Juego"));
		Assert.True(Activo("CanvasJuego"));
		Ejecutar("score " + puntos);
		Ejecutar("wait 50");
		Assert.Equal(0.5f, Barra(tipo));
		Ejecutar("wait 53");
		Assert.Equal("0", Texto("TextReloj"));
		Assert.False(Activo("Juego"));
		Assert.True(Activo("BarritasSumar"));
		Assert.Equal(barra, Barra(tipo), 3);
		Ejecutar("wait 3");
		Vuelta(mision);
	}

	/// <summary>Waits for a falling object of that kind and lets it hit the given object; it is gone after.</summary>
	static void Choque(string objeto, string con, bool recibeElOtro = false)
	{
		for (int i = 0; i < 100 && !Activo(objeto); i++) Ejecutar("wait 0.1");
		GameObject cae = Consola.Buscar(objeto);
		Ejecutar(recibeElOtro ? "send " + con + " OnCollisionEnter " + objeto : "send " + objeto + " OnCollisionEnter " + con);
		Assert.False(cae);
	}

	// Good catches add 1, bad ones take 1 (never below 0); the band (below 10, below 30, above)
	// multiplies the mission's bonus1.
	[Theory]
	[InlineData(28, "escenaCieloFamilia", true, 2, 10, TipoMision.F, 0.9f)]
	[InlineData(37, "escenaCieloAmistad", false, 0, 9, TipoMision.A, 0.6f)]
	[InlineData(46, "escenaCieloEmocional", true, 0, 29, TipoMision.E, 0.7f)]
	[InlineData(46, "escenaCieloEmocional", false, 0, 30, TipoMision.E, 0.8f)]
	public void CieloIntroMovimientoPuntosYVuelta(int mision, string escena, bool chico, int malos, int buenos, TipoMision tipo, float barra)
	{
		Datos.bChico = chico;
		Entrar(mision, escena);
		Ejecutar("wait 3");
		Assert.False(Activo("JuegoCielo"));
		Intro("ControlIntroCielo", "ControlObjetoJuegoCielo");
		string sprite = chico ? "SpriteChico" : "SpriteChica";
		Assert.False(Activo(chico ? "SpriteChica" : "SpriteChico"));
		Rigidbody cuerpo = GameObject.Find(sprite).GetComponent<Rigidbody>();
		Ejecutar("axis Horizontal -1");
		Assert.Equal(-12f, cuerpo.velocity.x);
		Assert.Equal(-1f, cuerpo.transform.localScale.x);
		Ejecutar("axis Horizontal 0.5");
		Assert.Equal(6f, cuerpo.velocity.x);
		Assert.Equal(1f, cuerpo.transform.localScale.x);

		for (int i = 0; i < malos; i++) Choque("ObjetoMalo", sprite);
		for (int i = 0; i < buenos; i++) Choque("ObjetoBueno", sprite);
		// What falls past the player, or hits something else, scores nothing.
		Choque("ObjetoBueno", "SueloCielo");
		Choque("ObjetoMalo", "SueloCielo", true);
		Assert.Equal(Clave("*puntuacion") + " " + buenos, Texto("ScoreText"));
		for (int i = 0; i < 250 && !Activo("BarritasSumar"); i++) Ejecutar("wait 0.5");
		Assert.Equal("0", Texto("TextReloj"));
		Assert.True(Activo("BarritasSumar"));
		Assert.Equal(barra, Barra(tipo), 3);
		Ejecutar("wait 3.5");
		Vuelta(mision);
	}
}
