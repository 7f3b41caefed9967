/*
 * Builds a table of 54 mission records once and keeps it alive across scene loads in a single
 * component reached through the static Instancia field. Start keeps one instance and resets the
 * state fields. It then allocates the array and fills each slot field by field with a category,
 * name, companion, location, scene name, scene parameter and up to two weighted effects. This
 * class writes these values only in Start, and Update does nothing. The state fields estado,
 * misionActiva and the two alert flags are only reset here. The slot numbers are the ones in the
 * list below.
 */
using UnityEngine;
using UnityEngine.UI;

//LISTA DE TODAS LAS MISIONES
//----0    D-Ruleta
//----1    D-Ruleta 2
//----2    D-Poker
//----3    D-Poker 2
//----4    D-Rasca
//----5    D-Rasca 2
//----6    D-Reta
//----7    D-Reta 2
//----8    D-PaseoDinero
//----9    D-Traga
//----10    D-Traga2
//----11    D-Magico 1
//----12    D-Magico 2
//----13    D-Magico 3
//----14    D-Magico 4
//----15    D-Magico 5
//----16    D-Magico 6
//----17    D-Magico 7
//----18    D-Magico 8
//----19    D-Magico 9
//----20    D-Probabilidades 1
//----21    D-Probabilidades 2
//----22    D-Probabilidades 3
//----23    D-Probabilidades 4
//----24    D-HistoriaDinero1 
//----25    D-HistoriaDinero2 
//----26    D-HistoriaDinero3 
//----27    F-CandyFamilia
//----28    F-CieloFamilia
//----29    F-PasoeFamilia
//----30    F-HistoriaFamilia1
//----31    F-HistoriaFamilia2
//----32    F-HistoriaFamilia3
//----33    F-Magico10
//----34    F-Magico11
//----35    F-Magico12
//----36    A-CandyAmistad
//----37    A-CieloAmistad
//----38    A-PaseoAmistad
//----39    A-HistoriaAmistad1
//----40    A-HistoriaAmistad2
//----41    A-HistoriaAmistad3
//----42    A-Magico13
//----43    A-Magico14
//----44    A-Magico15
//----45    E-CandyEmocional
//----46    E-CieloEmocional
//----47    E-PaseoEmocional
//----48    E-HistoriaEmocional1
//----49    E-HistoriaEmocional2
//----50    E-HistoriaEmocional3
//----51    E-Magico16
//----52    E-Magico17
//----53    E-Magico18

public class ControlMisiones : MonoBehaviour {

	//clase para mantener el control
	public static ControlMisiones Instancia;



	/// <summary>
	/// Indexed by slot number 0 to 53 as listed above. The categories sit in contiguous ranges: D
	/// in 0 to 26, F in 27 to 35, A in 36 to 44 and E in 45 to 53. A loop over one category can
	/// therefore use a fixed index range, and inserting a mission in the middle shifts every later
	/// slot number.
	/// </summary>
	public Mision[] arrayMisiones;
	/// <summary>
	/// Start sets this to TipoEstado.nada and the class never changes it again, so any other value
	/// comes from writes made after Start.
	/// </summary>
	public TipoEstado estado;					//estado de las misiones,segun el estado se ejecutaran unas acciones u otras
	/// <summary>
	/// Holds a slot number into arrayMisiones. Because -1 is not a valid index, check that the
	/// value is between 0 and 53 before reading arrayMisiones[misionActiva].
	/// </summary>
	public int misionActiva;					//Mision activa (es la que le ha pedido cumplir el cliente)
	
	
	/// <summary>
	/// This flag and the next one are independent booleans that are only reset here. Both can be
	/// true at the same time.
	/// </summary>
	public bool bPosibleAlertaPerder;			//true si en alguna de las misiones activas perdemos en su localizacion
	public bool bPosibleAlertaGanar;			//true si en alguna de las misiones activas ganamos en su localizacion
	


