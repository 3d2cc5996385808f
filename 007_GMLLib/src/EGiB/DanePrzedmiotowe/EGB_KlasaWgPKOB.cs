/*
 * Lists building classes whose integer values equal their four-digit code strings, so a stored
 * 1110 and its code "1110" read the same. Each member carries an Enum attribute with a camelCase
 * name, that code and a Polish label.
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Klasa wg PKOB
    /// </summary>
    public enum EGB_KlasaWgPKOB
    {
        /// <summary>
        /// Values start at 1110 and leave gaps, so casting an integer such as 1111 gives an unnamed
        /// value rather than an error; check Enum.IsDefined before trusting a cast.
        /// </summary>
        [Enum("budynkiMieszkalneJednorodzinne", "1110", "budynki mieszkalne jednorodzinne")]
        budynkiMieszkalneJednorodzinne=1110,
        [Enum("budynkiODwochMieszkaniach", "1121", "budynki o dwóch mieszkaniach ")]
        budynkiODwochMieszkaniach=1121,
        [Enum("budynkiOTrzechIWiecejMieszkaniach", "1122", "budynki o trzech i więcej mieszkaniach")]
        budynkiOTrzechIWiecejMieszkaniach=1122,
        [Enum("budynkiZbiorowegoZamieszkania", "1130", "budynki zbiorowego zamieszkania")]
        budynkiZbiorowegoZamieszkania=1130,
        /// <summary>
        /// Codes from here on start with 12 and cover hotels, offices, trade, transport, industry,
        /// culture, health, sport, farming and religion.
        /// </summary>
        [Enum("budynkiHoteli", "1211", "budynki hoteli")]
        budynkiHoteli=1211,
        [Enum("budynkiZakwaterowaniaTurystycznegoPozostale", "1212", "budynki zakwaterowania turystycznego, pozostałe")]
        budynkiZakwaterowaniaTurystycznegoPozostale=1212,
        [Enum("budynkiBiurowe", "1220", "budynki biurowe")]
        budynkiBiurowe=1220,
        [Enum("budynkiHandlowoUslugowe", "1230", "budynki handlowo-usługowe")]
        budynkiHandlowoUslugowe=1230,
        [Enum("budynkiLacznosciDworcowITerminali", "1241", "budynki łączności, dworców i terminali")]
        budynkiLacznosciDworcowITerminali=1241,
        [Enum("budynkiGarazy", "1242", "budynki garaży")]
        budynkiGarazy=1242,
        [Enum("budynkiPrzemyslowe", "1251", "budynki przemysłowe")]
        budynkiPrzemyslowe =1251,
        [Enum("zbiornikiSilosyIBudynkiMagazynowe", "1252", "zbiorniki, silosy i budynki magazynowe")]
        zbiornikiSilosyIBudynkiMagazynowe=1252,
        [Enum("ogolnodostepneObiektyKulturalne", "1261", "ogólnodostępne obiekty kulturalne")]
        ogolnodostepneObiektyKulturalne=1261,
        [Enum("budynkiMuzeowIBibliotek", "1262", "budynki muzeów i bibliotek")]
        budynkiMuzeowIBibliotek=1262,
        [Enum("budynkiSzkolIInstytucjiBadawczych", "1263", "budynki szkół i instytucji badawczych")]
        budynkiSzkolIInstytucjiBadawczych=1263,
        [Enum("budynkiSzpitaliIZakladowOpiekiMedycznej", "1264", "budynki szpitali i zakładów opieki medycznej")]
        budynkiSzpitaliIZakladowOpiekiMedycznej=1264,
        [Enum("budynkiKulturyFizycznej", "1265", "budynki kultury fizycznej")]
        budynkiKulturyFizycznej=1265,
        [Enum("budynkiGospodarstwRolnych", "1271", "budynki gospodarstw rolnych")]
        budynkiGospodarstwRolnych =1271,
        [Enum("budynkiKultuReligijnego", "1272", "budynki przeznaczone do sprawowania kultu religijnego i czynności religijnych")]
        budynkiKultuReligijnego=1272,
        /// <summary>
        /// The label is wider than the member name: it covers listed heritage structures and
        /// immovable archaeological goods, not only buildings.
        /// </summary>
        [Enum("budynkiZabytkowe", "1273", "obiekty budowlane wpisane do rejestru zabytków i objęte indywidualną ochroną konserwatorską oraz nieruchome, archeologiczne dobra kultury")]
        budynkiZabytkowe=1273,
        /// <summary>
        /// A catch-all for non-residential buildings not named above; 1274 is the highest value in
        /// the enum.
        /// </summary>
        [Enum("pozostaleBudynkiNiemieszkalne", "1274", "pozostałe budynki niemieszkalne, gdzie indziej nie wymienione")]
        pozostaleBudynkiNiemieszkalne=1274,
  }
}
