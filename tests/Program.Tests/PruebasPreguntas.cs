// The quiz and story missions: Magico, Probabilidades (both controllers), the four Historia scenes.
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PruebasPreguntas : PruebaJuego
{
	/// <summary>3 s after the last press the city is back.</summary>
	static void VuelveALaCiudad(int mision)
	{
		// The wait is 3.1 s, just past the 3 s return delay.
		Ejecutar("wait 3.1");
		Vuelta(mision);
	}

	static double Barra(char b)
	{
		// D is cash, F family and A friends; any other letter reads the emotional bar.
		return b == 'D' ? Datos.fDineroCash : b == 'F' ? Datos.fFamilia : b == 'A' ? Datos.fAmigos : Datos.fEmocional;
	}

	/// <summary>
	/// Only objects active in the hierarchy are counted.
	/// </summary>
	static int Cuantos(string nombre) { return EngineHost.Escena().Count(g => g.name == nombre && g.activeInHierarchy); }

	/// <summary>
	/// valor is added on a right answer and subtracted on a wrong one. Cash moves in whole units
	/// such as 10, and the other bars in fractions such as 0.2.
	/// </summary>
	[Theory]
	[InlineData(11, "Verdadero", true, 'D', 10)]	// true statement, right
	[InlineData(12, "Verdadero", false, 'D', 10)]	// false statement, wrong
	[InlineData(34, "False", false, 'F', 0.2)]		// true statement, wrong
	[InlineData(44, "False", true, 'A', 0.2)]		// false statement, right
	[InlineData(51, "Verdadero", true, 'E', 0.2)]
	public void MagicoMueveLaBarraDeLaMisionSegunLaRespuesta(int mision, string boton, bool acierto, char barra, double valor)
	{
		Entrar(mision, "escenaMagico");
		// parametroEscena picks the question and answer keys, for example "*pregunta" followed by
		// that number.
		int n = Misiones.arrayMisiones[mision].parametroEscena;
		double antes = Barra(barra);
		Ejecutar("click ControlEscenaMagico.PlayPulsado", "wait 0.3");
		// The answer buttons wait for the question to be typed out.
		Assert.False(Activo("ButtonTrue"));
		Ejecutar("wait 3");
		Assert.True(Activo("ButtonTrue") && Activo("ButtonFalse"));
		Assert.Equal(Clave("*pregunta" + n), Texto("TextPregunta"));

		Ejecutar("click ControlEscenaMagico." + boton + "Pulsado");
		Assert.True(Activo(acierto ? "CorrectButton" : "WrongButton"));
		Ejecutar("wait 2.1");
		// The title tells the statement's truth. Pressing Verdadero and being right means it is
		// true. Pressing False and being wrong also means it is true.
		Assert.Equal((boton == "Verdadero") == acierto ? "¡Es verdadero!" : "¡Es falso!", Texto("TextTituloRespuesta"));
		Assert.False(Activo("ButtonOk"));
		Ejecutar("wait 4");
		Assert.True(Activo("ButtonOk"));
		Assert.Equal(Clave("*respuesta" + n), Texto("TextRespuesta"));

		Ejecutar("click ControlEscenaMagico.OkPulsado");
		Assert.Equal(antes + (acierto ? valor : -valor), Barra(barra), 3);
		// Slot 0 of aVecesRepetida reads 1 only after a right answer.
		Assert.Equal(acierto ? 1 : 0, Datos.aVecesRepetida[0]);
		VuelveALaCiudad(mision);
	}

	static double Probabilidad(string texto)
	{
		// The text is read as "X entre Y". Dots are removed before parsing, so "1.000 entre 4"
		// gives 1000 / 4 = 250.
		Match m = Regex.Match(texto, @"([\d.]+) entre ([\d.]+)");
		return double.Parse(m.Groups[1].Value.Replace(".", "")) / double.Parse(m.Groups[2].Value.Replace(".", ""));
	}

	[Theory]
	[InlineData(20, "A", true)]
	[InlineData(20, "B", false)]
	[InlineData(21, "A", false)]
	[InlineData(21, "B", true)]
	public void ProbabilidadesPagaQuinceAlElegirLaMasProbable(int mision, string boton, bool acierto)
	{
		Entrar(mision, "escenaProbabilidades");
		// Each scene parameter owns two consecutive lines: parameter 1 shows frases 1 and 2, and
		// parameter 2 shows 3 and 4.
		int n = 2 * Misiones.arrayMisiones[mision].parametroEscena - 1;
		Ejecutar("click ControlEscenaProbabilidadesNueva.PlayPulsado");
		Assert.Equal(Clave("*frase" + n), Texto("TextA"));
		Assert.Equal(Clave("*frase" + (n + 1)), Texto("TextB"));
		Assert.False(Activo("ProbA"));

		// The first choice counts: another press changes nothing.
		Ejecutar("click ControlEscenaProbabilidadesNueva." + boton + "pulsado", "click ControlEscenaProbabilidadesNueva." + (boton == "A" ? "B" : "A") + "pulsado");
		Assert.True(Activo("ProbA") && Activo("ProbB") && Activo(acierto ? "CorrectButton" : "WrongButton"));
		Assert.False(Activo(acierto ? "WrongButton" : "CorrectButton"));
		// The texts agree with the code: the right pick is the larger probability shown.
		double a = Probabilidad(Texto("TextProbA")), b = Probabilidad(Texto("TextProbB"));
		Assert.Equal(acierto, boton == "A" ? a > b : b > a);
		Ejecutar("wait 3");
		// Cash ends 15 above 250 for the more probable pick and 15 below for the other.
		Assert.Equal(250 + (acierto ? 15 : -15), Datos.fDineroCash);
		Assert.Equal(acierto ? 1 : 0, Datos.aVecesRepetida[0]);
		VuelveALaCiudad(mision);
	}

	[Theory]
	[InlineData(20, "BACD", 2)]	// pares[i]: the probability given to statement A+i
	[InlineData(22, "ABCD", 4)]
	[InlineData(21, "BCDA", 0)]
	public void ProbabilidadesParejasPagaQuincePorCadaAcierto(int mision, string pares, int aciertos)
	{
		const string c = "click ControlEscenaProbabilidades.";
		Entrar(mision, "escenaProbabilidades ControlEscenaProbabilidades");
		Ejecutar(c + "BotonOkPulsado");
		// A probability clicked before any statement stays unpainted.
		Ejecutar(c + "BotonProbAPulsado");
		Assert.Equal(Color.white, Consola.Buscar("ImageProbA").GetComponent<Image>().color);
		for (int i = 0; i < 4; i++)
		{
			// The evaluate button stays hidden until all four statements have a probability.
			Assert.False(Activo("ButtonEvaluar"));
			Ejecutar(c + "BotonFrase" + "ABCD"[i] + "Pulsado", c + "BotonProb" + pares[i] + "Pulsado");
		}
		Assert.True(Activo("ButtonEvaluar"));

		Ejecutar(c + "BotonRespuestaPulsado", "wait 2.1");
		// Each probability now sits in the row of the statement the player gave it to.
		for (int i = 0; i < 4; i++)
			Assert.Equal(Consola.Buscar("ImageFrase" + "ABCD"[i]).transform.position.y, Consola.Buscar("ImageProb" + pares[i]).transform.position.y, 2);
		Ejecutar("wait 1");
		Assert.Equal(aciertos, Cuantos("ImagenAcierto"));
		Assert.Equal(4 - aciertos, Cuantos("ImagenError"));
		Ejecutar("wait 3");
		Assert.True(Activo("ButtonFinal"));

		Ejecutar(c + "ButtonFinalPulsado");
		// Each match pays 15 and a wrong pair costs nothing, so 2 matches end at 280.
		Assert.Equal(250 + 15 * aciertos, Datos.fDineroCash);
		VuelveALaCiudad(mision);
	}

	/// <summary>
	/// The lines shown are frases primera and primera + 1. The first bar moves by v1 and the second
	/// by v2; either value may be negative or zero.
	/// </summary>
	[Theory]
	[InlineData(24, "Dinero", 1, 'D', 40, 'F', 0)]
	[InlineData(25, "Dinero", 3, 'D', 50, 'F', 0)]
	[InlineData(26, "Dinero", 5, 'D', 100, 'F', 0)]
	[InlineData(30, "Familia", 1, 'F', -0.3, 'D', 50)]
	[InlineData(31, "Familia", 3, 'F', 0.25, 'D', 10)]
	[InlineData(32, "Familia", 5, 'F', 0.25, 'D', 20)]
	[InlineData(39, "Amistad", 1, 'A', 0.25, 'E', -0.1)]
	[InlineData(40, "Amistad", 3, 'A', 0.25, 'D', -10)]
	[InlineData(41, "Amistad", 5, 'A', -0.1, 'E', 0.15)]
	[InlineData(48, "Emocional", 1, 'E', 0.1, 'D', 0)]
	[InlineData(49, "Emocional", 3, 'E', 0.25, 'D', 0)]
	[InlineData(50, "Emocional", 5, 'E', 0.25, 'A', -0.1)]
	public void HistoriaMuestraLasFrasesDelPersonajeYAplicaLosBonus(int mision, string escena, int primera, char b1, double v1, char b2, double v2)
	{
		string c = "click ControlHistoria" + escena + ".";
		Entrar(mision, "escenaHistoria" + escena);
		double antes1 = Barra(b1), antes2 = Barra(b2);
		Ejecutar("wait 3");
		Assert.Equal(Clave("*frase" + primera), Texto("TextoIntro"));
		Assert.True(Activo("botonNext") && !Activo("botonOk"));

		// The clip is cleared first, so the check below only passes if the Next press itself set
		// the click sound.
		SoundManager.instance.efxSource.clip = null;
		Ejecutar(c + "NextClickado", "wait 3");
		// Next plays the click sound.
		Assert.Equal("sonidoBotones", SoundManager.instance.efxSource.clip?.name);
		Assert.Equal(Clave("*frase" + (primera + 1)), Texto("TextoIntro"));
		Assert.True(Activo("botonOk") && !Activo("botonNext"));
		// Another Next on the last line changes nothing.
		Ejecutar(c + "NextClickado");
		Assert.Equal(Clave("*frase" + (primera + 1)), Texto("TextoIntro"));

		Ejecutar(c + "OkClickado");
		Assert.Equal(antes1 + v1, Barra(b1), 3);
		Assert.Equal(antes2 + v2, Barra(b2), 3);
		VuelveALaCiudad(mision);
	}
}
