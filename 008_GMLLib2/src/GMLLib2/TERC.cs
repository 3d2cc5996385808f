/*
 * Maps territorial unit codes to enum members: TERC_Wojewodztwo for two-digit province codes and
 * TERC_Powiat for four-digit county codes. Each code is written as an identifier with a leading
 * underscore because a C# name cannot begin with a digit. The code lives only in the member name,
 * while the numeric value is the member's position in its list counting from 0, so converting
 * between a code and a member has to go through the name, never through the integer. The first two
 * digits of every county name match a province member, which ties the two enums together.
 */
using App.Geometry;

namespace GMLLib2
{
    /// <summary>
    /// Names run through the even numbers 02 to 32 while values run 0 to 15, so value = code / 2 -
    /// 1 holds for every member: _14 gives 14 / 2 - 1 = 6, and 6 is its value. The reverse is code
    /// = (value + 1) * 2, e.g. 15 gives 32.
    /// </summary>
    public enum TERC_Wojewodztwo
    {
        /// <summary>
        /// The first member has value 0, so default(TERC_Wojewodztwo) and any unset field of this
        /// type are _02. Enum.Parse on the bare digits, such as "14", reads them as a number and
        /// yields the member with value 14, which is _30, not _14; parsing "_14" gives the intended
        /// member.
        /// </summary>
        [a("Dolnośląskie")]
        _02 = 0,
        [a("Kujawsko-Pomorskie")]
        _04 = 1,
        [a("Lubelskie")]
        _06 = 2,
        [a("Lubuskie")]
        _08 = 3,
        [a("Łódzkie")]
        _10 = 4,
        [a("Małopolskie")]
        _12 = 5,
        [a("Mazowieckie")]
        _14 = 6,
        [a("Opolskie")]
        _16 = 7,
        [a("Podkarpackie")]
        _18 = 8,
        [a("Podlaskie")]
        _20 = 9,
        [a("Pomorskie")]
        _22 = 10,
        [a("Śląskie")]
        _24 = 11,
        [a("Świętokrzyskie")]
        _26 = 12,
        [a("Warmińsko-Mazurskie")]
        _28 = 13,
        [a("Wielkopolskie")]
        _30 = 14,
        /// <summary>
        /// _32 has value 15, the highest here; any int above 15 cast to this type gives a value
        /// that Enum.IsDefined rejects.
        /// </summary>
        [a("Zachodmiopomorskie")]
        _32 = 15
    }

