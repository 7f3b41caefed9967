// Stand-in for the Unity engine's player loop: it keeps the scene's objects and runs Awake, Start,
// Update, FixedUpdate, Invoke, coroutines, delayed Destroy and scene loading, a fixed step a frame.
// A host (the start or a test) builds each scene through SceneBuilder and advances time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>Fills a scene that has just been loaded: the host's scene table.</summary>
		public static Action<string> SceneBuilder;
		public static float TimeStep = 0.02f;
		public static bool QuitRequested { get; internal set; }

		private static readonly List<GameObject> objetos = new List<GameObject>();
		private static readonly HashSet<string> nombresVistos = new HashSet<string>();
		private static readonly List<Invocacion> invocaciones = new List<Invocacion>();
		private static readonly List<Coroutine> corrutinas = new List<Coroutine>();
		private static readonly List<KeyValuePair<Object, float>> destrucciones = new List<KeyValuePair<Object, float>>();
		internal static readonly Dictionary<string, float> ejes = new Dictionary<string, float>();
		internal static string escenaPendiente;
		private static int contador;

		private class Invocacion { public MonoBehaviour mb; public string metodo; public float hora; }

		internal static int SiguienteOrden() { return contador++; }
		internal static void Registrar(GameObject g) { objetos.Add(g); Nombrado(g.name); }
		internal static void Nombrado(string nombre) { nombresVistos.Add(nombre); }

		/// <summary>Every live object of the loaded scene (prefabs left out), in creation order.</summary>
		public static IEnumerable<GameObject> Escena() { return objetos.Where(g => !g.destruido && !g.esAsset).ToList(); }

		public static void SetAxis(string eje, float valor) { ejes[eje] = valor; }

		/// <summary>A prefab: an object kept outside the scene, that Find does not see and frames do not run.</summary>
		public static GameObject CreatePrefab(string nombre)
		{
			GameObject g = new GameObject(nombre);
			g.esAsset = true;
			return g;
		}

		/// <summary>Empties the world: every object, timer and setting goes (tests start from here).</summary>
		public static void Reset()
		{
			foreach (GameObject g in objetos.ToArray()) DestruirYa(g);
			objetos.Clear(); nombresVistos.Clear(); invocaciones.Clear(); corrutinas.Clear();
			destrucciones.Clear(); ejes.Clear();
			escenaPendiente = null; QuitRequested = false;
			Time.time = 0f; Time.deltaTime = TimeStep;
			Application.loadedLevelName = "";
		}

		/// <summary>Loads a scene at once (the first scene, or a host command).</summary>
		public static void LoadScene(string escena)
		{
			escenaPendiente = null;
			foreach (GameObject g in objetos.ToArray())
				if (!g.destruido && !g.transform.raiz.gameObject.persistente) DestruirYa(g);
			objetos.RemoveAll(g => g.destruido);
			nombresVistos.Clear();
			foreach (GameObject g in objetos) nombresVistos.Add(g.name);
			Application.loadedLevelName = escena;
			SceneBuilder?.Invoke(escena);
		}

		/// <summary>One frame: Start where due, FixedUpdate, Update, timers, coroutines, destroys, a pending load.</summary>
		public static void Frame()
		{
			Time.deltaTime = TimeStep;
			Time.time += TimeStep;
			IniciarPendientes();
			foreach (MonoBehaviour mb in Activos()) if (mb.iniciado) Llamar(mb, "FixedUpdate", null);
			foreach (MonoBehaviour mb in Activos()) if (mb.iniciado) Llamar(mb, "Update", null);
			foreach (Invocacion inv in invocaciones.Where(i => i.hora <= Time.time + 1e-4f).ToList())
			{
				invocaciones.Remove(inv);
				if (inv.mb) Llamar(inv.mb, inv.metodo, null);
			}
			foreach (Coroutine c in corrutinas.ToList()) Avanzar(c);
			corrutinas.RemoveAll(c => c.terminada);
			foreach (var d in destrucciones.Where(d => d.Value <= Time.time + 1e-4f).ToList())
			{
				destrucciones.Remove(d);
				DestruirYa(d.Key);
			}
			objetos.RemoveAll(g => g.destruido);
			if (escenaPendiente != null) LoadScene(escenaPendiente);
		}

		public static void Run(float segundos)
		{
			int frames = (int)Math.Round(segundos / TimeStep);
			for (int i = 0; i < frames && !QuitRequested; i++) Frame();
		}

		private static IEnumerable<MonoBehaviour> Activos()
		{
			return objetos.Where(g => !g.destruido && !g.esAsset && g.activeInHierarchy)
				.SelectMany(g => g.componentes.OfType<MonoBehaviour>().Where(m => m.enabled && !m.destruido)).ToList();
		}

		private static void IniciarPendientes()
		{
			List<MonoBehaviour> nuevos;
			while ((nuevos = Activos().Where(m => !m.iniciado).ToList()).Count > 0)
				foreach (MonoBehaviour mb in nuevos)
				{
					if (mb.iniciado || !mb.enabled || mb.destruido || !mb.gameObject.activeInHierarchy) continue;
					mb.iniciado = true;
					Llamar(mb, "Start", null);
				}
		}

		internal static void Despertar(GameObject g)
		{
			if (g.esAsset || !g.activeInHierarchy) return;
			foreach (MonoBehaviour mb in g.componentes.OfType<MonoBehaviour>().ToList())
				if (!mb.despierto && !mb.destruido) { mb.despierto = true; Llamar(mb, "Awake", null); }
			foreach (Transform hijo in g.transform.hijos.ToList()) Despertar(hijo.gameObject);
		}

		/// <summary>Calls a message on a script, as Unity does: any visibility, with its argument when it takes one.</summary>
		internal static void Llamar(Component c, string metodo, object valor)
		{
			MethodInfo m = null;
			for (Type t = c.GetType(); t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == metodo && x.GetParameters().Length <= 1);
			if (m == null) return;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { valor };
			object r;
			try { r = m.Invoke(c, args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			if (r is IEnumerator rutina && c is MonoBehaviour mb) IniciarCorrutina(mb, rutina);
		}

		internal static void Programar(MonoBehaviour mb, string metodo, float hora)
		{
			invocaciones.Add(new Invocacion { mb = mb, metodo = metodo, hora = hora });
		}

		internal static Coroutine IniciarCorrutina(MonoBehaviour mb, IEnumerator rutina)
		{
			Coroutine c = new Coroutine { duenio = mb };
			c.pila.Push(rutina);
			Avanzar(c);
			if (!c.terminada) corrutinas.Add(c);
			return c;
		}

		internal static void PararCorrutinas(GameObject g)
		{
			foreach (Coroutine c in corrutinas) if (c.duenio.gameObject == (object)g) c.terminada = true;
		}

		private static void Avanzar(Coroutine c)
		{
			if (c.terminada) return;
			if (!c.duenio) { c.terminada = true; return; }
			if (c.esperando is WaitForSeconds w && Time.time + 1e-4f < w.hasta) return;
			// Frames here take no real time: the reply is awaited so that it comes the frame after the request.
			if (c.esperando is WWW www) System.Threading.SpinWait.SpinUntil(() => www.isDone);
			if (c.esperando is Coroutine otra && !otra.terminada) return;
			c.esperando = null;
			while (c.pila.Count > 0)
			{
				IEnumerator actual = c.pila.Peek();
				if (!actual.MoveNext()) { c.pila.Pop(); continue; }
				object valor = actual.Current;
				if (valor is IEnumerator anidada) { c.pila.Push(anidada); continue; }
				if (valor is WaitForSeconds espera) espera.hasta = Time.time + espera.segundos;
				if (valor is WWW www2 && www2.isDone) continue;
				c.esperando = valor;
				return;
			}
			c.terminada = true;
		}

		internal static void DestruirEn(Object o, float hora) { destrucciones.Add(new KeyValuePair<Object, float>(o, hora)); }

		internal static void DestruirYa(Object o)
		{
			if (!o) return;
			if (o is GameObject g)
			{
				foreach (Transform hijo in g.transform.hijos.ToList()) DestruirYa(hijo.gameObject);
				foreach (Component c in g.componentes) c.destruido = true;
				g.transform.SetParent(null);
				PararCorrutinas(g);
			}
			else if (o is Component comp && !(o is Transform)) comp.gameObject.componentes.Remove(comp);
			o.destruido = true;
		}

		/// <summary>GameObject.Find: the active object of that name; a blank one where the scene has none of that name at all.</summary>
		internal static GameObject Encontrar(string nombre)
		{
			foreach (GameObject g in objetos)
				if (!g.destruido && !g.esAsset && g.name == nombre && g.activeInHierarchy) return g;
			if (nombresVistos.Contains(nombre)) return null;
			return new GameObject(nombre);
		}

		/// <summary>Fills a new component's null public engine-object fields with blank objects named after the field, as a scene would.</summary>
		internal static void RellenarCampos(Component c)
		{
			if (c.GetType().Assembly == typeof(Object).Assembly) return;
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (!typeof(Object).IsAssignableFrom(f.FieldType) || f.FieldType.Assembly != typeof(Object).Assembly || f.GetValue(c) != null) continue;
				Object valor;
				if (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType))
				{
					GameObject hijo = new GameObject(f.Name);
					hijo.esAsset = c.gameObject.esAsset;
					hijo.transform.SetParent(c.transform);
					valor = f.FieldType == typeof(GameObject) ? hijo : f.FieldType == typeof(Transform) ? hijo.transform : (Object)hijo.AddComponent(f.FieldType);
				}
				else
				{
					valor = (Object)Activator.CreateInstance(f.FieldType, true);
					valor.name = f.Name;
				}
				f.SetValue(c, valor);
			}
		}

		/// <summary>Instantiate: a copy of the object, its children and components, fields copied, inner references pointing at the copy.</summary>
		internal static Object Copiar(Object original)
		{
			GameObject raiz = original as GameObject ?? (original as Component)?.gameObject;
			if (raiz == null) return original;
			var mapa = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copia = CopiarObjeto(raiz, mapa);
			foreach (var par in mapa.ToList())
				if (par.Value is Component cc && !(cc is Transform))
					foreach (FieldInfo f in Campos(cc.GetType()))
					{
						object v = f.GetValue(cc);
						if (v != null && mapa.TryGetValue(v, out object nuevo)) f.SetValue(cc, nuevo);
					}
			Despertar(copia);
			return (Object)mapa[original];
		}

		private static GameObject CopiarObjeto(GameObject g, Dictionary<object, object> mapa)
		{
			GameObject copia = new GameObject(g.name);
			copia.tag = g.tag;
			copia.activo = g.activo;
			mapa[g] = copia;
			Transform t = copia.transform;
			t.position = g.transform.position; t.rotation = g.transform.rotation; t.localScale = g.transform.localScale;
			mapa[g.transform] = t;
			foreach (Component c in g.componentes.Skip(1))
			{
				Component cc = (Component)MemberwiseCopia(c);
				cc.gameObject = copia;
				if (cc is MonoBehaviour mb) { mb.despierto = false; mb.iniciado = false; }
				copia.componentes.Add(cc);
				mapa[c] = cc;
			}
			foreach (Transform hijo in g.transform.hijos.ToList())
				CopiarObjeto(hijo.gameObject, mapa).transform.SetParent(t);
			return copia;
		}

		private static readonly MethodInfo clonar = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		private static object MemberwiseCopia(object o) { return clonar.Invoke(o, null); }

		private static IEnumerable<FieldInfo> Campos(Type t)
		{
			for (; t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					yield return f;
		}
	}
}
