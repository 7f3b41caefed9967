using UnityEngine;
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
}
