/*
 * Value struct describing one mission, including scene name, parameter and two TipoMision bonuses
 * with float values.
 */
using System;

public struct Mision
{	
	public TipoMision tipoDeMision;
	public TipoNombresMisiones nombreMision;
	public TipoSecundario secundario;
	public TipoLocalizacion localizacion;
	public String nombreEscena;
	public int parametroEscena;
	public TipoMision bonus1;
	public float valorBonus1;
	public TipoMision bonus2;
	public float valorBonus2;
}
