// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. Objects keep the state the scripts set; EngineHost runs their messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destruido;
		private string nombre;

		public virtual string name { get { return nombre; } set { nombre = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destruido; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNulo = !a, bNulo = !b;
			if (aNulo || bNulo) return aNulo && bNulo;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float t) { if (o) EngineHost.DestruirEn(o, Time.time + t); }
		public static void DestroyImmediate(Object o) { if (o) EngineHost.DestruirYa(o); }
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject g = o as GameObject ?? (o as Component)?.gameObject;
			if (g) g.transform.raiz.gameObject.persistente = true;
		}
		public static T Instantiate<T>(T original) where T : Object { return (T)EngineHost.Copiar(original); }
		public static Object Instantiate(Object original, Vector3 posicion, Quaternion rotacion)
		{
			Object copia = EngineHost.Copiar(original);
			Transform t = (copia as GameObject ?? (copia as Component).gameObject).transform;
			t.position = posicion;
			t.rotation = rotacion;
			return copia;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		internal bool activo = true;
		internal bool persistente;
		internal bool esAsset;
		internal readonly int orden;
		public string tag = "Untagged";

		/// <summary>A name given later counts as seen too: Find won't make a blank of it once it is gone.</summary>
		public override string name { get { return base.name; } set { base.name = value; EngineHost.Nombrado(value); } }

		public GameObject(string nombre)
		{
			name = nombre;
			orden = EngineHost.SiguienteOrden();
			AddComponent<Transform>();
			EngineHost.Registrar(this);
		}

		public Transform transform { get { return (Transform)componentes[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activo; } }
		public bool activeInHierarchy { get { return activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Unity would also send OnEnable or OnDisable here; this stub sends neither.
		/// </summary>
		public void SetActive(bool valor)
		{
			if (activo == valor) return;
			activo = valor;
			if (valor) EngineHost.Despertar(this);
			else EngineHost.PararCorrutinas(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type tipo)
		{
			Component c = (Component)Activator.CreateInstance(tipo, true);
			c.gameObject = this;
			componentes.Add(c);
			EngineHost.RellenarCampos(c);
			if (activeInHierarchy) EngineHost.Despertar(this);
			return c;
		}

		/// <summary>Returns the component; adds one when the object has none, as the scene would have had it.</summary>
		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in componentes)
				if (c is T && !c.destruido) return (T)c;
			return AddComponent<T>();
		}
		public T[] GetComponents<T>() where T : Component
		{
			List<T> lista = new List<T>();
			foreach (Component c in componentes)
				if (c is T && !c.destruido) lista.Add((T)c);
			return lista.ToArray();
		}

		/// <summary>As in Unity, a message reaches no inactive object.</summary>
		public void SendMessage(string metodo, object valor)
		{
			if (!activeInHierarchy) return;
			foreach (Component c in componentes.ToArray())
				if (c is MonoBehaviour && !c.destruido) EngineHost.Llamar(c, metodo, valor);
		}

		/// <summary>
		/// Unity gives null for a name it cannot find; this may give a new blank object.
		/// </summary>
		public static GameObject Find(string nombre) { return EngineHost.Encontrar(nombre); }
		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string etiqueta)
		{
			foreach (GameObject g in EngineHost.Escena())
				if (g.tag == etiqueta && g.activeInHierarchy) return g;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		/// <summary>
		/// Goes through GameObject.GetComponent, so it too adds a missing component where Unity
		/// gives null.
		/// </summary>
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal readonly Stack<IEnumerator> pila = new Stack<IEnumerator>();
		internal MonoBehaviour duenio;
		internal object esperando;
		internal bool terminada;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool despierto, iniciado;

		public void Invoke(string metodo, float retardo) { EngineHost.Programar(this, metodo, Time.time + retardo); }
		public Coroutine StartCoroutine(IEnumerator rutina) { return EngineHost.IniciarCorrutina(this, rutina); }
		public static void print(object mensaje) { Debug.Log(mensaje); }
	}

	public class Transform : Component
	{
		private Vector3 posicion;
		private Quaternion rotacion = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		private Transform padre;
		internal readonly List<Transform> hijos = new List<Transform>();

		/// <summary>
		/// Position and rotation are kept per object only: moving a parent does not move its
		/// children, unlike Unity.
		/// </summary>
		public Vector3 position { get { return posicion; } set { posicion = value; } }
		public Quaternion rotation { get { return rotacion; } set { rotacion = value; } }
		public Vector3 forward { get { return rotacion * Vector3.forward; } }
		public Transform parent { get { return padre; } }
		internal Transform raiz { get { return padre == null ? this : padre.raiz; } }

		public void SetParent(Transform nuevo) { SetParent(nuevo, true); }
		/// <summary>
		/// The second argument is ignored.
		/// </summary>
		public void SetParent(Transform nuevo, bool mantenerPosicion)
		{
			if (padre != null) padre.hijos.Remove(this);
			padre = nuevo;
			if (nuevo != null) nuevo.hijos.Add(this);
		}
		public void LookAt(Transform objetivo) { LookAt(objetivo.position); }
		/// <summary>
		/// Aims forward at the point by the shortest rotation, ignoring world up, unlike Unity's
		/// LookAt, so the object may roll.
		/// </summary>
		public void LookAt(Vector3 punto)
		{
			Vector3 direccion = punto - posicion;
			if (direccion.magnitude > 0f) rotacion = Quaternion.FromToRotation(Vector3.forward, direccion);
		}
	}
}
