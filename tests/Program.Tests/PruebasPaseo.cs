// The four walks: dialogue scene, city walk (goals, clock, brother and rocks), result scene, back.
using System.Linq;
using UnityEngine;
using Xunit;

public class PruebasPaseo : PruebaJuego
{
	/// <summary>The walk's dialogue: title, three lines, Ok into the city walk.</summary>
	static void Dialogo(int mision, string escena)
	{
		Entrar(mision, escena);
		Ejecutar("wait 3");
		Assert.Equal(Clave("*titulo"), Texto("TextTitulo"));
		Assert.Equal(Clave("*frase1"), Texto("TextoIntro"));
		Ejecutar("click ControlPaseoAmistad.NextClickado", "click ControlPaseoAmistad.NextClickado", "wait 3");
		Assert.Equal(Clave("*frase3"), Texto("TextoIntro"));
		Assert.True(Activo("botonOk"));
		Ejecutar("click ControlPaseoAmistad.OkClickado", "wait 0.1");
		Assert.Equal("escenaCiudadPaseo", Escena);
		Assert.Equal("0", Texto("TextPuntuacion"));
	}

	/// <summary>Something touches a destination's flame or character; the next destination comes 2 s later.</summary>
	static void Llegar(string destino, string quien = "chico")
	{
		Ejecutar("send " + destino + " OnTriggerEnter " + quien, "wait 2");
	}

	static int Reloj { get { return GameObject.Find("Reloj").GetComponent<ControlRelojPaseo>().iTiempoRestante; } }
	static Vector3 Posicion(string objeto) { return GameObject.Find(objeto).transform.position; }

	/// <summary>The walk's end: the result scene's count, its payout 3 s later, then the city without the walk's object.</summary>
	static void Resultado(int mision, string escena, int mostrado)
	{
		for (int i = 0; i < 300 && Escena == "escenaCiudadPaseo"; i++) Ejecutar("wait 0.5");
		Assert.Equal(escena, Escena);
		Assert.Equal(Clave("*resultado") + " " + mostrado, Texto("TextFinal"));
		Ejecutar("wait 6");
		Vuelta(mision);
		Assert.DoesNotContain(EngineHost.Escena(), g => g.name == "ObjetoPaseo");
	}

	[Fact]
	public void PaseoDineroPizzasYClientesHastaQueAcabaElReloj()
	{
		Dialogo(8, "escenaPaseoDinero");
		Assert.Equal(new Vector3(20, 0, 2).ToString(), Posicion("chico").ToString());
		Assert.True(Activo("ImagePizza"));
		Assert.False(Activo("canionRocas1"));
		Assert.Equal(Posicion("destinoDinero1").ToString(), Posicion("Secundario0").ToString());
		// The client standing in the flame is no player.
		Llegar("particulillas", "Secundario0");
		Assert.Equal("0", Texto("TextPuntuacion"));
		// The client reached first: one goal, and the flame goes with it.
		Ejecutar("send Secundario0 OnTriggerEnter chico");
		Assert.False(Activo("particulillas"));
		Assert.False(Activo("ImagePizza"));
		Assert.True(Activo("ImageCorrect"));
		Assert.Equal("1", Texto("TextPuntuacion"));
		Ejecutar("wait 2");
		Assert.Equal(Posicion("destinoDinero2").ToString(), Posicion("pizzero").ToString());
		Llegar("particulillas");
		Assert.False(Activo("pizzero"));
		Assert.True(Activo("ImagePizza"));
		Llegar("Secundario2");
		Assert.Equal("2", Texto("TextPuntuacion"));
		Assert.Equal(3, GameObject.Find("ObjetoPaseo").GetComponent<ControlObjetoPaseo>().iNumObjetivosConseguidos);
		Assert.True(Activo("pizzero"));
		// Three goals: the result shows 3/2 rounded up and pays 12 for each whole pair.
		Resultado(8, "escenaPaseoDinero", 2);
		Assert.Equal(262f, Datos.fDineroCash);
	}

	[Fact]
	public void PaseoFamiliaElHermanoSigueYCuestaTiempoSiSeQuedaLejos()
	{
		Dialogo(29, "escenaPaseoFamilia");
		Assert.Equal(Posicion("pos_casa").ToString(), Posicion("hermano").ToString());
		Llegar("particulillas", "hermano");
		Assert.Equal("0", Texto("TextPuntuacion"));
		// The player runs 20 ahead (its follow point with it): the clock drains until the brother catches up.
		int antes = Reloj;
		foreach (GameObject g in EngineHost.Escena().Where(g => g.name == "chico" || g.transform.parent == GameObject.Find("chico").transform).ToList())
			g.transform.position += new Vector3(0, 0, 20);
		Ejecutar("wait 2");
		Assert.InRange(antes - Reloj, 20, 60);
		Assert.InRange(Vector3.Distance(Posicion("hermano"), Posicion("PuntoSeguirHermano")), 2.5f, 3f);
		antes = Reloj;
		Ejecutar("wait 2");
		Assert.InRange(antes - Reloj, 1, 2);
		Llegar("particulillas");
		Llegar("particulillas");
		Llegar("particulillas");
		Resultado(29, "escenaPaseoFamilia", 3);
		Assert.Equal(0.59f, Datos.fFamilia, 3);
	}

	[Fact]
	public void PaseoAmistadCadaAmigoSumaDiezSegundosUnaVez()
	{
		Datos.bChico = false;
		Dialogo(38, "escenaPaseoAmistad");
		Assert.False(Activo("chico"));
		Assert.Equal("10", Texto("TextReloj"));
		Assert.False(Activo("ImageChino"));
		Ejecutar("send Secundario0 OnTriggerEnter chica");
		Assert.True(Activo("ImageChino"));
		Assert.False(Activo("particulillas"));
		Assert.Equal(20, Reloj);
		Ejecutar("wait 2");
		Assert.Equal("1", Texto("TextPuntuacion"));
		Assert.Equal(Posicion("destinoAmistad2").ToString(), Posicion("Secundario1").ToString());
		int antes = Reloj;
		Ejecutar("send particulillas OnTriggerEnter chica");
		Assert.Equal(antes + 10, Reloj);
		Assert.True(Activo("ImageChoni"));
		Assert.False(Activo("Secundario1"));
		Resultado(38, "escenaPaseoAmistad", 2);
		Assert.Equal(0.56f, Datos.fAmigos, 3);
	}

	[Fact]
	public void PaseoEmocionalLosCanonesDisparanRocasQueQuitanCincoSegundos()
	{
		Dialogo(47, "escenaPaseoEmocional");
		GameObject primera = GameObject.Find("roca");
		Assert.Equal(Posicion("canionRocas1").ToString(), primera.transform.position.ToString());
		Assert.Equal(40000f, primera.GetComponent<Rigidbody>().velocity.x, 1);
		Ejecutar("wait 3");
		Assert.Equal(9, EngineHost.Escena().Count(g => g.name == "roca"));
		int antes = Reloj;
		Ejecutar("send roca OnCollisionEnter chico");
		Assert.InRange(antes - Reloj, 5, 6);
		// A rock touching its cannon costs nothing.
		antes = Reloj;
		Ejecutar("send roca OnCollisionEnter canionRocas1");
		Assert.InRange(antes - Reloj, 0, 1);
		Ejecutar("wait 17");
		Assert.False(primera);
		Llegar("particulillas");
		Llegar("particulillas");
		Llegar("particulillas");
		Resultado(47, "escenaPaseoEmocional", 3);
		Assert.Equal(0.56f, Datos.fEmocional, 3);
	}
}
