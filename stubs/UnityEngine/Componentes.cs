// Stand-in for the Unity engine's built-in components: physics, rendering, animation, camera and
// sound keep the state the scripts set and do nothing else (no physics, renderer or sound device).

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool detectCollisions = true;
		public bool isKinematic;
		public void AddForce(Vector3 fuerza, ForceMode modo) { velocity = velocity + fuerza; }
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public Collision(GameObject otro) { gameObject = otro; }
	}

	public class Renderer : Component { public Material material = new Material(); }

	public class Animator : Behaviour
	{
		public void SetFloat(string nombre, float valor) { }
		public void SetBool(string nombre, bool valor) { }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }
		public bool Play() { isPlaying = true; return true; }
		public void Stop() { isPlaying = false; }
	}

	public class Camera : Behaviour
	{
		/// <summary>The camera tagged MainCamera.</summary>
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>(); } }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float pitch = 1f;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
	}
}
