/*
 * Runs a city walk. Start keeps the boy or girl protagonist from global data, hides HUD images and
 * rock cannons, and places the protagonist at the active mission's location. It then picks one
 * destination list by walk type. PonerDestino marks the destination indexed by the shared goal
 * counter in ControlObjetoPaseo with particles, the guide arrow and, for A or D walks, a spawned
 * character. ObjetivoConseguido (called from ControlFlamaPaseo) advances that counter, updates the
 * HUD and invokes PonerDestino two seconds later. The walk-type scene loads once the counter
 * equals the list length, or when TiempoTerminado is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlCiudadPaseo : MonoBehaviour 
{
	//CONTROL
	private ControlDatosGlobales cDG;
	/// <summary>
	/// Shared walk state: tipoDePaseo selects the walk type, and iNumObjetivosConseguidos is both
	/// the score and the index of the next destination.
	/// </summary>
	private ControlObjetoPaseo cOP;
	/// <summary>
	/// Mission data: misionActiva indexes arrayMisiones and is -1 when no mission is active.
	/// </summary>
	private ControlMisiones cM;

	//PERSONAJES
	private GameObject gProta;
	/// <summary>
	/// Prefabs indexed by the goal counter, so entry n is spawned for destination n in A walks and
	/// on even counts in D walks.
	/// </summary>
	public 	GameObject[]	secundarios;
	public 	GameObject		ghermano;
	public	GameObject 		gPizzero;
	
	//PARTICULAS
	public 	GameObject		gParticle;
	
	//FLECHA
	private	GameObject		gFlecha;
	
	//PUNTOS DE DESTINO
	public	GameObject[]	arrayPuntosDestinoAmistad;
	public	GameObject[]	arrayPuntosDestinoDinero;
	public	GameObject[]	arrayPuntosDestinoFamilia;
	public	GameObject[]	arrayPuntosDestinoEmocional;
	/// <summary>
	/// Assigned in Start from one of the four lists above by walk type; PonerDestino indexes it by
	/// the goal counter.
	/// </summary>
	private	GameObject[]	arrayPuntosDestino;
	
	//ELEMENTOS HUD
	private	GameObject		ImageCorrect;
	private	GameObject		TextPuntuacion;
	private	GameObject		ImageChino;
	private	GameObject		ImageChoni;
	private	GameObject		ImageDeportista;
	private	GameObject		ImageFreak;
	private	GameObject		ImageGordo;
	private	GameObject		ImageMalote;
	private	GameObject		ImageNegra;
	private	GameObject		ImagePija;
	
	/// <summary>
	/// Eight friend portraits; A walks show the one whose index matches the goal counter.
	/// </summary>
	private GameObject[]	aImagenesAmigos;
	private	GameObject		ImagePizza;
	private	GameObject 		Reloj;
	
	//GESTION ROCAS CANION
	private	GameObject		CanionRocas1;
	private	GameObject		CanionRocas2;
	private	GameObject		CanionRocas3;
	
	//SONIDO
	public AudioClip	cancionFondo;
	public AudioClip	sonidoGanar;
	
	
	
	// Use this for initialization
	void Start () 
	{
		// Frees assets that nothing references any more before this scene builds its own state.
		Resources.UnloadUnusedAssets();
		
		//CONTROL
		cOP = GameObject.Find("ObjetoPaseo").GetComponent<ControlObjetoPaseo>();
		cM = GameObject.Find("MisionesGlobales").GetComponent<ControlMisiones>();
		cDG = GameObject.Find("DatosGlobales").GetComponent<ControlDatosGlobales>();
		
		// Keeps only the chosen protagonist; the other model is destroyed immediately so it cannot
		// be picked up by later lookups in this same Start.
		if(cDG.bChico)
		{
			DestroyImmediate(GameObject.Find("chica"));
			gProta = GameObject.Find("chico");
			gFlecha = GameObject.Find("FlechaGuiaDummyChico");
			gFlecha.SetActive(true);
		}
		else
		{
			DestroyImmediate(GameObject.Find("chico"));
			gProta = GameObject.Find("chica");
			gFlecha = GameObject.Find("FlechaGuiaDummyChica");
			gFlecha.SetActive(true);
		}
		
		
		//HUD
		ImageCorrect = GameObject.Find("ImageCorrect");
		// Each HUD object is looked up first and hidden second, because GameObject.Find does not
		// return inactive objects.
		ImageCorrect.SetActive(false);
		TextPuntuacion = GameObject.Find("TextPuntuacion");
		// The score starts from whatever count the shared walk object already holds, not from
		// zero.
		TextPuntuacion.GetComponent<Text>().text = cOP.iNumObjetivosConseguidos.ToString();
		
		aImagenesAmigos = new GameObject[8];
		aImagenesAmigos[0] = GameObject.Find("ImageChino");		
		aImagenesAmigos[1] = GameObject.Find("ImageChoni");		
		aImagenesAmigos[2] = GameObject.Find("ImageDeportista");		
		aImagenesAmigos[3] = GameObject.Find("ImageFreak");		
		aImagenesAmigos[4] = GameObject.Find("ImageGordo");		
		aImagenesAmigos[5] = GameObject.Find("ImageMalote");		
		aImagenesAmigos[6] = GameObject.Find("ImageNegra");		
		aImagenesAmigos[7] = GameObject.Find("ImagePija");
		
		for (int i = 0; i < this.aImagenesAmigos.Length;i++)
		{
			aImagenesAmigos[i].SetActive(false);
		}
		
		ImagePizza = GameObject.Find("ImagePizza");
		ImagePizza.SetActive(false);
		Reloj = GameObject.Find("Reloj");
		
		//gestion canion de Rocas
		CanionRocas1 = GameObject.Find("canionRocas1");
		CanionRocas1.SetActive(false);
		CanionRocas2 = GameObject.Find("canionRocas2");
		CanionRocas2.SetActive(false);
		CanionRocas3 = GameObject.Find("canionRocas3");
		CanionRocas3.SetActive(false);
		
		//lanzao a partit de obtencion dele object
		if(cM.misionActiva!=-1)
		{
			string ss = cM.arrayMisiones[cM.misionActiva].localizacion.ToString();
			GameObject OO = GameObject.Find("pos_"+ss);
			gProta.gameObject.transform.rotation = OO.transform.rotation;
			gProta.gameObject.transform.position = OO.transform.position+new Vector3(0,0,2);
		}
		
		//COMPROBAMOS QUE TIPO DE PASEO VAMOS A HACER.
		switch(cOP.tipoDePaseo)
		{
		// Money walks show the pizza icon from the start; ObjetivoConseguido then toggles it at
		// each goal.
		case TipoMision.D:
			arrayPuntosDestino = arrayPuntosDestinoDinero;
			//Activamos las pizzas
			ImagePizza.SetActive(true);
			break;
		case TipoMision.F:
			arrayPuntosDestino = arrayPuntosDestinoFamilia;
			
			// Family walks spawn the brother at the mission's location point; unlike the placement
			// above, this reads misionActiva with no -1 check.
			string s = cM.arrayMisiones[cM.misionActiva].localizacion.ToString();
			GameObject O = GameObject.Find("pos_"+s);
			GameObject oHermano = (GameObject) Instantiate(ghermano, O.transform.position , O.transform.rotation);
			break;
		case TipoMision.A:
			arrayPuntosDestino = arrayPuntosDestinoAmistad;
			// Friendship walks start the clock at 10; each goal reached adds 10 more.
			Reloj.GetComponent<ControlRelojPaseo>().iTiempoRestante = 10;
			break;
		case TipoMision.E:
			arrayPuntosDestino = arrayPuntosDestinoEmocional;
			//Activamos las rocas
			CanionRocas1.SetActive(true);
			CanionRocas2.SetActive(true);
			CanionRocas3.SetActive(true);
			
			break;
		default:
			break;
		}
		
		// Shows the first destination, or loads the return scene straight away if the counter
		// already equals the list length.
		PonerDestino();
		
		//LANZAMOS LA MUSICA EN EL AUDIO MANAGER 
		if (cancionFondo)
		{
			SoundManager.instance.PlayMusic(cancionFondo);
		}
	}
	
	
	//PONER EN SITIO LA FLECHA HACIA LE PROXIMO DESTINO
	private void PonerDestino()
	{
		// Clears the success tick from the previous goal. This method runs from Start and through
		// Invoke by name, so it takes no parameters.
		ImageCorrect.SetActive(false);
		// Every destination has been visited once the counter reaches the list length; below that,
		// the counter is the index of the next point.
		if(arrayPuntosDestino.Length != cOP.iNumObjetivosConseguidos)
		{
			GameObject Destino = arrayPuntosDestino[cOP.iNumObjetivosConseguidos];

			if (cOP.tipoDePaseo == TipoMision.A)
			{
				// The spawned character is named Secundario plus the counter so that
				// ObjetivoConseguido can find it and hide it.
				GameObject oSecundario = (GameObject) Instantiate(secundarios[cOP.iNumObjetivosConseguidos], Destino.transform.position , Destino.transform.rotation);
				oSecundario.name = "Secundario" +cOP.iNumObjetivosConseguidos;
				oSecundario.GetComponent<ControlSecundariosCiudadPaseo>().enabled = true;
				
			}
			
			//en el caso de dinero ponemos al pizzero
			if(cOP.tipoDePaseo == TipoMision.D)
			{
				//ponemos el pizzero en el segundo punto
				if(cOP.iNumObjetivosConseguidos%2!=0)
				{
					// In money walks odd counts spawn the object named pizzero and even counts
					// spawn secundarios[n]; for example, counts 0, 1, 2 give Secundario0, pizzero,
					// Secundario2.
					GameObject oPizzero = (GameObject) Instantiate(gPizzero, Destino.transform.position , Destino.transform.rotation);
					oPizzero.name = "pizzero";
					oPizzero.GetComponent<ControlSecundariosCiudadPaseo>().enabled = true;
				}
				else
				{	
					GameObject oSecundario = (GameObject) Instantiate(secundarios[cOP.iNumObjetivosConseguidos], Destino.transform.position , Destino.transform.rotation);
					oSecundario.name = "Secundario" +cOP.iNumObjetivosConseguidos;
					oSecundario.GetComponent<ControlSecundariosCiudadPaseo>().enabled = true;
				}
			}
			
			
			// The marker is rotated from forward to up and named particulillas so that
			// PintarParticulas can find it by name on the next line.
			GameObject oParticule = (GameObject) Instantiate(gParticle, Destino.transform.position, Quaternion.FromToRotation(Vector3.forward, Vector3.up));
			oParticule.name = "particulillas";
			PintarParticulas(cOP.tipoDePaseo);
			
			// Retargets the arrow, recolours it and shows it again, since ObjetivoConseguido hid
			// it.
			gFlecha.GetComponent<ControlFlechaGuia>().SetDestinoFlecha(Destino);
			PintarFlecha(cOP.tipoDePaseo);
			gFlecha.SetActive(true);
			Debug.Log("FlechaDestino de tipo: "+cOP.tipoDePaseo);
		}
		else
		{
			CargarEscenaRetorno();
		}
	}
	
	/// <summary>
	/// Clears bInicio on the shared walk object and loads the scene for the walk type; any other
	/// type loads nothing.
	/// </summary>
	private void CargarEscenaRetorno()
	{
		cOP.bInicio = false;
		switch(cOP.tipoDePaseo)
		{
		case TipoMision.D:
			Application.LoadLevel("escenaPaseoDinero");
			break;
		case TipoMision.F:
			Application.LoadLevel("escenaPaseoFamilia");
			break;
		case TipoMision.A:
			Application.LoadLevel("escenaPaseoAmistad");
			break;
		case TipoMision.E:
			Application.LoadLevel("escenaPaseoEmocional");
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Ends the walk the same way as visiting every destination does.
	/// </summary>
	public void TiempoTerminado()
	{
		CargarEscenaRetorno();
	}
	
	/// <summary>
	/// Records a reached goal. In A walks, before the counter changes, it shows that count's
	/// portrait, hides the matching Secundario, adds 10 seconds and sets the clock text to black.
	/// In D walks the counter rises first: an odd new count hides the previous Secundario and the
	/// pizza icon, and an even count hides the pizzero and shows the icon. All other walks just
	/// increment the counter and show it.
	/// </summary>
	public void ObjetivoConseguido()
	{
		if(cOP.tipoDePaseo == TipoMision.A)
		{
			aImagenesAmigos[cOP.iNumObjetivosConseguidos].SetActive(true);
			
			GameObject oldSecundario = GameObject.Find("Secundario"+cOP.iNumObjetivosConseguidos);
			oldSecundario.name = "Secundario"+cOP.iNumObjetivosConseguidos;
			oldSecundario.SetActive(false);
			
			Reloj.GetComponent<ControlRelojPaseo>().iTiempoRestante +=10;
			GameObject.Find("TextReloj").GetComponent<Text>().color = new Color (0.0f,0.0f,0.0f);
		}
		
		if(cOP.tipoDePaseo == TipoMision.D)
		{
			cOP.iNumObjetivosConseguidos +=1;
			if(cOP.iNumObjetivosConseguidos%2!=0)
			{
				GameObject oldSecundario = GameObject.Find("Secundario"+(cOP.iNumObjetivosConseguidos-1));
				oldSecundario.name = "Secundario"+cOP.iNumObjetivosConseguidos;
				oldSecundario.SetActive(false);
				// Integer division turns new counts 1, 3, 5 into shown scores 1, 2, 3.
				TextPuntuacion.GetComponent<Text>().text = (cOP.iNumObjetivosConseguidos/2+1).ToString();
				ImagePizza.SetActive(false);
			}
			else
			{
				GameObject oldSecundario = GameObject.Find("pizzero");
				oldSecundario.SetActive(false);
				ImagePizza.SetActive(true);
			}
		}
		else
		{
				cOP.iNumObjetivosConseguidos +=1;
				TextPuntuacion.GetComponent<Text>().text = cOP.iNumObjetivosConseguidos.ToString();
		}
		
		//PONEMOS UN SONIDO QUE SUENA CUANTI CONSIGUES UN OSBJETIVO
		if (sonidoGanar)
		{
			SoundManager.instance.PlaySingle(sonidoGanar);
		}
		
		// The tick stays up and the arrow stays hidden for two seconds, until the invoked
		// PonerDestino clears the tick and aims the arrow at the next point.
		ImageCorrect.SetActive(true);
		gFlecha.SetActive(false);
		Invoke("PonerDestino",2.0f);
	}
	
	/// <summary>
	/// Tints the marker and the objects named Ray, Sparkles and Ring through the _TintColor
	/// material property, with one colour per walk type; all four are found by name.
	/// </summary>
	public void PintarParticulas(TipoMision tipodeMisi)
	{
		switch(tipodeMisi)
		{
		case TipoMision.D:
			GameObject.Find("particulillas").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.964f,0.776f,0.137f,1f));
			GameObject.Find("Ray").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.964f,0.776f,0.137f,1f));
			GameObject.Find("Sparkles").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.964f,0.776f,0.137f,1f));
			GameObject.Find("Ring").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.964f,0.776f,0.137f,1f));
			break;
		case TipoMision.F:
			GameObject.Find("particulillas").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(1f,0f,0.4f,1f));
			GameObject.Find("Ray").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(1f,0f,0.4f,1f));
			GameObject.Find("Sparkles").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(1f,0f,0.4f,1f));
			GameObject.Find("Ring").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(1f,0f,0.4f,1f));
			break;
		case TipoMision.A:
			GameObject.Find("particulillas").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.0f,0,1));
			GameObject.Find("Ray").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.0f,0f,1f));
			GameObject.Find("Sparkles").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.0f,0f,1f));
			GameObject.Find("Ring").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0.0f,0f,1f));
			Debug.Log("Particulas Azules");
			break;
		case TipoMision.E:
			GameObject.Find("particulillas").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0f,0.5f,0.17f,1f));
			GameObject.Find("Ray").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0f,0.5f,0.17f,1f));
			GameObject.Find("Sparkles").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0f,0.5f,0.17f,1f));
			GameObject.Find("Ring").GetComponent<Renderer>().material.SetColor("_TintColor", new Color(0f,0.5f,0.17f,1f));
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Activates the arrow, then sets the material colour of the object named FlechaGuia by walk
	/// type; other types leave the colour unchanged.
	/// </summary>
	public void PintarFlecha(TipoMision tipodeMisi)
	{
		gFlecha.SetActive(true);
		switch(tipodeMisi)
		{
		case TipoMision.D:
			GameObject.Find("FlechaGuia").GetComponent<Renderer>().material.color = new Color(0.964f,0.776f,0.137f,1f);
			break;
		case TipoMision.F:
			GameObject.Find("FlechaGuia").GetComponent<Renderer>().material.color = new Color(1f,0f,0.4f,1f);
			break;
		case TipoMision.A:
			GameObject.Find("FlechaGuia").GetComponent<Renderer>().material.color = new Color(0.058f,0.588f,1f,1f);
			Debug.Log("Flecha Azul");
			break;
		case TipoMision.E:
			GameObject.Find("FlechaGuia").GetComponent<Renderer>().material.color = new Color(0.231f,0.75f,0.364f,1);
			break;
		default:
			break;
		}
	}
	
}
