// Plain stand-in for the game's web server: login.php, register.php and newPartida.php.
// Accounts live in a file, one line per stored game (the game's fields as a url-encoded form).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

public class ServidorJuego {
	const string SEPARADOR = "*-*";

	HttpListener listener;
	Thread hilo;
	string fichero;
	// every stored game, oldest first; the last one of a user is that user's latest game
	List<OrderedDictionary<string, string>> partidas = new List<OrderedDictionary<string, string>>();

	public ServidorJuego(int puerto, string fichero) {
		this.fichero = fichero;
		listener = new HttpListener();
		listener.Prefixes.Add("http://+:" + puerto + "/");
	}

	// loads the stored games and starts serving on a background thread
	public void Iniciar() {
		partidas.Clear();
		if (File.Exists(fichero)) {
			foreach (string linea in File.ReadAllLines(fichero)) {
				if (linea != string.Empty) {
					partidas.Add(LeerFormulario(linea));
				}
			}
		}
		listener.Start();
		hilo = new Thread(Atender);
		hilo.IsBackground = true;
		hilo.Start();
	}

	public void Parar() {
		listener.Close();
		hilo.Join();
	}

	void Atender() {
		while (true) {
			HttpListenerContext contexto;
			try {
				contexto = listener.GetContext();
			} catch (Exception) {
				return; // listener closed
			}
			string cuerpo = new StreamReader(contexto.Request.InputStream, Encoding.UTF8).ReadToEnd();
			string respuesta = Responder(contexto.Request.Url.AbsolutePath, LeerFormulario(cuerpo));
			if (respuesta == null) {
				contexto.Response.StatusCode = 404;
				respuesta = "Not Found";
			}
			byte[] datos = Encoding.UTF8.GetBytes(respuesta);
			contexto.Response.ContentType = "text/plain; charset=utf-8";
			contexto.Response.ContentLength64 = datos.Length;
			contexto.Response.OutputStream.Write(datos, 0, datos.Length);
			contexto.Response.Close();
		}
	}

	// the page's reply, or null for an unknown page
	string Responder(string pagina, OrderedDictionary<string, string> form) {
		string user = form.GetValueOrDefault("user", string.Empty);
		string password = form.GetValueOrDefault("password", string.Empty);
		OrderedDictionary<string, string> ultima = partidas.LastOrDefault(p => p.GetValueOrDefault("user") == user);
		switch (pagina) {
		case "/register.php":
			if (ultima != null) {
				return "U";
			}
			return Guardar(new OrderedDictionary<string, string>(), form) + SEPARADOR + password;
		case "/login.php":
			if (ultima == null) {
				return "U";
			}
			if (ultima.GetValueOrDefault("password") != password) {
				return "P";
			}
			return string.Join(SEPARADOR, ultima.Select(c => c.Key + "=" + c.Value));
		case "/newPartida.php":
			// reached only after a good login: the user's latest game is there
			return Guardar(ultima, form).ToString();
		default:
			return null;
		}
	}

	// stores a new game: the form's fields merged over the base ones, under a new idPartida
	int Guardar(OrderedDictionary<string, string> anterior, OrderedDictionary<string, string> form) {
		int id = partidas.Select(p => int.Parse(p["idPartida"])).DefaultIfEmpty(0).Max() + 1;
		OrderedDictionary<string, string> partida = new OrderedDictionary<string, string>();
		partida["idPartida"] = string.Empty; // keeps idPartida first
		foreach (KeyValuePair<string, string> c in anterior.Concat(form)) {
			partida[c.Key] = c.Value;
		}
		partida["idPartida"] = id.ToString();
		partidas.Add(partida);
		File.AppendAllText(fichero, string.Join("&", partida.Select(c => WebUtility.UrlEncode(c.Key) + "=" + WebUtility.UrlEncode(c.Value))) + "\n");
		return id;
	}

	// parses an application/x-www-form-urlencoded text
	static OrderedDictionary<string, string> LeerFormulario(string texto) {
		OrderedDictionary<string, string> form = new OrderedDictionary<string, string>();
		foreach (string par in texto.Split('&', StringSplitOptions.RemoveEmptyEntries)) {
			string[] partes = par.Split('=', 2);
			form[WebUtility.UrlDecode(partes[0])] = partes.Length > 1 ? WebUtility.UrlDecode(partes[1]) : string.Empty;
		}
		return form;
	}
}
