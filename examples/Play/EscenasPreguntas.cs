// Scene table: the quiz and story missions (Magico, Probabilidades, the four Historia scenes).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Escenas
{
	static void Preguntas(Dictionary<string, Action> t)
	{
		t["escenaMagico"] = () =>
		{
			Objeto("BarritasSumar", typeof(ControlBarras));
			Texto("TextTitulo", "*titulo");
			Hijos(Objeto("CuadroTitulo"), "TextTitulo");
			Texto("TextTrue", "*verdadero");
			Hijos(Objeto("ButtonTrue"), "TextTrue");
			Texto("TextFalse", "*falso");
			Hijos(Objeto("ButtonFalse"), "TextFalse");
			Objeto("ButtonOk");
			// The typers find the three buttons above while they are still shown.
			Texto("TextPregunta", "*pregunta").gameObject.AddComponent<TextTyperTrueFalse>();
			Texto("TextRespuesta", "*respuesta").gameObject.AddComponent<TextTyperTrueFalse>();
			Hijos(Objeto("CuadroRespuesta"), "TextRespuesta");
			Objeto("ControlEscena", typeof(ControlEscenaMagico));
		};
		t["escenaProbabilidades"] = () =>
		{
			Objeto("BarritasSumar", typeof(ControlBarras));
			if (ScriptExtra == "ControlEscenaProbabilidades") ProbabilidadesParejas();
			else ProbabilidadesNueva();
		};
		t["escenaHistoriaDinero"] = () => Historia(typeof(ControlHistoriaDinero));
		t["escenaHistoriaFamilia"] = () => Historia(typeof(ControlHistoriaFamilia));
		t["escenaHistoriaAmistad"] = () => Historia(typeof(ControlHistoriaAmistad));
		t["escenaHistoriaEmocional"] = () => Historia(typeof(ControlHistoriaEmocional));
	}

	/// <summary>The scene's own controller: two statements, pick the more likely one.</summary>
	static void ProbabilidadesNueva()
	{
		Texto("TextTitulo", "*titulo");
		Hijos(Objeto("CuadroTitulo"), "TextTitulo");
		Hijos(Objeto("ButtonA"), "TextA");
		Hijos(Objeto("ButtonB"), "TextB");
		Hijos(Objeto("ProbA"), "TextProbA");
		Hijos(Objeto("ProbB"), "TextProbB");
		Objeto("ControlEscena", typeof(ControlEscenaProbabilidadesNueva));
	}

	/// <summary>The older controller: four statements paired with four probabilities by colour.</summary>
	static void ProbabilidadesParejas()
	{
		Texto("TextSplash1Titulo", "*tituloSplash");
		Texto("TextSplash1Explicacion", "*explicacionSplash");
		foreach (string l in new[] { "A", "B", "C", "D" })
		{
			Hijos(Objeto("ImageFrase" + l, typeof(Image), typeof(Button), typeof(Animation)), "TextFrase" + l);
			Hijos(Objeto("ImageProb" + l, typeof(Image), typeof(Button)), "TextProb" + l);
		}
		// Rows 1-4: start slots and, after the answer, the slots side by side.
		for (int i = 1; i <= 4; i++)
		{
			float y = 300 - 100 * i;
			Objeto("posFrase" + i).transform.position = new Vector3(-300, y);
			Objeto("posRes" + i).transform.position = new Vector3(300, y);
			Objeto("posFrase" + i + "x").transform.position = new Vector3(-150, y);
			Objeto("posRes" + i + "x").transform.position = new Vector3(150, y);
		}
		ControlEscenaProbabilidades c = Objeto("ControlEscena", typeof(ControlEscenaProbabilidades)).GetComponent<ControlEscenaProbabilidades>();
		// The right/wrong marks are prefabs, not scene objects.
		Referencia(c, "imagenAcierto", Prefab("ImagenAcierto", typeof(Image)));
		Referencia(c, "imagenError", Prefab("ImagenError", typeof(Image)));
	}

	/// <summary>A Historia scene: one dialogue typed into TextoIntro, its Next and Ok buttons under it.</summary>
	static void Historia(Type control)
	{
		Objeto("BarritasSumar", typeof(ControlBarras));
		Texto("TextoIntro", "").gameObject.AddComponent<TextTyperDialogos>();
		Hijos(Objeto("CanvasDialogoSimple"), "TextoIntro");
		Objeto("ControlEscena", control);
	}
}
