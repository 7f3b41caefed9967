/// <summary>
/// Mission names in consecutive groups marked by the inline comments: 0 to 10, 11 to 26, 27 to 35,
/// 36 to 44 and 45 to 53. nTipoNombresMisionesCount is 54, the number of names, so inserting or
/// reordering an entry shifts every later value and the count, and the trailing number comments
/// then no longer match.
/// </summary>
public enum TipoNombresMisiones
{
	//Gordito
	Ruleta,		//0
	Ruleta2,	//1
	Poker,		//2
	Poker2,		//3
	Rasca,		//4
	Rasca2,		//5
	Reta,		//6
	Reta2,		//7
	PaseoDinero,//8
	Traga,		//9
	Traga2,		//10
	//Pija
	Magico1,		//11
	Magico2,		//12
	Magico3,		//13
	Magico4,		//14
	Magico5,		//15
	Magico6,		//16
	Magico7,		//17
	Magico8,		//18
	Magico9,		//19
	Probabilidades1,//20
	Probabilidades2,//21
	Probabilidades3,//22
	Probabilidades4,//23
	HistoriaDinero1,//24
	HistoriaDinero2,//25
	HistoriaDinero3,//26
	//Negrata
	CandyFamilia,	//27
	CieloFamilia,	//28
	PaseoFamilia,	//29
	HistoriaFamilia1,//30
	HistoriaFamilia2,//31
	HistoriaFamilia3,//32
	Magico10,	//33
	Magico11,	//34
	Magico12,	//35 
	//Malote
	CandyAmistad,	//36
	CieloAmistad,	//37
	PaseoAmistad,	//38
	HistoriaAmistad1,//39
	HistoriaAmistad2,//40
	HistoriaAmistad3,//41
	Magico13,		//42
	Magico14,		//43
	Magico15,		//44
	//Kiri
	CandyEmocional,	//45
	CieloEmocional,	//46
	PaseoEmocional,	//47
	HistoriaEmocional1,//48
	HistoriaEmocional2,//49
	HistoriaEmocional3,//50
	Magico16,		//51
	Magico17,		//52
	Magico18,		//53
	nTipoNombresMisionesCount//NUNCA MUY CUIDADO!!!
}
