// Runs the game's server stand-in until the process is killed: GameServer [port] [accounts file]
using System;
using System.Threading;

public static class Program {
	public static void Main(string[] args) {
		int puerto = args.Length > 0 ? int.Parse(args[0]) : 8080;
		string fichero = args.Length > 1 ? args[1] : "cuentas.txt";
		ServidorJuego servidor = new ServidorJuego(puerto, fichero);
		servidor.Iniciar();
		Console.WriteLine("Game server stand-in on port " + puerto + ", accounts in " + fichero);
		Thread.Sleep(Timeout.Infinite);
	}
}
