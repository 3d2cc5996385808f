/*
 * Lists building functions as enum members with explicit integers from 1 to 179, each tagged with
 * an Enum attribute holding four strings. The strings are a copy of the member name, a code made
 * of four digits, a dot and a letter suffix, a Polish description, and an empty fourth string.
 * Members are grouped by the four-digit part of the code, and the groups appear in ascending order
 * from 1110 to 1274. No member has the value 0, so a field of this type left at the language
 * default of 0 matches no named function.
 */
namespace GMLLib.EGiB.DanePrzedmiotowe {
	/// <summary>
	/// Every value is assigned explicitly, so a member's integer does not depend on its position. A
	/// new entry goes at the end with the next free value, 180. Inserting it and renumbering would
	/// shift the integer behind every later member, which changes the meaning of any integer
	/// already cast from or stored as this type.
	/// </summary>
	public enum EGB_FunkcjaBudynku {
		/// <summary>
		/// Group 1110 takes values 1 to 4. Its last entry ends in the suffix In, which most groups
		/// below use for their catch-all "inny" (other) entry.
		/// </summary>
		[Enum("budynekJednorodzinny", "1110.Dj", "budynek jednorodzinny", "")] budynekJednorodzinny = 1,
		[Enum("domLetniskowy", "1110.Dl", "dom letniskowy", "")] domLetniskowy = 2,
		[Enum("lesniczowka", "1110.Ls", "leśniczówka", "")] lesniczowka = 3,
		[Enum("innyBudynekMieszkalnyJednorodzinny", "1110.In", "inny budynek mieszkalny jednorodzinny", "")] innyBudynekMieszkalnyJednorodzinny = 4,
		/// <summary>
		/// Groups 1121 and 1122 hold one entry each, values 5 and 6. The descriptions split them by
		/// dwelling count: two dwellings against three or more.
		/// </summary>
		[Enum("budynekODwochMieszkaniach", "1121.Db", "budynek o dwóch mieszkaniach", "")] budynekODwochMieszkaniach = 5,
		[Enum("budynekWielorodzinny", "1122.Dw", "budynek o trzech i więcej mieszkaniach", "")] budynekWielorodzinny = 6,
		/// <summary>
		/// Group 1130 runs from 7 to 24, 18 entries. Its suffix Db also appears in group 1121 at
		/// value 5 (1121.Db against 1130.Db), so a letter suffix alone does not identify a member
		/// and any lookup must match the full code string.
		/// </summary>
		[Enum("bursaSzkolna", "1130.Bs", "bursa szkolna", "")] bursaSzkolna = 7,
		[Enum("domDlaBezdomnych", "1130.Db", "dom dla bezdomnych", "")] domDlaBezdomnych = 8,
		[Enum("domDziecka", "1130.Dd", "dom dziecka", "")] domDziecka = 9,
		[Enum("domOpiekiSpolecznej", "1130.Os", "dom opieki społecznej", "")] domOpiekiSpolecznej = 10,
		[Enum("domParafialny", "1130.Dp", "dom parafialny", "")] domParafialny = 11,
		[Enum("domStudencki", "1130.Ds", "dom studencki", "")] domStudencki = 12,
		[Enum("domZakonny", "1130.Dz", "dom zakonny", "")] domZakonny = 13,
		[Enum("hotelRobotniczy", "1130.Hr", "hotel robotniczy", "")] hotelRobotniczy = 14,
		[Enum("internat", "1130.It", "internat", "")] internat = 15,
		[Enum("klasztor", "1130.Kl", "klasztor", "")] klasztor = 16,
		[Enum("budynekMieszkalnyNaTerenieKoszar", "1130.Km", "budynek mieszkalny na terenie koszar", "")] budynekMieszkalnyNaTerenieKoszar = 17,
		[Enum("placowkaOpiekunczoWychowawcza", "1130.Po", "placówka opiekuńczo-wychowawcza", "")] placowkaOpiekunczoWychowawcza = 18,
		[Enum("rezydencjaAmbasadora", "1130.Ra", "rezydencja ambasadora", "")] rezydencjaAmbasadora = 19,
		[Enum("rezydencjaBiskupia", "1130.Rb", "rezydencja biskupia", "")] rezydencjaBiskupia = 20,
		[Enum("rezydencjaPrezydencka", "1130.Rp", "rezydencja prezydencka", "")] rezydencjaPrezydencka = 21,
		/// <summary>
		/// Values 22 and 23 are residential buildings inside prison, detention and correctional
		/// grounds. Their suffixes Zk and Zp recur in group 1274 at 177 and 178, where they name
		/// the facilities themselves, so the four-digit part is what tells the two apart.
		/// </summary>
		[Enum("zakladKarnyAreszt", "1130.Zk", "budynki mieszkalne na terenie zakładów karnych i aresztów śledczych", "")] zakladKarnyAreszt = 22,
		[Enum("zakladPoprawczy", "1130.Zp", "budynki mieszkalne na terenie zakładów poprawczych", "")] zakladPoprawczy = 23,
		/// <summary>
		/// Value 24 closes the 1130 group with the usual In catch-all suffix.
		/// </summary>
		[Enum("innyBudynekZbiorowegoZamieszkania", "1130.In", "inny budynek zbiorowego zamieszkania", "")] innyBudynekZbiorowegoZamieszkania = 24,
		/// <summary>
		/// Group 1211 runs from 25 to 31. Its Dw suffix repeats in group 1212, where
		/// domWypoczynkowy is 1212.Dw at 34 against 1211.Dw at 25 here, another case where only the
		/// full code is unique.
		/// </summary>
		[Enum("domWeselny", "1211.Dw", "domWeselny", "")] domWeselny = 25,
		[Enum("hotel", "1211.Ht", "hotel", "")] hotel = 26,
		[Enum("motel", "1211.Mt", "motel", "")] motel = 27,
		[Enum("pensjonat", "1211.Pj", "pensjonat", "")] pensjonat = 28,
		[Enum("restauracja", "1211.Rj", "restauracja", "")] restauracja = 29,
		[Enum("zajazd", "1211.Zj", "zajazd", "")] zajazd = 30,
		[Enum("innyBudynekPelniacyFunkcjeHotelu", "1211.In", "inny budynek pełniący funkcję hotelu", "")] innyBudynekPelniacyFunkcjeHotelu = 31,
		/// <summary>
		/// Group 1212 runs from 32 to 37 and ends with an In catch-all at 37.
		/// </summary>
		[Enum("domekKempingowy", "1212.Dk", "domek kempingowy", "")] domekKempingowy = 32,
		[Enum("domRekolekcyjnyZZakwaterowaniemTurystycznym", "1212.Dr", "dom rekolekcyjny z zakwaterowaniem turystycznym", "")] domRekolekcyjnyZZakwaterowaniemTurystycznym = 33,
		[Enum("domWypoczynkowy", "1212.Dw", "dom wypoczynkowy", "")] domWypoczynkowy = 34,
		[Enum("osrodekSzkoleniowoWypoczynkowy", "1212.Os", "ośrodek szkoleniowo - wypoczynkowy", "")] osrodekSzkoleniowoWypoczynkowy = 35,
		[Enum("schroniskoTurystyczne", "1212.St", "schronisko turystyczne", "")] schroniskoTurystyczne = 36,
		[Enum("innyBudynekZakwaterowaniaTurystycznego", "1212.In", "inny budynek zakwaterowania turystycznego", "")] innyBudynekZakwaterowaniaTurystycznego = 37,
		/// <summary>
		/// Group 1220 runs from 38 to 58, 21 entries, the largest group in the enum.
		/// </summary>
		[Enum("bank", "1220.Bk", "bank", "")] bank = 38,
		[Enum("centrumKonferencyjne", "1220.Ck", "centrum konferencyjne", "")] centrumKonferencyjne = 39,
		[Enum("kuriaMetropolitarna", "1220.Km", "kuria metropolitarna", "")] kuriaMetropolitarna = 40,
		[Enum("ministerstwo", "1220.Mn", "ministerstwo", "")] ministerstwo = 41,
		[Enum("placowkaDyplomatycznaLubKonsularna", "1220.Pd", "placówka dyplomatyczna lub konsularna", "")] placowkaDyplomatycznaLubKonsularna = 42,
		[Enum("policja", "1220.Pc", "policja", "")] policja = 43,
		[Enum("prokuratura", "1220.Pk", "prokuratura", "")] prokuratura = 44,
		/// <summary>
		/// Suffix Pw (value 48) also appears at 86 as 1242.Pw, for a multi-level garage.
		/// </summary>
		[Enum("przejscieGraniczne", "1220.Pg", "przejście graniczne", "")] przejscieGraniczne = 45,
		[Enum("sad", "1220.Sd", "sąd", "")] sad = 46,
		[Enum("siedzibaFirmyLubFirm", "1220.Sf", "siedziba firmy lub firm", "")] siedzibaFirmyLubFirm = 47,
		[Enum("starostwoPowiatowe", "1220.Pw", "starostwo powiatowe", "")] starostwoPowiatowe = 48,
		[Enum("strazGraniczna", "1220.Sg", "straż graniczna", "")] strazGraniczna = 49,
		[Enum("strazPozarna", "1220.Sp", "straż pożarna", "")] strazPozarna = 50,
		[Enum("urzadCelny", "1220.Uc", "urząd celny", "")] urzadCelny = 51,
		[Enum("urzadGminy", "1220.Ug", "urząd gminy", "")] urzadGminy = 52,
		[Enum("urzadMiasta", "1220.Um", "urząd miasta", "")] urzadMiasta = 53,
		/// <summary>
		/// Umg at value 54 is the only three-letter suffix in the enum, so code that splits the
		/// string on the dot must accept suffixes longer than two characters.
		/// </summary>
		[Enum("urzadMiastaIGminy", "1220.Umg", "urząd miasta i gminy", "")] urzadMiastaIGminy = 54,
		[Enum("urzadMarszalkowski", "1220.Mr", "urząd marszałkowski", "")] urzadMarszalkowski = 55,
		[Enum("placowkaPocztowa", "1220.Up", "placówka pocztowa", "")] placowkaPocztowa = 56,
		[Enum("urzadWojewodzki", "1220.Uw", "urząd wojewódzki", "")] urzadWojewodzki = 57,
		/// <summary>
		/// The catch-all of group 1220, value 58, uses suffix Ap rather than In. Ap also names the
		/// pharmacy at 59 in group 1230, so a search for catch-alls by the In suffix misses this
		/// group, and Ap alone is ambiguous.
		/// </summary>
		[Enum("innyUrzadAdministracjiPublicznej", "1220.Ap", "inny urząd administracji publicznej", "")] innyUrzadAdministracjiPublicznej = 58,
		/// <summary>
		/// Group 1230 runs from 59 to 68 and closes with an In entry at 68.
		/// </summary>
		[Enum("apteka", "1230.Ap", "apteka", "")] apteka = 59,
		[Enum("centrumHandlowe", "1230.Ch", "centrum handlowe", "")] centrumHandlowe = 60,
		[Enum("domTowarowyLubHandlowy", "1230.Dh", "dom towarowy lub handlowy", "")] domTowarowyLubHandlowy = 61,
		[Enum("halaTargowa", "1230.Ht", "hala targowa", "")] halaTargowa = 62,
		[Enum("halaWystawowa", "1230.Hw", "hala wystawowa", "")] halaWystawowa = 63,
		[Enum("hipermarketLubSupermarket", "1230.Hm", "hipermarket lub supermarket", "")] hipermarketLubSupermarket = 64,
		[Enum("pawilonHandlowoUslugowy", "1230.Ph", "pawilon handlowo – usługowy", "")] pawilonHandlowoUslugowy = 65,
		[Enum("stacjaObslugiPojazdow", "1230.So", "stacja obsługi pojazdów", "")] stacjaObslugiPojazdow = 66,
		[Enum("stacjaPaliw", "1230.Sp", "stacja paliw", "")] stacjaPaliw = 67,
		[Enum("innyBudynekHandlowoUslugowy", "1230.In", "inny budynek handlowo-usługowy", "")] innyBudynekHandlowoUslugowy = 68,
		/// <summary>
		/// Group 1241 runs from 69 to 84, 16 entries. Its suffix Dk at 73 also occurs as 1261.Dk at
		/// 106, and Tp at 80 as 1274.Tp at 176.
		/// </summary>
		[Enum("budynekKontroliRuchuKolejowego", "1241.Kk", "budynek kontroli ruchu kolejowego", "")] budynekKontroliRuchuKolejowego = 69,
		[Enum("budynekKontroliRuchuPowietrznego", "1241.Kp", "budynek kontroli ruchu powietrznego", "")] budynekKontroliRuchuPowietrznego = 70,
		[Enum("centrumTelekomunikacyjne", "1241.Ct", "centrum telekomunikacyjne", "")] centrumTelekomunikacyjne = 71,
		[Enum("budynekDworcaAutobusowego", "1241.Da", "budynek dworca autobusowego", "")] budynekDworcaAutobusowego = 72,
		[Enum("budynekDworcaKolejowego", "1241.Dk", "budynek dworca kolejowego", "")] budynekDworcaKolejowego = 73,
		[Enum("budynekDworcaLotniczego", "1241.Dl", "budynek dworca lotniczego", "")] budynekDworcaLotniczego = 74,
		[Enum("hangar", "1241.Hg", "hangar", "")] hangar = 75,
		[Enum("latarniaMorska", "1241.Lm", "latarnia morska", "")] latarniaMorska = 76,
		[Enum("lokomotywowniaLubWagonownia", "1241.Lk", "lokomotywownia lub wagonownia", "")] lokomotywowniaLubWagonownia = 77,
		[Enum("stacjaKolejkiGorskiejLubWyciaguKrzeselkowego", "1241.Kg", "stacja kolejki górskiej lub wyciągu krzesełkowego", "")] stacjaKolejkiGorskiejLubWyciaguKrzeselkowego = 78,
		[Enum("stacjaNadawczaRadiaITelewizji", "1241.Rt", "stacja nadawcza radia i telewizji", "")] stacjaNadawczaRadiaITelewizji = 79,
		[Enum("terminalPortowy", "1241.Tp", "terminal portowy", "")] terminalPortowy = 80,
		[Enum("budynekZajezdniAutobusowej", "1241.Ab", "budynek zajezdni autobusowej", "")] budynekZajezdniAutobusowej = 81,
		[Enum("budynekZajezdniTramwajowej", "1241.Tr", "budynek zajezdni tramwajowej", "")] budynekZajezdniTramwajowej = 82,
		[Enum("budynekZajezdniTrolejbusowej", "1241.Tb", "budynek zajezdni trolejbusowej", "")] budynekZajezdniTrolejbusowej = 83,
		[Enum("innyBudynekTransportuLubLacznosci", "1241.In", "inny budynek transportu lub łączności", "")] innyBudynekTransportuLubLacznosci = 84,
		/// <summary>
		/// Group 1242 has only two entries, 85 and 86, and no In catch-all.
		/// </summary>
		[Enum("garazJednopoziomowy", "1242.Gr", "garaż jednopoziomowy", "")] garazJednopoziomowy = 85,
		[Enum("garazWielopoziomowy", "1242.Pw", "garaż wielopoziomowy", "")] garazWielopoziomowy = 86,
		/// <summary>
		/// Group 1251 runs from 87 to 96. El at 87 recurs as 1252.El at 99, and Ss at 93 as 1264.Ss
		/// at 139.
		/// </summary>
		[Enum("budynekElektrocieplowni", "1251.El", "budynek elektrociepłowni", "")] budynekElektrocieplowni = 87,
		[Enum("budynekElektrowni", "1251.Ek", "budynek elektrowni", "")] budynekElektrowni = 88,
		[Enum("budynekKotlowni", "1251.Kt", "budynek kotłowni", "")] budynekKotlowni = 89,
		[Enum("mlyn", "1251.Mn", "młyn", "")] mlyn = 90,
		[Enum("budynekPrzeznaczonyNaProdukcje", "1251.Pr", "budynek przeznaczony na produkcję", "")] budynekPrzeznaczonyNaProdukcje = 91,
		[Enum("budynekRafinerii", "1251.Rf", "budynek rafinerii", "")] budynekRafinerii = 92,
		[Enum("budynekSpalarniSmieci", "1251.Ss", "budynek spalarni śmieci", "")] budynekSpalarniSmieci = 93,
		[Enum("warsztatRemontowoNaprawczy", "1251.Wr", "warsztat remontowo-naprawczy", "")] warsztatRemontowoNaprawczy = 94,
		[Enum("budynekWiatraka", "1251.Wt", "budynekWiatraka", "")] budynekWiatraka = 95,
		[Enum("innyBudynekPrzemyslowy", "1251.In", "inny budynek przemysłowy", "")] innyBudynekPrzemyslowy = 96,
		/// <summary>
		/// Group 1252 runs from 97 to 104. It separates gas tanks (Gz, 102) from liquid tanks (Ci,
		/// 103), and Ci recurs as 1262.Ci at 118.
		/// </summary>
		[Enum("budynekSpedycji", "1252.Sp", "budynek spedycji", "")] budynekSpedycji = 97,
		[Enum("chlodnia", "1252.Ch", "chłodnia", "")] chlodnia = 98,
		[Enum("elewator", "1252.El", "elewator", "")] elewator = 99,
		[Enum("magazyn", "1252.Mg", "magazyn", "")] magazyn = 100,
		[Enum("silos", "1252.Sl", "silos", "")] silos = 101,
		/// <summary>
		/// Group 1261 runs from 105 to 115 and closes with In at 115.
		/// </summary>
		[Enum("zbiornikNaGaz", "1252.Gz", "zbiornik na gaz", "")] zbiornikNaGaz = 102,
		[Enum("zbiornikNaCiecz", "1252.Ci", "zbiornik na ciecz", "")] zbiornikNaCiecz = 103,
		[Enum("innyBudynekMagazynowy", "1252.In", "inny budynek magazynowy", "")] innyBudynekMagazynowy = 104,
		[Enum("budynekOgroduZooLubBotanicznego", "1261.Oz", "budynek ogrodu zoologicznego lub botanicznego", "")] budynekOgroduZooLubBotanicznego = 105,
		[Enum("domKultury", "1261.Dk", "dom kultury", "")] domKultury = 106,
		[Enum("filharmonia", "1261.Fh", "filharmonia", "")] filharmonia = 107,
		[Enum("halaWidowiskowa", "1261.Hw", "hala widowiskowa", "")] halaWidowiskowa = 108,
		[Enum("kasyno", "1261.Ks", "kasyno", "")] kasyno = 109,
		[Enum("kino", "1261.Kn", "kino", "")] kino = 110,
		[Enum("klubDyskoteka", "1261.Kl", "klub, dyskoteka", "")] klubDyskoteka = 111,
		[Enum("schroniskoDlaZwierzat", "1261.Sz", "schronisko dla zwierząt", "")] schroniskoDlaZwierzat = 112,
		[Enum("opera", "1261.Op", "opera", "")] opera = 113,
		[Enum("teatr", "1261.Tt", "teatr", "")] teatr = 114,
		[Enum("innyBudynekWykorzystywanyNaCeleKultury", "1261.In", "inny budynek wykorzystywany na cele kultury", "")] innyBudynekWykorzystywanyNaCeleKultury = 115,
		/// <summary>
		/// Group 1262 runs from 116 to 121, six entries, with In at 121.
		/// </summary>
		[Enum("archiwum", "1262.Ar", "archiwum", "")] archiwum = 116,
		[Enum("biblioteka", "1262.Bl", "biblioteka", "")] biblioteka = 117,
		[Enum("centrumInformacyjne", "1262.Ci", "centrum informacyjne", "")] centrumInformacyjne = 118,
		[Enum("galeriaSztuki", "1262.Gs", "galeria sztuki", "")] galeriaSztuki = 119,
		[Enum("muzeum", "1262.Mz", "muzeum", "")] muzeum = 120,
		[Enum("innyBudynekMuzealnyLubBiblioteczny", "1262.In", "inny budynek muzealny lub biblioteczny", "")] innyBudynekMuzealnyLubBiblioteczny = 121,
		/// <summary>
		/// Group 1263 runs from 122 to 130. Sp at 127 is one of five uses of the Sp suffix across
		/// groups 1220, 1230, 1252, 1263 and 1274.
		/// </summary>
		[Enum("obserwatoriumLubPlanetarium", "1263.Ob", "obserwatorium lub planetarium", "")] obserwatoriumLubPlanetarium = 122,
		[Enum("placowkaBadawcza", "1263.Pb", "placówka badawcza", "")] placowkaBadawcza = 123,
		[Enum("przedszkole", "1263.Ps", "przedszkole", "")] przedszkole = 124,
		[Enum("stacjaHydrologiczna", "1263.Sh", "stacja hydrologiczna", "")] stacjaHydrologiczna = 125,
		[Enum("stacjaMeteorologiczna", "1263.Sm", "stacja meteorologiczna", "")] stacjaMeteorologiczna = 126,
		[Enum("szkolaPodstawowa", "1263.Sp", "szkoła podstawowa", "")] szkolaPodstawowa = 127,
		[Enum("szkolaPonadpodstawowa", "1263.Sd", "szkoła ponadpodstawowa", "")] szkolaPonadpodstawowa = 128,
		[Enum("szkolaWyzsza", "1263.Sw", "szkoła wyższa", "")] szkolaWyzsza = 129,
		[Enum("innyBudynekOCharakterzeEdukacyjnym", "1263.In", "inny budynek o charakterze edukacyjnym", "")] innyBudynekOCharakterzeEdukacyjnym = 130,
		/// <summary>
		/// Group 1264 runs from 131 to 142. Its Po at 136 shares the suffix with 1130.Po at 18, and
		/// its Zb at 141 with 1273.Zb at 169.
		/// </summary>
		[Enum("hospicjum", "1264.Hs", "hospicjum", "")] hospicjum = 131,
		[Enum("izbaWytrzezwien", "1264.Iw", "izba wytrzeźwień", "")] izbaWytrzezwien = 132,
		[Enum("jednostkaRatownictwaMedycznego", "1264.Jr", "jednostka ratownictwa medycznego", "")] jednostkaRatownictwaMedycznego = 133,
		[Enum("klinikaWeterynaryjna", "1264.Kw", "klinika weterynaryjna", "")] klinikaWeterynaryjna = 134,
		[Enum("osrodekOpiekiSpolecznej", "1264.Oo", "ośrodek opieki społecznej  ", "")] osrodekOpiekiSpolecznej = 135,
		[Enum("placowkaOchronyZdrowia", "1264.Po", "placówka ochrony zdrowia", "")] placowkaOchronyZdrowia = 136,
		[Enum("sanatorium", "1264.St", "sanatorium", "")] sanatorium = 137,
		[Enum("stacjaKrwiodawstwa", "1264.Sk", "stacja krwiodawstwa", "")] stacjaKrwiodawstwa = 138,
		[Enum("stacjaSanitarnoEpidemiologiczna", "1264.Ss", "stacja sanitarno-epidemiologiczna", "")] stacjaSanitarnoEpidemiologiczna = 139,
		[Enum("szpital", "1264.Sz", "szpital", "")] szpital = 140,
		[Enum("zlobek", "1264.Zb", "żłobek", "")] zlobek = 141,
		[Enum("innyBudynekOpiekiMedycznej", "1264.In", "inny budynek opieki medycznej", "")] innyBudynekOpiekiMedycznej = 142,
		/// <summary>
		/// Group 1265 runs from 143 to 153, eleven entries, with In at 153.
		/// </summary>
		[Enum("halaSportowa", "1265.Hs", "hala sportowa", "")] halaSportowa = 143,
		[Enum("halowyTorGokartowy", "1265.Ht", "halowy tor gokartowy", "")] halowyTorGokartowy = 144,
		[Enum("klubSportowy", "1265.Ks", "klub sportowy", "")] klubSportowy = 145,
		[Enum("kortyTenisowe", "1265.Kt", "korty tenisowe", "")] kortyTenisowe = 146,
		[Enum("kregielnia", "1265.Kr", "kręgielnia", "")] kregielnia = 147,
		[Enum("plywalnia", "1265.Pl", "pływalnia", "")] plywalnia = 148,
		[Enum("budynekSaliGimnastycznej", "1265.Sg", "budynek sali gimnastycznej", "")] budynekSaliGimnastycznej = 149,
		[Enum("strzelnica", "1265.St", "strzelnica", "")] strzelnica = 150,
		[Enum("sztuczneLodowisko", "1265.Sl", "sztuczne lodowisko", "")] sztuczneLodowisko = 151,
		[Enum("ujezdzalnia", "1265.Uj", "ujeżdżalnia", "")] ujezdzalnia = 152,
		[Enum("innyBudynekKulturyFizycznej", "1265.In", "inny budynek kultury fizycznej", "")] innyBudynekKulturyFizycznej = 153,
		/// <summary>
		/// Group 1271 runs from 154 to 158, five entries, with In at 158.
		/// </summary>
		[Enum("budynekSkladowyWGospodarstwieRolnym", "1271.Bg", "budynek składowy w gospodarstwie rolnym", "")] budynekSkladowyWGospodarstwieRolnym = 154,
		[Enum("budynekInwentarskiWGospodarstwieRolnym", "1271.Bp", "budynek inwentarski w gospodarstwie rolnym", "")] budynekInwentarskiWGospodarstwieRolnym = 155,
		[Enum("budynekStadninyKoni", "1271.St", "budynek stadniny koni", "")] budynekStadninyKoni = 156,
		[Enum("szklarniaLubCieplarnia", "1271.Sz", "szklarnia lub cieplarnia", "")] szklarniaLubCieplarnia = 157,
		[Enum("innyBudynekWGospodarstwieRolnym", "1271.In", "inny budynek w gospodarstwie rolnym", "")] innyBudynekWGospodarstwieRolnym = 158,
		/// <summary>
		/// Group 1272 runs from 159 to 168.
		/// </summary>
		[Enum("budynekCmentarny", "1272.Bc", "budynek cmentarny", "")] budynekCmentarny = 159,
		[Enum("cerkiew", "1272.Ck", "cerkiew", "")] cerkiew = 160,
		[Enum("domPogrzebowy", "1272.Dp", "dom pogrzebowy", "")] domPogrzebowy = 161,
		[Enum("dzwonnica", "1272.Dz", "dzwonnica", "")] dzwonnica = 162,
		[Enum("kaplica", "1272.Kp", "kaplica", "")] kaplica = 163,
		[Enum("kosciol", "1272.Ks", "kościół", "")] kosciol = 164,
		[Enum("krematorium", "1272.Kr", "krematorium", "")] krematorium = 165,
		[Enum("meczet", "1272.Mc", "meczet", "")] meczet = 166,
		[Enum("synagoga", "1272.Sn", "synagoga", "")] synagoga = 167,
		/// <summary>
		/// The catch-all of group 1272, value 168, carries the suffix Ir rather than In, so it is
		/// the second group whose catch-all a search for In does not find.
		/// </summary>
		[Enum("innyBudynekKultuReligijnego", "1272.Ir", "inny budynek kultu religijnego", "")] innyBudynekKultuReligijnego = 168,
		/// <summary>
		/// Group 1273 holds a single entry, value 169, with no catch-all.
		/// </summary>
		[Enum("zabytekBezFunkcjiUzytkowej", "1273.Zb", "zabytek bez funkcji użytkowej", "")] zabytekBezFunkcjiUzytkowej = 169,
		/// <summary>
		/// Group 1274 runs from 170 to 179.
		/// </summary>
		[Enum("aresztSledczy", "1274.As", "areszt śledczy", "")] aresztSledczy = 170,
		[Enum("bacowka", "1274.Bc", "bacówka", "")] bacowka = 171,
		[Enum("schroniskoDlaNieletnich", "1274.Sc", "schronisko dla nieletnich", "")] schroniskoDlaNieletnich = 172,
		[Enum("stacjaGazowa", "1274.Sg", "stacja gazowa", "")] stacjaGazowa = 173,
		[Enum("stacjaPomp", "1274.Sp", "stacja pomp", "")] stacjaPomp = 174,
		[Enum("stacjaTransformatorowa", "1274.St", "stacja transformatorowa", "")] stacjaTransformatorowa = 175,
		[Enum("toaletaPubliczna", "1274.Tp", "toaleta publiczna", "")] toaletaPubliczna = 176,
		[Enum("niemieszkalneZabudowaniaKoszarowe", "1274.Zk", "niemieszkalne zabudowania koszarowe", "")] niemieszkalneZabudowaniaKoszarowe = 177,
		[Enum("zakladKarnyLubPoprawczy", "1274.Zp", "zakład karny lub poprawczy", "")] zakladKarnyLubPoprawczy = 178,
		/// <summary>
		/// Value 179 is the highest in the enum and closes group 1274 with the In suffix. Any entry
		/// added after it takes 180.
		/// </summary>
		[Enum("budynekNieOkreslonyInnymAtrybutemFSB", "1274.In", "budynek nie określony innym atrybutem FSB", "")] budynekNieOkreslonyInnymAtrybutemFSB = 179,
	}
}