    /// <summary>
    /// Values are consecutive from 0 in listing order up to 379 for _3263, and the list is sorted
    /// by code, so comparing values orders members the same way as comparing their four-digit
    /// codes. The value is still not the code: (int)TERC_Powiat._3064 is 358.
    /// </summary>
    public enum TERC_Powiat
    {
        /// <summary>
        /// The first two digits of each name are the province code: dropping the underscore from
        /// _0201 and taking "02" leads to TERC_Wojewodztwo._02. Value 0 also makes _0201 the
        /// default of this type.
        /// </summary>
        [a("bolesławiecki")]
        _0201 = 0,
        [a("dzierżoniowski")]
        _0202 = 1,
        [a("głogowski")]
        _0203 = 2,
        [a("górowski")]
        _0204 = 3,
        [a("jaworski")]
        _0205 = 4,
        [a("karkonoski")]
        _0206 = 5,
        [a("kamiennogórski")]
        _0207 = 6,
        [a("kłodzki")]
        _0208 = 7,
        [a("legnicki")]
        _0209 = 8,
        [a("lubański")]
        _0210 = 9,
        [a("lubiński")]
        _0211 = 10,
        [a("lwówecki")]
        _0212 = 11,
        [a("milicki")]
        _0213 = 12,
        [a("oleśnicki")]
        _0214 = 13,
        [a("oławski")]
        _0215 = 14,
        [a("polkowicki")]
        _0216 = 15,
        [a("strzeliński")]
        _0217 = 16,
        [a("średzki")]
        _0218 = 17,
        [a("świdnicki")]
        _0219 = 18,
        [a("trzebnicki")]
        _0220 = 19,
        [a("wałbrzyski")]
        _0221 = 20,
        [a("wołowski")]
        _0222 = 21,
        [a("wrocławski")]
        _0223 = 22,
        [a("ząbkowicki")]
        _0224 = 23,
        [a("zgorzelecki")]
        _0225 = 24,
        [a("złotoryjski")]
        _0226 = 25,
        /// <summary>
        /// From 61 upward the last two digits mark members whose strings are city names written
        /// with a capital, while 01 to 26 in this province carry lower-case county adjectives; the
        /// same split repeats in every province below.
        /// </summary>
        [a("Jelenia Góra")]
        _0261 = 26,
        [a("Legnica")]
        _0262 = 27,
        /// <summary>
        /// Codes are not contiguous: _0262 has value 27 and the next member, _0264, has value 28,
        /// so the difference between code and value changes along the list and no formula converts
        /// one into the other; a lookup by name is needed.
        /// </summary>
        [a("Wrocław")]
        _0264 = 28,
        [a("Wałbrzych")]
        _0265 = 29,
        [a("aleksandrowski")]
        _0401 = 30,
        [a("brodnicki")]
        _0402 = 31,
        [a("bydgoski")]
        _0403 = 32,
        [a("chełmiński")]
        _0404 = 33,
        [a("golubsko-dobrzyński")]
        _0405 = 34,
        [a("grudziądzki")]
        _0406 = 35,
        [a("inowrocławski")]
        _0407 = 36,
        [a("lipnowski")]
        _0408 = 37,
        [a("mogileński")]
        _0409 = 38,
        [a("nakielski")]
        _0410 = 39,
        [a("radziejowski")]
        _0411 = 40,
        [a("rypiński")]
        _0412 = 41,
        [a("sępoleński")]
        _0413 = 42,
        [a("świecki")]
        _0414 = 43,
        [a("toruński")]
        _0415 = 44,
        [a("tucholski")]
        _0416 = 45,
        [a("wąbrzeski")]
        _0417 = 46,
        [a("włocławski")]
        _0418 = 47,
        [a("żniński")]
        _0419 = 48,
        [a("Bydgoszcz")]
        _0461 = 49,
        [a("Grudziądz")]
        _0462 = 50,
        [a("Toruń")]
        _0463 = 51,
        [a("Włocławek")]
        _0464 = 52,
        [a("bialski")]
        _0601 = 53,
        [a("biłgorajski")]
        _0602 = 54,
        [a("chełmski")]
        _0603 = 55,
        [a("hrubieszowski")]
        _0604 = 56,
        [a("janowski")]
        _0605 = 57,
        [a("krasnostawski")]
        _0606 = 58,
        [a("kraśnicki")]
        _0607 = 59,
        [a("lubartowski")]
        _0608 = 60,
        [a("lubelski")]
        _0609 = 61,
        [a("łęczyński")]
        _0610 = 62,
        [a("łukowski")]
        _0611 = 63,
        [a("opolski")]
        _0612 = 64,
        [a("parczewski")]
        _0613 = 65,
        [a("puławski")]
        _0614 = 66,
        [a("radzyński")]
        _0615 = 67,
        [a("rycki")]
        _0616 = 68,
        /// <summary>
        /// The string on _0617 also appears on _0219 (value 18), and other strings repeat across
        /// provinces too, such as the one on _0618 and _1016, so looking a member up by its string
        /// can match more than one and needs the province prefix to choose.
        /// </summary>
        [a("świdnicki")]
        _0617 = 69,
        [a("tomaszowski")]
        _0618 = 70,
        [a("włodawski")]
        _0619 = 71,
        [a("zamojski")]
        _0620 = 72,
        [a("Biała Podlaska")]
        _0661 = 73,
        [a("Chełm")]
        _0662 = 74,
        [a("Lublin")]
        _0663 = 75,
        [a("Zamość")]
        _0664 = 76,
        /// <summary>
        /// Lubuskie holds values 77 to 90: twelve counties _0801 to _0812, then the cities _0861
        /// and _0862.
        /// </summary>
        [a("gorzowski")]
        _0801 = 77,
        [a("krośnieński")]
        _0802 = 78,
        [a("międzyrzecki")]
        _0803 = 79,
        [a("nowosolski")]
        _0804 = 80,
        [a("słubicki")]
        _0805 = 81,
        [a("strzelecko-drezdenecki")]
        _0806 = 82,
        [a("sulęciński")]
        _0807 = 83,
        [a("świebodziński")]
        _0808 = 84,
        [a("zielonogórski")]
        _0809 = 85,
        [a("żagański")]
        _0810 = 86,
        [a("żarski")]
        _0811 = 87,
        [a("wschowski")]
        _0812 = 88,
        [a("Gorzów Wielkopolski")]
        _0861 = 89,
        [a("Zielona Góra")]
        _0862 = 90,
        [a("bełchatowski")]
        _1001 = 91,
        [a("kutnowski")]
        _1002 = 92,
        [a("łaski")]
        _1003 = 93,
        [a("łęczycki")]
        _1004 = 94,
        [a("łowicki")]
        _1005 = 95,
        [a("łódzki wschodni")]
        _1006 = 96,
        [a("opoczyński")]
        _1007 = 97,
        [a("pabianicki")]
        _1008 = 98,
        [a("pajęczański")]
        _1009 = 99,
        [a("piotrkowski")]
        _1010 = 100,
        [a("poddębicki")]
        _1011 = 101,
        [a("radomszczański")]
        _1012 = 102,
        [a("rawski")]
        _1013 = 103,
        [a("sieradzki")]
        _1014 = 104,
        [a("skierniewicki")]
        _1015 = 105,
        [a("tomaszowski")]
        _1016 = 106,
        [a("wieluński")]
        _1017 = 107,
        [a("wieruszowski")]
        _1018 = 108,
        [a("zduńskowolski")]
        _1019 = 109,
        [a("zgierski")]
        _1020 = 110,
        /// <summary>
        /// _1021 sits after _1020 and before the city codes, keeping the list sorted by code, so
        /// values still rise with codes here: 110, 111, then _1061 at 112.
        /// </summary>
        [a("brzeziński")]
        _1021 = 111,
        [a("Łódź")]
        _1061 = 112,
        [a("Piotrków Trybunalski")]
        _1062 = 113,
        [a("Skierniewice")]
        _1063 = 114,
        [a("bocheński")]
        _1201 = 115,
        [a("brzeski")]
        _1202 = 116,
        [a("chrzanowski")]
        _1203 = 117,
        [a("dąbrowski")]
        _1204 = 118,
        [a("gorlicki")]
        _1205 = 119,
        [a("krakowski")]
        _1206 = 120,
        [a("limanowski")]
        _1207 = 121,
        [a("miechowski")]
        _1208 = 122,
        [a("myślenicki")]
        _1209 = 123,
        [a("nowosądecki")]
        _1210 = 124,
        [a("nowotarski")]
        _1211 = 125,
        [a("olkuski")]
        _1212 = 126,
        [a("oświęcimski")]
        _1213 = 127,
        [a("proszowicki")]
        _1214 = 128,
        [a("suski")]
        _1215 = 129,
        [a("tarnowski")]
        _1216 = 130,
        [a("tatrzański")]
        _1217 = 131,
        [a("wadowicki")]
        _1218 = 132,
        [a("wielicki")]
        _1219 = 133,
        [a("Kraków")]
        _1261 = 134,
        [a("Nowy Sącz")]
        _1262 = 135,
        [a("Tarnów")]
        _1263 = 136,
        [a("białobrzeski")]
        _1401 = 137,
        [a("ciechanowski")]
        _1402 = 138,
        [a("garwoliński")]
        _1403 = 139,
        [a("gostyniński")]
        _1404 = 140,
        [a("grodziski")]
        _1405 = 141,
        [a("grójecki")]
        _1406 = 142,
        [a("kozienicki")]
        _1407 = 143,
        [a("legionowski")]
        _1408 = 144,
        [a("lipski")]
        _1409 = 145,
        [a("łosicki")]
        _1410 = 146,
        [a("makowski")]
        _1411 = 147,
        [a("miński")]
        _1412 = 148,
        [a("mławski")]
        _1413 = 149,
        [a("nowodworski")]
        _1414 = 150,
        [a("ostrołęcki")]
        _1415 = 151,
        [a("ostrowski")]
        _1416 = 152,
        [a("otwocki")]
        _1417 = 153,
        [a("piaseczyński")]
        _1418 = 154,
        [a("płocki")]
        _1419 = 155,
        [a("płoński")]
        _1420 = 156,
        [a("pruszkowski")]
        _1421 = 157,
        [a("przasnyski")]
        _1422 = 158,
        [a("przysuski")]
        _1423 = 159,
        [a("pułtuski")]
        _1424 = 160,
        [a("radomski")]
        _1425 = 161,
        [a("siedlecki")]
        _1426 = 162,
        [a("sierpecki")]
        _1427 = 163,
        [a("sochaczewski")]
        _1428 = 164,
        [a("sokołowski")]
        _1429 = 165,
        [a("szydłowiecki")]
        _1430 = 166,
        /// <summary>
        /// _1430 has value 166 and _1432 has value 167; the code between them has no member, so
        /// Enum.Parse on "_1431" throws and Enum.TryParse returns false rather than finding a
        /// neighbour.
        /// </summary>
        [a("warszawski zachodni")]
        _1432 = 167,
        [a("węgrowski")]
        _1433 = 168,
        [a("wołomiński")]
        _1434 = 169,
        [a("wyszkowski")]
        _1435 = 170,
        [a("zwoleński")]
        _1436 = 171,
        [a("żuromiński")]
        _1437 = 172,
        [a("żyrardowski")]
        _1438 = 173,
        [a("Ostrołęka")]
        _1461 = 174,
        [a("Płock")]
        _1462 = 175,
        [a("Radom")]
        _1463 = 176,
        [a("Siedlce")]
        _1464 = 177,
        /// <summary>
        /// Enum.Parse with "_1465" gives this member, value 178, while Enum.Parse with "1465" reads
        /// the number 1465, which lies past 379 and so yields a value that is no defined member.
        /// </summary>
        [a("Warszawa")]
        _1465 = 178,
        [a("brzeski")]
        _1601 = 179,
        [a("głubczycki")]
        _1602 = 180,
        [a("kędzierzyńsko-kozielski")]
        _1603 = 181,
        [a("kluczborski")]
        _1604 = 182,
        [a("krapkowicki")]
        _1605 = 183,
        [a("namysłowski")]
        _1606 = 184,
        [a("nyski")]
        _1607 = 185,
        [a("oleski")]
        _1608 = 186,
        [a("opolski")]
        _1609 = 187,
        [a("prudnicki")]
        _1610 = 188,
        [a("strzelecki")]
        _1611 = 189,
        /// <summary>
        /// Opole is the only member above 60 in province 16, so a province's city range can hold a
        /// single member.
        /// </summary>
        [a("Opole")]
        _1661 = 190,
        [a("bieszczadzki")]
        _1801 = 191,
        [a("brzozowski")]
        _1802 = 192,
        [a("dębicki")]
        _1803 = 193,
        [a("jarosławski")]
        _1804 = 194,
        [a("jasielski")]
        _1805 = 195,
        [a("kolbuszowski")]
        _1806 = 196,
        [a("krośnieński")]
        _1807 = 197,
        [a("leżajski")]
        _1808 = 198,
        [a("lubaczowski")]
        _1809 = 199,
        [a("łańcucki")]
        _1810 = 200,
        [a("mielecki")]
        _1811 = 201,
        [a("niżański")]
        _1812 = 202,
        [a("przemyski")]
        _1813 = 203,
        [a("przeworski")]
        _1814 = 204,
        [a("ropczycko-sędziszowski")]
        _1815 = 205,
        [a("rzeszowski")]
        _1816 = 206,
        [a("sanocki")]
        _1817 = 207,
        [a("stalowowolski")]
        _1818 = 208,
        [a("strzyżowski")]
        _1819 = 209,
        [a("tarnobrzeski")]
        _1820 = 210,
        [a("leski")]
        _1821 = 211,
        [a("Krosno")]
        _1861 = 212,
        [a("Przemyśl")]
        _1862 = 213,
        [a("Rzeszów")]
        _1863 = 214,
        [a("Tarnobrzeg")]
        _1864 = 215,
        [a("augustowski")]
        _2001 = 216,
        [a("białostocki")]
        _2002 = 217,
        [a("bielski")]
        _2003 = 218,
        [a("grajewski")]
        _2004 = 219,
        [a("hajnowski")]
        _2005 = 220,
        [a("kolneński")]
        _2006 = 221,
        [a("łomżyński")]
        _2007 = 222,
        [a("moniecki")]
        _2008 = 223,
        [a("sejneński")]
        _2009 = 224,
        [a("siemiatycki")]
        _2010 = 225,
        [a("sokólski")]
        _2011 = 226,
        [a("suwalski")]
        _2012 = 227,
        [a("wysokomazowiecki")]
        _2013 = 228,
        [a("zambrowski")]
        _2014 = 229,
        [a("Białystok")]
        _2061 = 230,
        [a("Łomża")]
        _2062 = 231,
        [a("Suwałki")]
        _2063 = 232,
        [a("bytowski")]
        _2201 = 233,
        [a("chojnicki")]
        _2202 = 234,
        [a("człuchowski")]
        _2203 = 235,
        [a("gdański")]
        _2204 = 236,
        [a("kartuski")]
        _2205 = 237,
        [a("kościerski")]
        _2206 = 238,
        [a("kwidzyński")]
        _2207 = 239,
        [a("lęborski")]
        _2208 = 240,
        [a("malborski")]
        _2209 = 241,
        [a("nowodworski")]
        _2210 = 242,
        [a("pucki")]
        _2211 = 243,
        [a("słupski")]
        _2212 = 244,
        [a("starogardzki")]
        _2213 = 245,
        [a("tczewski")]
        _2214 = 246,
        [a("wejherowski")]
        _2215 = 247,
        [a("sztumski")]
        _2216 = 248,
        /// <summary>
        /// Province 22's cities run _2261 to _2264 with values 249 to 252, rising by one in both
        /// code and value because these codes have no gap.
        /// </summary>
        [a("Gdańsk")]
        _2261 = 249,
        [a("Gdynia")]
        _2262 = 250,
        [a("Słupsk")]
        _2263 = 251,
        [a("Sopot")]
        _2264 = 252,
        [a("będziński")]
        _2401 = 253,
        [a("bielski")]
        _2402 = 254,
        [a("cieszyński")]
        _2403 = 255,
        [a("częstochowski")]
        _2404 = 256,
        [a("gliwicki")]
        _2405 = 257,
        [a("kłobucki")]
        _2406 = 258,
        [a("lubliniecki")]
        _2407 = 259,
        [a("mikołowski")]
        _2408 = 260,
        [a("myszkowski")]
        _2409 = 261,
        [a("pszczyński")]
        _2410 = 262,
        [a("raciborski")]
        _2411 = 263,
        /// <summary>
        /// This member has value 264, so Enum.Parse with the digits "0264" lands here, on _2412,
        /// rather than on _0264; only the underscored name reaches the intended member.
        /// </summary>
        [a("rybnicki")]
        _2412 = 264,
        [a("tarnogórski")]
        _2413 = 265,
        [a("bieruńsko-lędziński")]
        _2414 = 266,
        [a("wodzisławski")]
        _2415 = 267,
        [a("zawierciański")]
        _2416 = 268,
        [a("żywiecki")]
        _2417 = 269,
        /// <summary>
        /// Province 24 has the longest city run, _2461 to _2479 with values 270 to 288: 19 members,
        /// code and value rising together by one.
        /// </summary>
        [a("Bielsko-Biała")]
        _2461 = 270,
        [a("Bytom")]
        _2462 = 271,
        [a("Chorzów")]
        _2463 = 272,
        [a("Częstochowa")]
        _2464 = 273,
        [a("Dąbrowa Górnicza")]
        _2465 = 274,
        [a("Gliwice")]
        _2466 = 275,
        [a("Jastrzębie-Zdrój")]
        _2467 = 276,
        [a("Jaworzno")]
        _2468 = 277,
        [a("Katowice")]
        _2469 = 278,
        [a("Mysłowice")]
        _2470 = 279,
        [a("Piekary Śląskie")]
        _2471 = 280,
        [a("Ruda Śląska")]
        _2472 = 281,
        [a("Rybnik")]
        _2473 = 282,
        [a("Siemianowice Śląskie")]
        _2474 = 283,
        [a("Sosnowiec")]
        _2475 = 284,
        [a("Świętochłowice")]
        _2476 = 285,
        [a("Tychy")]
        _2477 = 286,
        [a("Zabrze")]
        _2478 = 287,
        [a("Żory")]
        _2479 = 288,
        [a("buski")]
        _2601 = 289,
        [a("jędrzejowski")]
        _2602 = 290,
        [a("kazimierski")]
        _2603 = 291,
        [a("kielecki")]
        _2604 = 292,
        [a("konecki")]
        _2605 = 293,
        [a("opatowski")]
        _2606 = 294,
        [a("ostrowiecki")]
        _2607 = 295,
        [a("pińczowski")]
        _2608 = 296,
        [a("sandomierski")]
        _2609 = 297,
        [a("skarżyski")]
        _2610 = 298,
        [a("starachowicki")]
        _2611 = 299,
        [a("staszowski")]
        _2612 = 300,
        [a("włoszczowski")]
        _2613 = 301,
        [a("Kielce")]
        _2661 = 302,
        /// <summary>
        /// Warmińsko-Mazurskie counties end at _2819 with value 321, then the cities _2861 and
        /// _2862 take 322 and 323: the value sequence does not jump even where the code jumps from
        /// 19 to 61.
        /// </summary>
        [a("bartoszycki")]
        _2801 = 303,
        [a("braniewski")]
        _2802 = 304,
        [a("działdowski")]
        _2803 = 305,
        [a("elbląski")]
        _2804 = 306,
        [a("ełcki")]
        _2805 = 307,
        [a("giżycki")]
        _2806 = 308,
        [a("iławski")]
        _2807 = 309,
        [a("kętrzyński")]
        _2808 = 310,
        [a("lidzbarski")]
        _2809 = 311,
        [a("mrągowski")]
        _2810 = 312,
        [a("nidzicki")]
        _2811 = 313,
        [a("nowomiejski")]
        _2812 = 314,
        [a("olecki")]
        _2813 = 315,
        [a("olsztyński")]
        _2814 = 316,
        [a("ostródzki")]
        _2815 = 317,
        [a("piski")]
        _2816 = 318,
        [a("szczycieński")]
        _2817 = 319,
        [a("gołdapski")]
        _2818 = 320,
        [a("węgorzewski")]
        _2819 = 321,
        [a("Elbląg")]
        _2861 = 322,
        [a("Olsztyn")]
        _2862 = 323,
        /// <summary>
        /// The Wielkopolskie group starts at value 324 and its county codes run 01 to 31 without a
        /// gap, 31 members up to _3031 at 354.
        /// </summary>
        [a("chodzieski")]
        _3001 = 324,
        [a("czarnkowsko-trzcianecki")]
        _3002 = 325,
        [a("gnieźnieński")]
        _3003 = 326,
        [a("gostyński")]
        _3004 = 327,
        [a("grodziski")]
        _3005 = 328,
        [a("jarociński")]
        _3006 = 329,
        [a("kaliski")]
        _3007 = 330,
        [a("kępiński")]
        _3008 = 331,
        [a("kolski")]
        _3009 = 332,
        [a("koniński")]
        _3010 = 333,
        [a("kościański")]
        _3011 = 334,
        [a("krotoszyński")]
        _3012 = 335,
        [a("leszczyński")]
        _3013 = 336,
        [a("międzychodzki")]
        _3014 = 337,
        [a("nowotomyski")]
        _3015 = 338,
        [a("obornicki")]
        _3016 = 339,
        [a("ostrowski")]
        _3017 = 340,
        [a("ostrzeszowski")]
        _3018 = 341,
        [a("pilski")]
        _3019 = 342,
        [a("pleszewski")]
        _3020 = 343,
        [a("poznański")]
        _3021 = 344,
        [a("rawicki")]
        _3022 = 345,
        [a("słupecki")]
        _3023 = 346,
        [a("szamotulski")]
        _3024 = 347,
        [a("średzki")]
        _3025 = 348,
        [a("śremski")]
        _3026 = 349,
        [a("turecki")]
        _3027 = 350,
        [a("wągrowiecki")]
        _3028 = 351,
        [a("wolsztyński")]
        _3029 = 352,
        [a("wrzesiński")]
        _3030 = 353,
        [a("złotowski")]
        _3031 = 354,
        [a("Kalisz")]
        _3061 = 355,
        [a("Konin")]
        _3062 = 356,
        [a("Leszno")]
        _3063 = 357,
        /// <summary>
        /// ToString on this member returns "_3064"; dropping the underscore gives the four-digit
        /// code, and its first two characters, "30", name TERC_Wojewodztwo._30, whose value is 14.
        /// </summary>
        [a("Poznań")]
        _3064 = 358,
        [a("białogardzki")]
        _3201 = 359,
        [a("choszczeński")]
        _3202 = 360,
        [a("drawski")]
        _3203 = 361,
        [a("goleniowski")]
        _3204 = 362,
        [a("gryficki")]
        _3205 = 363,
        [a("gryfiński")]
        _3206 = 364,
        [a("kamieński")]
        _3207 = 365,
        [a("kołobrzeski")]
        _3208 = 366,
        [a("koszaliński")]
        _3209 = 367,
        [a("myśliborski")]
        _3210 = 368,
        [a("policki")]
        _3211 = 369,
        [a("pyrzycki")]
        _3212 = 370,
        [a("sławieński")]
        _3213 = 371,
        [a("stargardzki")]
        _3214 = 372,
        [a("szczecinecki")]
        _3215 = 373,
        [a("świdwiński")]
        _3216 = 374,
        [a("wałecki")]
        _3217 = 375,
        [a("łobeski")]
        _3218 = 376,
        [a("Koszalin")]
        _3261 = 377,
        [a("Szczecin")]
        _3262 = 378,
        /// <summary>
        /// _3263, value 379, is the last and highest member; the comma after it is allowed by C#,
        /// and any value above 379 cast into this type is no defined member.
        /// </summary>
        [a("Świnoujście")]
        _3263 = 379,
    }
}