	// Use this for initialization
	void Start () {
		
		// Instancia is tested with UnityEngine.Object's implicit bool conversion. It is false both
		// for null and for a destroyed component, so if the earlier controller was destroyed, this
		// one takes over.
		if(Instancia){ 
			// A second controller that arrives with a later scene load ends up here.
			// DestroyImmediate removes its whole GameObject at once, together with every other
			// component on it, so this script needs a GameObject of its own.
			DestroyImmediate(this.gameObject); 
		} else{ 
			// DontDestroyOnLoad keeps the first controller and the table it builds alive across
			// scene changes. Unity applies it only to root GameObjects, so the object carrying
			// this script has to sit at the root of the hierarchy.
			GameObject.DontDestroyOnLoad ( this.gameObject ); 
			// The assignment happens in Start rather than Awake. So Instancia is still null while
			// other scripts run their Awake in the first scene, and arrayMisiones stays unfilled
			// until this Start has finished. Scripts that read the table should do so from their
			// own Start or later. Even then, Start order between scripts is not fixed unless a
			// script execution order is set.
			Instancia = this; 
		}

		// This log and the closing one at the end of Start bracket the table build in the console.
		Debug.Log("--------------controlMisiones");
		
		// The array is replaced here, so anything set on arrayMisiones in the Inspector is
		// discarded. Its 54 slots, one per TipoNombresMisiones name, match indices 0 to 53 in the
		// list at the top of the file, so a new mission needs its name there as well as its own
		// block below. Fields are written straight into the slots with no "new". That only works if
		// Mision is a value type. If it were a class, every slot would still be null and the first
		// assignment would throw.
		arrayMisiones = new Mision[(int)TipoNombresMisiones.nTipoNombresMisionesCount];
		
		// Resets the public state fields, so any values entered in the Inspector are overwritten
		// when play starts.
		estado=TipoEstado.nada;
		misionActiva=-1;
		
		// Both alert flags start cleared, and nothing later in Start sets them.
		bPosibleAlertaPerder=false;
		bPosibleAlertaGanar=false;
		
		
		//Inicializamos las misiones----------------------------------------------------
		arrayMisiones[ 0].tipoDeMision=TipoMision.D;
		// Every block sets the same ten fields in the same order. In every block bonus1 repeats
		// tipoDeMision, so each mission's main effect applies to its own category. valorBonus1
		// gives the size and sign of that effect. Here it is -100, the most negative D value in
		// the table.
		arrayMisiones[ 0].nombreMision=TipoNombresMisiones.Ruleta;
		arrayMisiones[ 0].secundario= TipoSecundario.crupier;
		arrayMisiones[ 0].localizacion= TipoLocalizacion.casino;
		// nombreEscena is a plain string with no compile-time check against the scenes in the
		// project. A misspelt name is not caught where it is written here.
		arrayMisiones[ 0].nombreEscena="escenaRuleta";
		// The value -1 appears where the scene gets no variant number. That includes missions that
		// share a scene, such as Ruleta and Ruleta2.
		arrayMisiones[ 0].parametroEscena= -1; 
		arrayMisiones[ 0].bonus1=TipoMision.D;
		arrayMisiones[ 0].valorBonus1=-100;
		// The count member nTipoMisionCount is not one of D, F, A or E. Every block that puts it
		// in bonus2 pairs it with valorBonus2 0, so it acts as the no-second-effect marker. Only
		// slots 30, 31, 32, 39, 40, 41 and 50 name a real category in bonus2. Code applying bonus2
		// has to treat the count member as no category at all.
		arrayMisiones[ 0].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[ 0].valorBonus2=0;
		
		// Ruleta2 copies every field of slot 0 except nombreMision, including the scene and
		// parametroEscena -1. The roulette scene therefore cannot tell the two apart from those
		// two values. The same holds for the pairs in slots 2 and 3, 4 and 5, 6 and 7, and 9 and
		// 10.
		arrayMisiones[ 1].tipoDeMision=TipoMision.D;
		arrayMisiones[ 1].nombreMision=TipoNombresMisiones.Ruleta2;
		arrayMisiones[ 1].secundario= TipoSecundario.crupier;
		arrayMisiones[ 1].localizacion= TipoLocalizacion.casino;
		arrayMisiones[ 1].nombreEscena="escenaRuleta";
		arrayMisiones[ 1].parametroEscena= -1; 
		arrayMisiones[ 1].bonus1=TipoMision.D;
		arrayMisiones[ 1].valorBonus1=-100;
		arrayMisiones[ 1].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[ 1].valorBonus2=0;
		
		// secundario and localizacion vary independently. Slot 2 pairs friki with casa, while
		// friki in slot 48 goes with ikastola, so neither field can be derived from the other.
		arrayMisiones[ 2].tipoDeMision=TipoMision.D;
		arrayMisiones[ 2].nombreMision=TipoNombresMisiones.Poker;
		arrayMisiones[ 2].secundario= TipoSecundario.friki;
		arrayMisiones[ 2].localizacion= TipoLocalizacion.casa;
		arrayMisiones[ 2].nombreEscena="escenaPoker";
		arrayMisiones[ 2].parametroEscena= -1; 
		arrayMisiones[ 2].bonus1=TipoMision.D;
		arrayMisiones[ 2].valorBonus1=-20;
		arrayMisiones[ 2].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[ 2].valorBonus2=0;
		
		arrayMisiones[ 3].tipoDeMision=TipoMision.D;
		arrayMisiones[ 3].nombreMision=TipoNombresMisiones.Poker2;
		arrayMisiones[ 3].secundario= TipoSecundario.friki;
		arrayMisiones[ 3].localizacion= TipoLocalizacion.casa;
		arrayMisiones[ 3].nombreEscena="escenaPoker";
		arrayMisiones[ 3].parametroEscena= -1; 
		arrayMisiones[ 3].bonus1=TipoMision.D;
		arrayMisiones[ 3].valorBonus1=-20;
		arrayMisiones[ 3].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[ 3].valorBonus2=0;
		
		// Rasca, Reta and their copies carry -5, the smallest D penalty. D values across both
		// bonus fields range from -100 to 100 in whole numbers. The F, A and E values are
		// fractions between -0.3 and 0.25.
		arrayMisiones[ 4].tipoDeMision=TipoMision.D;
		arrayMisiones[ 4].nombreMision=TipoNombresMisiones.Rasca;
		arrayMisiones[ 4].secundario= TipoSecundario.crupier;
		arrayMisiones[ 4].localizacion= TipoLocalizacion.casino;
		arrayMisiones[ 4].nombreEscena="escenaRasca";
		arrayMisiones[ 4].parametroEscena= -1; 
		arrayMisiones[ 4].bonus1=TipoMision.D;
		arrayMisiones[ 4].valorBonus1=-5;
		arrayMisiones[ 4].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[ 4].valorBonus2=0;
		
		arrayMisiones[ 5].tipoDeMision=TipoMision.D;
		arrayMisiones[ 5].nombreMision=TipoNombresMisiones.Rasca2;
		arrayMisiones[ 5].secundario= TipoSecundario.crupier;
		arrayMisiones[ 5].localizacion= TipoLocalizacion.casino;
		arrayMisiones[ 5].nombreEscena="escenaRasca";
		arrayMisiones[ 5].parametroEscena= -1; 
		arrayMisiones[ 5].bonus1=TipoMision.D;
		arrayMisiones[ 5].valorBonus1=-5;
		arrayMisiones[ 5].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[ 5].valorBonus2=0;
		
		arrayMisiones[ 6].tipoDeMision=TipoMision.D;
		arrayMisiones[ 6].nombreMision=TipoNombresMisiones.Reta;
		arrayMisiones[ 6].secundario= TipoSecundario.choni;
		arrayMisiones[ 6].localizacion= TipoLocalizacion.bar;
		arrayMisiones[ 6].nombreEscena="escenaReta";
		arrayMisiones[ 6].parametroEscena= -1; 
		arrayMisiones[ 6].bonus1=TipoMision.D;
		arrayMisiones[ 6].valorBonus1=-5;
		arrayMisiones[ 6].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[ 6].valorBonus2=0;
		
		arrayMisiones[ 7].tipoDeMision=TipoMision.D;
		arrayMisiones[ 7].nombreMision=TipoNombresMisiones.Reta2;
		arrayMisiones[ 7].secundario= TipoSecundario.choni;
		arrayMisiones[ 7].localizacion= TipoLocalizacion.bar;
		arrayMisiones[ 7].nombreEscena="escenaReta";
		arrayMisiones[ 7].parametroEscena= -1; 
		arrayMisiones[ 7].bonus1=TipoMision.D;
		arrayMisiones[ 7].valorBonus1=-5;
		arrayMisiones[ 7].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[ 7].valorBonus2=0;
		
		// PaseoDinero is the only mission before slot 11 with a positive valorBonus1, 12. The
		// Paseo missions of the other categories carry the smallest effects in the table: 0.03 for
		// slots 29 and 38 and 0.02 for slot 47.
		arrayMisiones[ 8].tipoDeMision=TipoMision.D;
		arrayMisiones[ 8].nombreMision=TipoNombresMisiones.PaseoDinero;
		arrayMisiones[ 8].secundario= TipoSecundario.pizzero;
		arrayMisiones[ 8].localizacion= TipoLocalizacion.pizzeria;
		arrayMisiones[ 8].nombreEscena="escenaPaseoDinero";
		arrayMisiones[ 8].parametroEscena= -1; 
		arrayMisiones[ 8].bonus1=TipoMision.D;
		arrayMisiones[ 8].valorBonus1=12;
		arrayMisiones[ 8].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[ 8].valorBonus2=0;
		
		arrayMisiones[ 9].tipoDeMision=TipoMision.D;
		arrayMisiones[ 9].nombreMision=TipoNombresMisiones.Traga;
		arrayMisiones[ 9].secundario= TipoSecundario.crupier;
		arrayMisiones[ 9].localizacion= TipoLocalizacion.casino;
		arrayMisiones[ 9].nombreEscena="escenaTraga";
		arrayMisiones[ 9].parametroEscena= -1; 
		arrayMisiones[ 9].bonus1=TipoMision.D;
		arrayMisiones[ 9].valorBonus1=-20;
		arrayMisiones[ 9].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[ 9].valorBonus2=0;
		
		arrayMisiones[10].tipoDeMision=TipoMision.D;
		arrayMisiones[10].nombreMision=TipoNombresMisiones.Traga2;
		arrayMisiones[10].secundario= TipoSecundario.crupier;
		arrayMisiones[10].localizacion= TipoLocalizacion.casino;
		arrayMisiones[10].nombreEscena="escenaTraga";
		arrayMisiones[10].parametroEscena= -1; 
		arrayMisiones[10].bonus1=TipoMision.D;
		arrayMisiones[10].valorBonus1=-20;
		arrayMisiones[10].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[10].valorBonus2=0;
		
		// Slots 11 to 19 all load escenaMagico and differ by parametroEscena 1 to 9, matching the
		// number in each name. The run continues in the other categories: 10 to 12 in slots 33 to
		// 35, 13 to 15 in slots 42 to 44 and 16 to 18 in slots 51 to 53. The scene thus receives a
		// number from 1 to 18 with no repeats, and a new Magico mission would need 19 to stay
		// distinct.
		arrayMisiones[11].tipoDeMision=TipoMision.D;
		arrayMisiones[11].nombreMision=TipoNombresMisiones.Magico1;
		arrayMisiones[11].secundario= TipoSecundario.crupier;
		arrayMisiones[11].localizacion= TipoLocalizacion.casino;
		arrayMisiones[11].nombreEscena="escenaMagico";
		arrayMisiones[11].parametroEscena= 1; 
		arrayMisiones[11].bonus1=TipoMision.D;
		arrayMisiones[11].valorBonus1=10;
		arrayMisiones[11].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[11].valorBonus2=0;
		
		arrayMisiones[12].tipoDeMision=TipoMision.D;
		arrayMisiones[12].nombreMision=TipoNombresMisiones.Magico2;
		arrayMisiones[12].secundario= TipoSecundario.crupier;
		arrayMisiones[12].localizacion= TipoLocalizacion.casino;
		arrayMisiones[12].nombreEscena="escenaMagico";
		arrayMisiones[12].parametroEscena= 2; 
		arrayMisiones[12].bonus1=TipoMision.D;
		arrayMisiones[12].valorBonus1=10;
		arrayMisiones[12].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[12].valorBonus2=0;
		
		arrayMisiones[13].tipoDeMision=TipoMision.D;
		arrayMisiones[13].nombreMision=TipoNombresMisiones.Magico3;
		arrayMisiones[13].secundario= TipoSecundario.crupier;
		arrayMisiones[13].localizacion= TipoLocalizacion.casino;
		arrayMisiones[13].nombreEscena="escenaMagico";
		arrayMisiones[13].parametroEscena= 3; 
		arrayMisiones[13].bonus1=TipoMision.D;
		arrayMisiones[13].valorBonus1=10;
		arrayMisiones[13].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[13].valorBonus2=0;
		
		arrayMisiones[14].tipoDeMision=TipoMision.D;
		arrayMisiones[14].nombreMision=TipoNombresMisiones.Magico4;
		arrayMisiones[14].secundario= TipoSecundario.crupier;
		arrayMisiones[14].localizacion= TipoLocalizacion.casino;
		arrayMisiones[14].nombreEscena="escenaMagico";
		arrayMisiones[14].parametroEscena= 4; 
		arrayMisiones[14].bonus1=TipoMision.D;
		arrayMisiones[14].valorBonus1=10;
		arrayMisiones[14].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[14].valorBonus2=0;
		
		arrayMisiones[15].tipoDeMision=TipoMision.D;
		arrayMisiones[15].nombreMision=TipoNombresMisiones.Magico5;
		arrayMisiones[15].secundario= TipoSecundario.crupier;
		arrayMisiones[15].localizacion= TipoLocalizacion.casino;
		arrayMisiones[15].nombreEscena="escenaMagico";
		arrayMisiones[15].parametroEscena= 5; 
		arrayMisiones[15].bonus1=TipoMision.D;
		arrayMisiones[15].valorBonus1=10;
		arrayMisiones[15].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[15].valorBonus2=0;
		
		arrayMisiones[16].tipoDeMision=TipoMision.D;
		arrayMisiones[16].nombreMision=TipoNombresMisiones.Magico6;
		arrayMisiones[16].secundario= TipoSecundario.crupier;
		arrayMisiones[16].localizacion= TipoLocalizacion.casino;
		arrayMisiones[16].nombreEscena="escenaMagico";
		arrayMisiones[16].parametroEscena= 6; 
		arrayMisiones[16].bonus1=TipoMision.D;
		arrayMisiones[16].valorBonus1=10;
		arrayMisiones[16].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[16].valorBonus2=0;
		
		arrayMisiones[17].tipoDeMision=TipoMision.D;
		arrayMisiones[17].nombreMision=TipoNombresMisiones.Magico7;
		arrayMisiones[17].secundario= TipoSecundario.crupier;
		arrayMisiones[17].localizacion= TipoLocalizacion.casino;
		arrayMisiones[17].nombreEscena="escenaMagico";
		arrayMisiones[17].parametroEscena= 7; 
		arrayMisiones[17].bonus1=TipoMision.D;
		arrayMisiones[17].valorBonus1=10;
		arrayMisiones[17].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[17].valorBonus2=0;
		
		arrayMisiones[18].tipoDeMision=TipoMision.D;
		arrayMisiones[18].nombreMision=TipoNombresMisiones.Magico8;
		arrayMisiones[18].secundario= TipoSecundario.crupier;
		arrayMisiones[18].localizacion= TipoLocalizacion.casino;
		arrayMisiones[18].nombreEscena="escenaMagico";
		arrayMisiones[18].parametroEscena= 8; 
		arrayMisiones[18].bonus1=TipoMision.D;
		arrayMisiones[18].valorBonus1=10;
		arrayMisiones[18].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[18].valorBonus2=0;
		
		arrayMisiones[19].tipoDeMision=TipoMision.D;
		arrayMisiones[19].nombreMision=TipoNombresMisiones.Magico9;
		arrayMisiones[19].secundario= TipoSecundario.crupier;
		arrayMisiones[19].localizacion= TipoLocalizacion.casino;
		arrayMisiones[19].nombreEscena="escenaMagico";
		arrayMisiones[19].parametroEscena= 9; 
		arrayMisiones[19].bonus1=TipoMision.D;
		arrayMisiones[19].valorBonus1=10;
		arrayMisiones[19].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[19].valorBonus2=0;
		
		// Probabilidades1 to 4 share escenaProbabilidades and are told apart by parametroEscena 1
		// to 4. All four give 15 on D.
		arrayMisiones[20].tipoDeMision=TipoMision.D;
		arrayMisiones[20].nombreMision=TipoNombresMisiones.Probabilidades1;
		arrayMisiones[20].secundario= TipoSecundario.crupier;
		arrayMisiones[20].localizacion= TipoLocalizacion.casino;
		arrayMisiones[20].nombreEscena="escenaProbabilidades";
		arrayMisiones[20].parametroEscena= 1; 
		arrayMisiones[20].bonus1=TipoMision.D;
		arrayMisiones[20].valorBonus1=15;
		arrayMisiones[20].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[20].valorBonus2=0;
		
		arrayMisiones[21].tipoDeMision=TipoMision.D;
		arrayMisiones[21].nombreMision=TipoNombresMisiones.Probabilidades2;
		arrayMisiones[21].secundario= TipoSecundario.crupier;
		arrayMisiones[21].localizacion= TipoLocalizacion.casino;
		arrayMisiones[21].nombreEscena="escenaProbabilidades";
		arrayMisiones[21].parametroEscena= 2; 
		arrayMisiones[21].bonus1=TipoMision.D;
		arrayMisiones[21].valorBonus1=15;
		arrayMisiones[21].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[21].valorBonus2=0;
		
		arrayMisiones[22].tipoDeMision=TipoMision.D;
		arrayMisiones[22].nombreMision=TipoNombresMisiones.Probabilidades3;
		arrayMisiones[22].secundario= TipoSecundario.crupier;
		arrayMisiones[22].localizacion= TipoLocalizacion.casino;
		arrayMisiones[22].nombreEscena="escenaProbabilidades";
		arrayMisiones[22].parametroEscena= 3; 
		arrayMisiones[22].bonus1=TipoMision.D;
		arrayMisiones[22].valorBonus1=15;
		arrayMisiones[22].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[22].valorBonus2=0;
		
		arrayMisiones[23].tipoDeMision=TipoMision.D;
		arrayMisiones[23].nombreMision=TipoNombresMisiones.Probabilidades4;
		arrayMisiones[23].secundario= TipoSecundario.crupier;
		arrayMisiones[23].localizacion= TipoLocalizacion.casino;
		arrayMisiones[23].nombreEscena="escenaProbabilidades";
		arrayMisiones[23].parametroEscena= 4; 
		arrayMisiones[23].bonus1=TipoMision.D;
		arrayMisiones[23].valorBonus1=15;
		arrayMisiones[23].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[23].valorBonus2=0;
		
		// Every Historia mission in all four categories uses parametroEscena 2. Within
		// escenaHistoriaDinero, slots 24 to 26 therefore differ only in name, companion, location
		// and effect size (40, 50 and 100).
		arrayMisiones[24].tipoDeMision=TipoMision.D;
		arrayMisiones[24].nombreMision=TipoNombresMisiones.HistoriaDinero1;
		arrayMisiones[24].secundario= TipoSecundario.ama;
		arrayMisiones[24].localizacion= TipoLocalizacion.casa;
		arrayMisiones[24].nombreEscena="escenaHistoriaDinero";
		arrayMisiones[24].parametroEscena= 2; 
		arrayMisiones[24].bonus1=TipoMision.D;
		arrayMisiones[24].valorBonus1=40;
		arrayMisiones[24].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[24].valorBonus2=0;
		
		arrayMisiones[25].tipoDeMision=TipoMision.D;
		arrayMisiones[25].nombreMision=TipoNombresMisiones.HistoriaDinero2;
		arrayMisiones[25].secundario= TipoSecundario.choni;
		arrayMisiones[25].localizacion= TipoLocalizacion.bar;
		arrayMisiones[25].nombreEscena="escenaHistoriaDinero";
		arrayMisiones[25].parametroEscena= 2; 
		arrayMisiones[25].bonus1=TipoMision.D;
		arrayMisiones[25].valorBonus1=50;
		arrayMisiones[25].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[25].valorBonus2=0;
		
		arrayMisiones[26].tipoDeMision=TipoMision.D;
		arrayMisiones[26].nombreMision=TipoNombresMisiones.HistoriaDinero3;
		arrayMisiones[26].secundario= TipoSecundario.deportista;
		arrayMisiones[26].localizacion= TipoLocalizacion.parque;
		arrayMisiones[26].nombreEscena="escenaHistoriaDinero";
		arrayMisiones[26].parametroEscena= 2; 
		arrayMisiones[26].bonus1=TipoMision.D;
		arrayMisiones[26].valorBonus1=100;
		arrayMisiones[26].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[26].valorBonus2=0;
		
		// Slots 27 to 35 are all located at casa. F is the only category whose missions all share
		// one location.
		arrayMisiones[27].tipoDeMision=TipoMision.F;
		arrayMisiones[27].nombreMision=TipoNombresMisiones.CandyFamilia;
		arrayMisiones[27].secundario= TipoSecundario.ama;
		arrayMisiones[27].localizacion= TipoLocalizacion.casa;
		arrayMisiones[27].nombreEscena="escenaCandyFamilia";
		arrayMisiones[27].parametroEscena= -1; 
		arrayMisiones[27].bonus1=TipoMision.F;
		arrayMisiones[27].valorBonus1=0.2f;
		arrayMisiones[27].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[27].valorBonus2=0;
		
		// CieloFamilia and CandyFamilia carry the same effect, F +0.2, and differ in companion and
		// scene. The Candy, Cielo and Paseo missions in F, A and E each get a scene name of their
		// own rather than a shared scene with a parameter.
		arrayMisiones[28].tipoDeMision=TipoMision.F;
		arrayMisiones[28].nombreMision=TipoNombresMisiones.CieloFamilia;
		arrayMisiones[28].secundario= TipoSecundario.aita;
		arrayMisiones[28].localizacion= TipoLocalizacion.casa;
		arrayMisiones[28].nombreEscena="escenaCieloFamilia";
		arrayMisiones[28].parametroEscena= -1; 
		arrayMisiones[28].bonus1=TipoMision.F;
		arrayMisiones[28].valorBonus1=0.2f;
		arrayMisiones[28].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[28].valorBonus2=0;
		
		arrayMisiones[29].tipoDeMision=TipoMision.F;
		arrayMisiones[29].nombreMision=TipoNombresMisiones.PaseoFamilia;
		arrayMisiones[29].secundario= TipoSecundario.hermano;
		arrayMisiones[29].localizacion= TipoLocalizacion.casa;
		arrayMisiones[29].nombreEscena="escenaPaseoFamilia";
		arrayMisiones[29].parametroEscena= -1; 
		arrayMisiones[29].bonus1=TipoMision.F;
		arrayMisiones[29].valorBonus1=0.03f;
		arrayMisiones[29].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[29].valorBonus2=0;
		
		// HistoriaFamilia1 is the first slot with a real second effect, and it mixes scales.
		// bonus1 is F -0.3, the most negative fractional value in the table, and bonus2 is D +50.
		// The two values of one mission are therefore on different scales.
		arrayMisiones[30].tipoDeMision=TipoMision.F;
		arrayMisiones[30].nombreMision=TipoNombresMisiones.HistoriaFamilia1;
		arrayMisiones[30].secundario= TipoSecundario.ama;
		arrayMisiones[30].localizacion= TipoLocalizacion.casa;
		arrayMisiones[30].nombreEscena="escenaHistoriaFamilia";
		arrayMisiones[30].parametroEscena= 2; 
		arrayMisiones[30].bonus1=TipoMision.F;
		arrayMisiones[30].valorBonus1=-0.3f;
		arrayMisiones[30].bonus2=TipoMision.D;
		arrayMisiones[30].valorBonus2=50f;
		
		// Slots 31 and 32 also add a D effect, 10 and 20 respectively, on top of F +0.25.
		arrayMisiones[31].tipoDeMision=TipoMision.F;
		arrayMisiones[31].nombreMision=TipoNombresMisiones.HistoriaFamilia2;
		arrayMisiones[31].secundario= TipoSecundario.aita;
		arrayMisiones[31].localizacion= TipoLocalizacion.casa;
		arrayMisiones[31].nombreEscena="escenaHistoriaFamilia";
		arrayMisiones[31].parametroEscena= 2; 
		arrayMisiones[31].bonus1=TipoMision.F;
		arrayMisiones[31].valorBonus1=0.25f;
		arrayMisiones[31].bonus2=TipoMision.D;
		arrayMisiones[31].valorBonus2=10f;
		
		arrayMisiones[32].tipoDeMision=TipoMision.F;
		arrayMisiones[32].nombreMision=TipoNombresMisiones.HistoriaFamilia3;
		arrayMisiones[32].secundario= TipoSecundario.hermano;
		arrayMisiones[32].localizacion= TipoLocalizacion.casa;
		arrayMisiones[32].nombreEscena="escenaHistoriaFamilia";
		arrayMisiones[32].parametroEscena= 2; 
		arrayMisiones[32].bonus1=TipoMision.F;
		arrayMisiones[32].valorBonus1=0.25f;
		arrayMisiones[32].bonus2=TipoMision.D;
		arrayMisiones[32].valorBonus2=20f;
		
		arrayMisiones[33].tipoDeMision=TipoMision.F;
		arrayMisiones[33].nombreMision=TipoNombresMisiones.Magico10;
		arrayMisiones[33].secundario= TipoSecundario.aita;
		arrayMisiones[33].localizacion= TipoLocalizacion.casa;
		arrayMisiones[33].nombreEscena="escenaMagico";
		arrayMisiones[33].parametroEscena= 10; 
		arrayMisiones[33].bonus1=TipoMision.F;
		arrayMisiones[33].valorBonus1=0.2f;
		arrayMisiones[33].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[33].valorBonus2=0;
		
		arrayMisiones[34].tipoDeMision=TipoMision.F;
		arrayMisiones[34].nombreMision=TipoNombresMisiones.Magico11;
		arrayMisiones[34].secundario= TipoSecundario.ama;
		arrayMisiones[34].localizacion= TipoLocalizacion.casa;
		arrayMisiones[34].nombreEscena="escenaMagico";
		arrayMisiones[34].parametroEscena= 11; 
		arrayMisiones[34].bonus1=TipoMision.F;
		arrayMisiones[34].valorBonus1=0.2f;
		arrayMisiones[34].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[34].valorBonus2=0;
		
		arrayMisiones[35].tipoDeMision=TipoMision.F;
		arrayMisiones[35].nombreMision=TipoNombresMisiones.Magico12;
		arrayMisiones[35].secundario= TipoSecundario.hermano;
		arrayMisiones[35].localizacion= TipoLocalizacion.casa;
		arrayMisiones[35].nombreEscena="escenaMagico";
		arrayMisiones[35].parametroEscena= 12; 
		arrayMisiones[35].bonus1=TipoMision.F;
		arrayMisiones[35].valorBonus1=0.2f;
		arrayMisiones[35].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[35].valorBonus2=0;
		
		// A missions start here. Unlike F, they are spread over lonja, ikastola and parque.
		arrayMisiones[36].tipoDeMision=TipoMision.A;
		arrayMisiones[36].nombreMision=TipoNombresMisiones.CandyAmistad;
		arrayMisiones[36].secundario= TipoSecundario.gordo;
		arrayMisiones[36].localizacion= TipoLocalizacion.lonja;
		arrayMisiones[36].nombreEscena="escenaCandyAmistad";
		arrayMisiones[36].parametroEscena= -1; 
		arrayMisiones[36].bonus1=TipoMision.A;
		arrayMisiones[36].valorBonus1=0.1f;
		arrayMisiones[36].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[36].valorBonus2=0;
		
		arrayMisiones[37].tipoDeMision=TipoMision.A;
		arrayMisiones[37].nombreMision=TipoNombresMisiones.CieloAmistad;
		arrayMisiones[37].secundario= TipoSecundario.deportista;
		arrayMisiones[37].localizacion= TipoLocalizacion.lonja;
		arrayMisiones[37].nombreEscena="escenaCieloAmistad";
		arrayMisiones[37].parametroEscena= -1; 
		arrayMisiones[37].bonus1=TipoMision.A;
		arrayMisiones[37].valorBonus1=0.1f;
		arrayMisiones[37].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[37].valorBonus2=0;
		
		arrayMisiones[38].tipoDeMision=TipoMision.A;
		arrayMisiones[38].nombreMision=TipoNombresMisiones.PaseoAmistad;
		arrayMisiones[38].secundario= TipoSecundario.negra;
		arrayMisiones[38].localizacion= TipoLocalizacion.lonja;
		arrayMisiones[38].nombreEscena="escenaPaseoAmistad";
		arrayMisiones[38].parametroEscena= -1; 
		arrayMisiones[38].bonus1=TipoMision.A;
		arrayMisiones[38].valorBonus1=0.03f;
		arrayMisiones[38].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[38].valorBonus2=0;
		
		// HistoriaAmistad1 raises A by 0.25 and lowers E by 0.1 through bonus2. A second effect
		// can therefore reach another non-D category, not only D.
		arrayMisiones[39].tipoDeMision=TipoMision.A;
		arrayMisiones[39].nombreMision=TipoNombresMisiones.HistoriaAmistad1;
		arrayMisiones[39].secundario= TipoSecundario.malote;
		arrayMisiones[39].localizacion= TipoLocalizacion.ikastola;
		arrayMisiones[39].nombreEscena="escenaHistoriaAmistad";
		arrayMisiones[39].parametroEscena= 2; 
		arrayMisiones[39].bonus1=TipoMision.A;
		arrayMisiones[39].valorBonus1=0.25f;
		arrayMisiones[39].bonus2=TipoMision.E;
		arrayMisiones[39].valorBonus2=-0.1f;
		
		arrayMisiones[40].tipoDeMision=TipoMision.A;
		arrayMisiones[40].nombreMision=TipoNombresMisiones.HistoriaAmistad2;
		arrayMisiones[40].secundario= TipoSecundario.gordo;
		arrayMisiones[40].localizacion= TipoLocalizacion.lonja;
		arrayMisiones[40].nombreEscena="escenaHistoriaAmistad";
		arrayMisiones[40].parametroEscena= 2; 
		arrayMisiones[40].bonus1=TipoMision.A;
		arrayMisiones[40].valorBonus1=0.25f;
		arrayMisiones[40].bonus2=TipoMision.D;
		arrayMisiones[40].valorBonus2=-10;
		
		// Slots 30 and 41 are the only non-D missions whose bonus1 is negative. Here A drops 0.1
		// while E gains 0.15, so the second effect is the larger one.
		arrayMisiones[41].tipoDeMision=TipoMision.A;
		arrayMisiones[41].nombreMision=TipoNombresMisiones.HistoriaAmistad3;
		arrayMisiones[41].secundario= TipoSecundario.pija;
		arrayMisiones[41].localizacion= TipoLocalizacion.parque;
		arrayMisiones[41].nombreEscena="escenaHistoriaAmistad";
		arrayMisiones[41].parametroEscena= 2; 
		arrayMisiones[41].bonus1=TipoMision.A;
		arrayMisiones[41].valorBonus1=-0.1f;
		arrayMisiones[41].bonus2=TipoMision.E;
		arrayMisiones[41].valorBonus2=0.15f;
		
		arrayMisiones[42].tipoDeMision=TipoMision.A;
		arrayMisiones[42].nombreMision=TipoNombresMisiones.Magico13;
		arrayMisiones[42].secundario= TipoSecundario.pija;
		arrayMisiones[42].localizacion= TipoLocalizacion.lonja;
		arrayMisiones[42].nombreEscena="escenaMagico";
		arrayMisiones[42].parametroEscena= 13; 
		arrayMisiones[42].bonus1=TipoMision.A;
		arrayMisiones[42].valorBonus1=0.2f;
		arrayMisiones[42].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[42].valorBonus2=0;
		
		arrayMisiones[43].tipoDeMision=TipoMision.A;
		arrayMisiones[43].nombreMision=TipoNombresMisiones.Magico14;
		arrayMisiones[43].secundario= TipoSecundario.chino;
		arrayMisiones[43].localizacion= TipoLocalizacion.ikastola;
		arrayMisiones[43].nombreEscena="escenaMagico";
		arrayMisiones[43].parametroEscena= 14; 
		arrayMisiones[43].bonus1=TipoMision.A;
		arrayMisiones[43].valorBonus1=0.2f;
		arrayMisiones[43].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[43].valorBonus2=0;
		
		arrayMisiones[44].tipoDeMision=TipoMision.A;
		arrayMisiones[44].nombreMision=TipoNombresMisiones.Magico15;
		arrayMisiones[44].secundario= TipoSecundario.malote;
		arrayMisiones[44].localizacion= TipoLocalizacion.parque;
		arrayMisiones[44].nombreEscena="escenaMagico";
		arrayMisiones[44].parametroEscena= 15; 
		arrayMisiones[44].bonus1=TipoMision.A;
		arrayMisiones[44].valorBonus1=0.2f;
		arrayMisiones[44].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[44].valorBonus2=0;
		
		// E missions fill the last nine slots, 45 to 53. Index 53 is the last one the array
		// allows, so writing a slot 54 without a new enum name would throw
		// IndexOutOfRangeException during Start.
		arrayMisiones[45].tipoDeMision=TipoMision.E;
		arrayMisiones[45].nombreMision=TipoNombresMisiones.CandyEmocional;
		arrayMisiones[45].secundario= TipoSecundario.gimnasta;
		arrayMisiones[45].localizacion= TipoLocalizacion.gimnasio;
		arrayMisiones[45].nombreEscena="escenaCandyEmocional";
		arrayMisiones[45].parametroEscena= -1; 
		arrayMisiones[45].bonus1=TipoMision.E;
		arrayMisiones[45].valorBonus1=0.1f;
		arrayMisiones[45].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[45].valorBonus2=0;
		
		arrayMisiones[46].tipoDeMision=TipoMision.E;
		arrayMisiones[46].nombreMision=TipoNombresMisiones.CieloEmocional;
		arrayMisiones[46].secundario= TipoSecundario.pija;
		arrayMisiones[46].localizacion= TipoLocalizacion.parque;
		arrayMisiones[46].nombreEscena="escenaCieloEmocional";
		arrayMisiones[46].parametroEscena= -1; 
		arrayMisiones[46].bonus1=TipoMision.E;
		arrayMisiones[46].valorBonus1=0.1f;
		arrayMisiones[46].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[46].valorBonus2=0;
		
		arrayMisiones[47].tipoDeMision=TipoMision.E;
		arrayMisiones[47].nombreMision=TipoNombresMisiones.PaseoEmocional;
		arrayMisiones[47].secundario= TipoSecundario.deportista;
		arrayMisiones[47].localizacion= TipoLocalizacion.parque;
		arrayMisiones[47].nombreEscena="escenaPaseoEmocional";
		arrayMisiones[47].parametroEscena= -1; 
		arrayMisiones[47].bonus1=TipoMision.E;
		arrayMisiones[47].valorBonus1=0.02f;
		arrayMisiones[47].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[47].valorBonus2=0;
		
		arrayMisiones[48].tipoDeMision=TipoMision.E;
		arrayMisiones[48].nombreMision=TipoNombresMisiones.HistoriaEmocional1;
		arrayMisiones[48].secundario= TipoSecundario.friki;
		arrayMisiones[48].localizacion= TipoLocalizacion.ikastola;
		arrayMisiones[48].nombreEscena="escenaHistoriaEmocional";
		arrayMisiones[48].parametroEscena= 2; 
		arrayMisiones[48].bonus1=TipoMision.E;
		arrayMisiones[48].valorBonus1=0.1f;
		arrayMisiones[48].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[48].valorBonus2=0;
		
		arrayMisiones[49].tipoDeMision=TipoMision.E;
		arrayMisiones[49].nombreMision=TipoNombresMisiones.HistoriaEmocional2;
		arrayMisiones[49].secundario= TipoSecundario.gimnasta;
		arrayMisiones[49].localizacion= TipoLocalizacion.gimnasio;
		arrayMisiones[49].nombreEscena="escenaHistoriaEmocional";
		arrayMisiones[49].parametroEscena= 2; 
		arrayMisiones[49].bonus1=TipoMision.E;
		arrayMisiones[49].valorBonus1=0.25f;
		arrayMisiones[49].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[49].valorBonus2=0;
		
		// Slot 50 is the only E mission with a second effect, E +0.25 paired with A -0.1. It
		// mirrors slot 39, which pairs A +0.25 with E -0.1.
		arrayMisiones[50].tipoDeMision=TipoMision.E;
		arrayMisiones[50].nombreMision=TipoNombresMisiones.HistoriaEmocional3;
		arrayMisiones[50].secundario= TipoSecundario.deportista;
		arrayMisiones[50].localizacion= TipoLocalizacion.basket;
		arrayMisiones[50].nombreEscena="escenaHistoriaEmocional";
		arrayMisiones[50].parametroEscena= 2; 
		arrayMisiones[50].bonus1=TipoMision.E;
		arrayMisiones[50].valorBonus1=0.25f;
		arrayMisiones[50].bonus2=TipoMision.A;
		arrayMisiones[50].valorBonus2=-0.1f;
		
		arrayMisiones[51].tipoDeMision=TipoMision.E;
		arrayMisiones[51].nombreMision=TipoNombresMisiones.Magico16;
		arrayMisiones[51].secundario= TipoSecundario.deportista;
		arrayMisiones[51].localizacion= TipoLocalizacion.lonja;
		arrayMisiones[51].nombreEscena="escenaMagico";
		arrayMisiones[51].parametroEscena= 16; 
		arrayMisiones[51].bonus1=TipoMision.E;
		arrayMisiones[51].valorBonus1=0.2f;
		arrayMisiones[51].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[51].valorBonus2=0;
		
		arrayMisiones[52].tipoDeMision=TipoMision.E;
		arrayMisiones[52].nombreMision=TipoNombresMisiones.Magico17;
		arrayMisiones[52].secundario= TipoSecundario.gordo;
		arrayMisiones[52].localizacion= TipoLocalizacion.ikastola;
		arrayMisiones[52].nombreEscena="escenaMagico";
		arrayMisiones[52].parametroEscena= 17; 
		arrayMisiones[52].bonus1=TipoMision.E;
		arrayMisiones[52].valorBonus1=0.2f;
		arrayMisiones[52].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[52].valorBonus2=0;
		
		// Slot 53 closes the Magico run at parametroEscena 18.
		arrayMisiones[53].tipoDeMision=TipoMision.E;
		arrayMisiones[53].nombreMision=TipoNombresMisiones.Magico18;
		arrayMisiones[53].secundario= TipoSecundario.negra;
		arrayMisiones[53].localizacion= TipoLocalizacion.parque;
		arrayMisiones[53].nombreEscena="escenaMagico";
		arrayMisiones[53].parametroEscena= 18; 
		arrayMisiones[53].bonus1=TipoMision.E;
		arrayMisiones[53].valorBonus1=0.2f;
		arrayMisiones[53].bonus2=TipoMision.nTipoMisionCount;
		arrayMisiones[53].valorBonus2=0;
		
		// Reached only after all 54 slots have been written. Seeing this line in the console
		// confirms that the table build ran to the end without an exception.
		Debug.Log("controlMisiones-----------------------");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
