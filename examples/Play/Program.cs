// The start: reads commands from a file named on the command line, or from standard input.
// With no commands it plays from escenaLogos until the title screen.
using System;
using System.IO;
using UnityEngine;

public static class Play
{
	public static int Main(string[] args)
	{
		Consola.Preparar();
		TextReader entrada = args.Length > 0 ? new StreamReader(args[0]) : Console.IsInputRedirected ? Console.In : TextReader.Null;
		Consola.Ejecutar("load escenaLogos");
		bool alguno = false;
		string linea;
		while (!EngineHost.QuitRequested && (linea = entrada.ReadLine()) != null)
		{
			if (linea.Trim() == "") continue;
			Console.WriteLine("> " + linea);
			Consola.Ejecutar(linea);
			alguno = true;
		}
		if (!alguno)
		{
			while (Application.loadedLevelName != "escenaPortada" && Time.time < 60f) EngineHost.Frame();
			EngineHost.Run(1f);
			Consola.Mostrar();
		}
		return 0;
	}
}
