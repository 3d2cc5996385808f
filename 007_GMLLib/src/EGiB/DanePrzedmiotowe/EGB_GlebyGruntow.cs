/*
 * Holds five soil classifications as separate enums, each numbered from 1 and tagged with an Enum
 * attribute holding four strings: the member name, a letter code ending in a dot, a Polish
 * description and an empty string. Several member names, such as mady, redziny and czarneZiemie,
 * recur across the enums with different integers and codes, so an integer means something only
 * together with its enum type.
 */
namespace GMLLib.EGiB.DanePrzedmiotowe {
	/// <summary>
	/// Codes run from A. to G. with values 1 to 7. The same letters reappear in
	/// EGB_GlebyGruntowOrnychNaTerNizIWyz with shifted values: mady is 6 here and 7 there.
	/// </summary>
	public enum EGB_GlebyGruntowLesnychNaTerNizIWyz {
		[Enum("brunatnePloweIBielicowe",	"A.",   "gleby brunatne, gleby płowe i gleby bielicowe",	"")] brunatnePloweIBielicowe = 1,
		[Enum("brunatneIRdzawe",			"B.",   "gleby brunatne i rdzawe",							"")] brunatneIRdzawe = 2,
		[Enum("czarnoziemy",				"C.",   "czarnoziemy",										"")] czarnoziemy = 3,
		[Enum("czarneZiemie",				"D.",   "czarne ziemie",									"")] czarneZiemie = 4,
		[Enum("bagienneIPobagienne",		"E.",   "gleby bagienne i pobagienne",						"")] bagienneIPobagienne = 5,
		[Enum("mady",						"F.",   "mady",												"")] mady = 6,
		[Enum("redziny",					"G.",   "rędziny",											"")] redziny = 7,
	}

	/// <summary>
	/// Codes H. to M. continue the lettering after G., so none of them collides with the letters of
	/// the two enums using A. to G.
	/// </summary>
	public enum EGB_GlebyGruntowOrnychILesnychNaTerGor {
		[Enum("inicjalne",					"H.",   "gleby inicjalne",									"")] inicjalne = 1,
		[Enum("brunatnePloweIBielicowe",	"I.",   "gleby brunatne, gleby płowe i gleby bielicowe",	"")] brunatnePloweIBielicowe = 2,
		[Enum("mady",						"J.",   "mady",												"")] mady = 3,
		[Enum("redziny",					"K.",   "rędziny",											"")] redziny = 4,
		[Enum("czarneZiemie",				"L.",   "czarne ziemie",									"")] czarneZiemie = 5,
		[Enum("bagienneIPobagienne",		"M.",   "gleby bagienne i pobagienne",						"")] bagienneIPobagienne = 6,
	}

	/// <summary>
	/// AB. comes before A. and both begin with A, so codes must be compared whole, not by prefix.
	/// Because AB. takes value 1, each letter here sits one value higher than in
	/// EGB_GlebyGruntowLesnychNaTerNizIWyz: A. is 2 here and 1 there.
	/// </summary>
	public enum EGB_GlebyGruntowOrnychNaTerNizIWyz {
		[Enum("brunatnePloweBielicoweRdzawe","AB.",  "gleby brunatne, gleby płowe, gleby bielicowe i gleby rdzawe wytworzone ze żwirów i piasków",			"")] brunatnePloweBielicoweRdzawe = 1,
		[Enum("plowe",						"A.",   "gleby płowe",									"")] plowe = 2,
		[Enum("brunatne",					"B.",   "gleby brunatne",								"")] brunatne = 3,
		[Enum("czarnoziemy",				"C.",   "czarnoziemy",									"")] czarnoziemy = 4,
		[Enum("czarneZiemie",				"D.",   "czarne ziemie",								"")] czarneZiemie = 5,
		[Enum("bagienneIPobagienne",		"E.",   "gleby bagienne i pobagienne",					"")] bagienneIPobagienne = 6,
		[Enum("mady",						"F.",   "mady",											"")] mady = 7,
		[Enum("redziny",					"G.",   "rędziny",										"")] redziny = 8,
	}

	/// <summary>
	/// These codes add Z to the letters H to M, and a (G) before the dot marks the glejowe
	/// variants, IZ(G). at 3 and JZ(G). at 5.
	/// </summary>
	public enum EGB_GlebyLakIPsNaTerGor {
		[Enum("inicjalne",					"HZ.",  "gleby inicjalne",								"")] inicjalne = 1,
		[Enum("brunatnePloweIBielicowe",	"IZ.",  "gleby brunatne, gleby płowe i gleby bielicowe",					"")] brunatnePloweIBielicowe = 2,
		[Enum("brunatneGlejPloweGlejIBielicoweGlej",		"IZ(G).",	"gleby brunatne glejowe, gleby płowe glejowe i gleby bielicowe glejowe",	"")] brunatneGlejPloweGlejIBielicoweGlej = 3,
		[Enum("mady",						"JZ.",  "mady",											"")] mady = 4,
		[Enum("madyGlejowe",				"JZ(G).","mady glejowe",								"")] madyGlejowe = 5,
		[Enum("redziny",					"KZ.",  "rędziny",										"")] redziny = 6,
		[Enum("czarneZiemie",				"LZ.",  "czarne ziemie",								"")] czarneZiemie = 7,
		[Enum("bagienneIPobagienne",		"MZ.",  "gleby bagienne i pobagienne",					"")] bagienneIPobagienne = 8,
	}

	/// <summary>
	/// The same scheme uses the letters B to G. Each letter is followed by its (G) variant except
	/// E, giving 11 values that end with GZ(G). at 11.
	/// </summary>
	public enum EGB_GlebyLakIPsNaTerNizIWyz {
		[Enum("brunatneIRdzawe",			"BZ.",  "gleby brunatne i rdzawe",						"")] brunatneIRdzawe = 1,
		[Enum("brunatneGlejowe",			"BZ(G).","gleby brunatne glejowe",						"")] brunatneGlejowe = 2,
		[Enum("czarnoziemy",				"CZ.",  "czarnoziemy",									"")] czarnoziemy = 3,
		[Enum("czarnoziemyGlejowe",			"CZ(G).","czarnoziemy glejowe",							"")] czarnoziemyGlejowe = 4,
		[Enum("czarneZiemie",				"DZ.",  "czarne ziemie",								"")] czarneZiemie = 5,
		[Enum("czarneZiemieGlejowe",		"DZ(G).","czarne ziemie glejowe",						"")] czarneZiemieGlejowe = 6,
		[Enum("bagienneIPobagienne",		"EZ.",  "gleby bagienne i pobagienne",					"")] bagienneIPobagienne = 7,
		[Enum("mady",						"FZ.",  "mady",											"")] mady = 8,
		[Enum("madyGlejowe",				"FZ(G).","mady glejowe",								"")] madyGlejowe = 9,
		[Enum("redziny",					"GZ.",  "rędziny",										"")] redziny = 10,
		[Enum("redzinyGlejowe",				"GZ(G).","rędziny glejowe",								"")] redzinyGlejowe = 11,
	}
}
