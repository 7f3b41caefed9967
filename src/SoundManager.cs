using UnityEngine;

/// <summary>
/// Plays the music and the sound effects. Lives on "SoundManager" in the first scene and persists
/// across scenes; a second copy removes itself. With sound off (bsonidos) nothing plays.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	public AudioSource efxSource;		// effects
	public AudioSource musicSource;		// music, looped

	ControlDatosGlobales cDG;

	void Awake () {
		// Only the first copy stays; escenaLogos is loaded again after the ending.
		if (instance) {
			DestroyImmediate(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	// Plays one effect.
	public void PlaySingle(AudioClip clip){
		if (!SonidoActivado()) {
			return;
		}
		efxSource.clip = clip;
		efxSource.Play();
	}

	// Plays a song in a loop, in place of the one playing.
	public void PlayMusic(AudioClip clip){
		if (!SonidoActivado()) {
			musicSource.Stop();
			return;
		}
		musicSource.clip = clip;
		musicSource.loop = true;
		musicSource.Play();
	}

	bool SonidoActivado(){
		// DatosGlobales persists too, so it is looked up once.
		if (!cDG) {
			cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		}
		return cDG.bsonidos;
	}
}
