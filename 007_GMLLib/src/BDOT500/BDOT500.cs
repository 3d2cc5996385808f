using System;

namespace GMLLib.BDOT500
{
    #region BDZ
    /// <summary>
    /// poziom na którym obiekt znajduje się lub przecina powierzchnię gruntu
    /// </summary>    
    public enum BDZ_Poziom
    {
        /// <summary>
        /// Wartość odpowiada :BDOT500:poziom:drugiPoziomPodPowierzchniaGruntu
        /// </summary>
        [Enum("drugiPoziomPodPowierzchniaGruntu", "-2", "drugi poziom pod powierzchnią gruntu", "drugi poziom pod powierzchnią gruntu")]
        drugiPoziomPodPowierzchniaGruntu = -2,
        /// <summary>
        /// Wartość odpowiada :BDOT500:poziom:pierwszyPoziomPodPowierzchniaGruntu
        /// </summary>
        [Enum("pierwszyPoziomPodPowierzchniaGruntu", "-1", "pierwszy poziom pod powierzchnią gruntu", "pierwszy poziom pod powierzchnią gruntu")]
        pierwszyPoziomPodPowierzchniaGruntu = -1,
        /// <summary>
        /// Wartość odpowiada :BDOT500:poziom:naPowierzchniGruntu
        /// </summary>
        [Enum("naPowierzchniGruntu", "0", "na powierzchni gruntu", "Estrada")]
        naPowierzchniGruntu = 0,
        /// <summary>
        /// Wartość odpowiada :BDOT500:poziom:pierwszyPoziomPonadPowierzchniaGruntu
        /// </summary>
        [Enum("pierwszyPoziomPonadPowierzchniaGruntu", "1", "pierwszy poziom nad powierzchnią gruntu", "pierwszy poziom nad powierzchnią gruntu")]
        pierwszyPoziomPonadPowierzchniaGruntu = 1,// Wartość odpowiada :BDOT500:poziom:pierwszyPoziomPonadPowierzchniaGruntu
        /// <summary>
        /// Wartość odpowiada :BDOT500:poziom:drugiPoziomPonadPowierzchniaGruntu
        /// </summary>
        [Enum("drugiPoziomPonadPowierzchniaGruntu", "2", "drugi poziom nad powierzchnią gruntu", "drugi poziom nad powierzchnią gruntu")]
        drugiPoziomPonadPowierzchniaGruntu = 2,// Wartość odpowiada :BDOT500:poziom:drugiPoziomPonadPowierzchniaGruntu
        /// <summary>
        /// Wartość odpowiada :BDOT500:poziom:trzeciPoziomPonadPowierzchniaGruntu
        /// </summary>
        [Enum("trzeciPoziomPonadPowierzchniaGruntu", "3", "trzeci poziom nad powierzchnią gruntu", "trzeci poziom nad powierzchnią gruntu")]
        trzeciPoziomPonadPowierzchniaGruntu = 3,// Wartość odpowiada :BDOT500:poziom:trzeciPoziomPonadPowierzchniaGruntu
        /// <summary>
        /// Wartość odpowiada :BDOT500:poziom:czwartyPoziomPonadPowierzchniaGruntu
        /// </summary>
        [Enum("czwartyPoziomPonadPowierzchniaGruntu", "4", "czwarty poziom nad powierzchnią gruntu", "czwarty poziom nad powierzchnią gruntu")]
        czwartyPoziomPonadPowierzchniaGruntu = 4,// Wartość odpowiada :BDOT500:poziom:czwartyPoziomPonadPowierzchniaGruntu
    }

    /// <summary>
    /// Rodzaj komunikacji
    /// </summary>
    public enum BDZ_RodzKomun
    {
        /// <summary>
        /// Ruch lotniczy
        /// </summary>
        [Enum("ruchLotniczy", "rl", "ruch lotniczy", "Ruch lotniczy")]
        ruchLotniczy = 1,// Wartość odpowiada :BDOT500:rodzKomun:rl

        /// <summary>
        /// Ruch drogowy
        /// </summary>
        [Enum("ruchDrogowy", "rd", "ruch drogowy", "Ruch drogowy")]
        ruchDrogowy = 2,// Wartość odpowiada :BDOT500:rodzKomun:rd

        /// <summary>
        /// Ruch pieszy
        /// </summary>
        [Enum("ruchPieszy", "rp", "ruch pieszy", "Ruch pieszy")]
        ruchPieszy = 3,// Wartość odpowiada :BDOT500:rodzKomun:rp

        /// <summary>
        /// Ruch rowerowy
        /// </summary>
        [Enum("ruchRowerowy", "rr", "ruch rowerowy", "Ruch rowerowy")]
        ruchRowerowy = 4,// Wartość odpowiada :BDOT500:rodzKomun:rr

        /// <summary>
        /// Ruch pieszy i rowerowy
        /// </summary>
        [Enum("ruchPieszyIRowerowy", "rpr", "ruch pieszy i rowerowy", "Ruch pieszy i rowerowy")]
        ruchPieszyIRowerowy = 5,// Wartość odpowiada :BDOT500:rodzKomun:rpr
    }

    /// <summary>
    /// Rodzaj nawierzchni
    /// </summary>
    
    public enum BDZ_RodzNaw
    {
        /// <summary>
        /// The second Enum argument is the short code written in the BDOT500 file, as in the
        /// trailing comments. Short codes repeat across enums (bt, i, gr), so a code is unique only
        /// within one enum type and must be looked up per type. Values start at 1, so default 0 is
        /// not a member.
        /// </summary>
        [Enum("beton", "bt", "beton", "Beton")]
        beton = 1,
        //Wartość odpowiada :BDOT500:rodzNaw:bt

        [Enum("bruk", "br", "bruk", "Bruk")]
        bruk = 2,
        // Wartość odpowiada :BDOT500:rodzNaw:br

        [Enum("gruntNaturalny", "gr", "grunt naturalny", "Grunt naturalny")]
        gruntNaturalny = 3,
        // Wartość odpowiada :BDOT500:rodzNaw:gr

        [Enum("klinkier", "kl", "klinkier", "Klinkier")]
        klinkier = 4,
        // Wartość odpowiada :BDOT500:rodzNaw:kl

        [Enum("kostkaKamienna", "kk", "kostka kamienna", "Kostka kamienna")]
        kostkaKamienna = 5,
        // Wartość odpowiada :BDOT500:rodzNaw:kk

        [Enum("kostkaPrefabrykowana", "kp", "kostka prefabrykowana", "Kostka prefabrykowana")]        
        kostkaPrefabrykowana = 6,
        // Wartość odpowiada :BDOT500:rodzNaw:kp

        [Enum("masaBitumiczna", "mb", "masa bitumiczna", "Masa bitumiczna")]
        masaBitumiczna = 7,// Wartość odpowiada :BDOT500:rodzNaw:mb

        /// <summary>
        /// The short code is an abbreviation fixed by the code list, not derived from the member
        /// name, so it cannot be rebuilt from the name.
        /// </summary>
        [Enum("plytyBetonowe", "pb", "płyty betonowe", "Płyty betonowe")]
        plytyBetonowe = 8,// Wartość odpowiada :BDOT500:rodzNaw:pb

        /// <summary>
        /// gz does not follow from the name stabilizowanaZwiremLubZuzlem; keep it exactly as the
        /// code list gives it.
        /// </summary>
        [Enum("stabilizowanaZwiremLubZuzlem", "gz", "stabilizowana żwirem lub żużlem", "stabilizowana żwirem lub żużlem")]
        stabilizowanaZwiremLubZuzlem = 9,// Wartość odpowiada :BDOT500:rodzNaw:gz

        /// <summary>
        /// tl and zw below are both distinct from gr and gz above; each short code within this enum
        /// must stay unique for a reverse lookup to work.
        /// </summary>
        [Enum("tluczen", "tl", "tłuczeń", "Tłuczeń")]
        tluczen = 10,// Wartość odpowiada :BDOT500:rodzNaw:tl

        [Enum("zwir", "zw", "żwir", "Żwir")]
        zwir = 11,// Wartość odpowiada :BDOT500:rodzNaw:zw

        /// <summary>
        /// The catch-all value uses the single-letter code i, the same code used by the catch-all
        /// in the other BDOT500 enums.
        /// </summary>
        [Enum("inny", "i", "inny", "Inny")]
        inny = 12,// Wartość odpowiada :BDOT500:rodzNaw:i
    }

    /// <summary>
    /// Rodzaj budowli hydrotechnicznej
    /// </summary>
    
    public enum BDZ_RodzajBudHydro
    {
        /// <summary>
        /// Hydrotechnical codes end in y for weirs (jry, jsy); sl and zap do not follow that
        /// pattern, so no rule can derive the codes.
        /// </summary>
        [Enum("jazRuchomyLubZastawkaPietrzaca", "jry", "jaz ruchomy lub zastawka piętrząca", "Jaz ruchomy lub zastawka piętrząca")]
        jazRuchomyLubZastawkaPietrzaca = 1,// Wartość odpowiada :BDOT500:rodzajBudHydro:jry

        [Enum("jazStaly", "jsy", "jaz stały", "Jaz stały")]
        jazStaly = 2,// Wartość odpowiada :BDOT500:rodzajBudHydro:jsy

        [Enum("sluza", "sl", "śluza", "Śluza")]
        sluza = 3,// Wartość odpowiada :BDOT500:rodzajBudHydro:sl

        [Enum("zapora", "zap", "zapora", "Zapora")]
        zapora = 4,// Wartość odpowiada :BDOT500:rodzajBudHydro:zap

        /// <summary>
        /// The feminine inna is used here and in the other budowla enums; the material and object
        /// enums use inny. The first argument must match the member name as written.
        /// </summary>
        [Enum("inna", "i", "inna", "Inna")]
        inna = 5,// Wartość odpowiada :BDOT500:rodzajBudHydro:i
    }

    /// <summary>
    /// Rodzaj pozostałej budowli
    /// </summary>
    
    public enum BDZ_RodzajBudInn
    {
        /// <summary>
        /// Three-letter codes are used for most members, but przepust uses the single letter p, so
        /// code length cannot be used to validate input.
        /// </summary>
        [Enum("estrada", "est", "estrada", "Estrada")]
        estrada = 1,// Wartość odpowiada :BDOT500:rodzajBudInn:est

        [Enum("murekOporowy", "mop", "murek oporowy", "Murek oporowy")]
        murekOporowy = 2,// Wartość odpowiada :BDOT500:rodzajBudInn:mop

        [Enum("peron", "prn", "peron", "Peron")]
        peron = 3,// Wartość odpowiada :BDOT500:rodzajBudInn:prn

        [Enum("podpora", "pdp", "podpora", "Podpora")]
        podpora = 4,// Wartość odpowiada :BDOT500:rodzajBudInn:pdp

        /// <summary>
        /// p is unique within this enum but also appears as a prefix of pdp and prn; match the
        /// whole code, not its start.
        /// </summary>
        [Enum("przepust", "p", "przepust", "Przepust")]
        przepust = 5,// Wartość odpowiada :BDOT500:rodzajBudInn:p

        [Enum("rampa", "rmp", "rampa", "Rampa")]
        rampa = 6,// Wartość odpowiada :BDOT500:rodzajBudInn:rmp

        [Enum("reklamaLubTablicaInformacyjna", "rkl", "reklama lub tablica informacyjna", "Reklama lub tablica informacyjna")]
        reklamaLubTablicaInformacyjna = 7,// Wartość odpowiada :BDOT500:rodzajBudInn:rkl

        [Enum("smietnik", "smt", "śmietnik", "Śmietnik")]
        smietnik = 8,// Wartość odpowiada :BDOT500:rodzajBudInn:smt

        [Enum("trybuna", "trb", "trybuna", "Trybuna")]
        trybuna = 9,// Wartość odpowiada :BDOT500:rodzajBudInn:trb

        [Enum("wiataPrzystankowa", "wap", "wiata przystankowa", "Wiata przystankowa")]        
        wiataPrzystankowa = 10,// Wartość odpowiada :BDOT500:rodzajBudInn:wap

        [Enum("inna", "i", "inna", "Inna")]
        inna = 11,// Wartość odpowiada :BDOT500:rodzajBudInn:i
    }

    /// <summary>
    /// Rodzaj budowli inżynierskiej
    /// </summary>
    
    public enum BDZ_RodzajBudInz
    {
        /// <summary>
        /// Single-letter codes here (e, k, m, w) overlap with codes in other enums, for example m
        /// in UOM and w in BDZ_RodzajBudZiemn, so the enum type must be known before a code is
        /// parsed.
        /// </summary>
        [Enum("estakada", "e", "estakada", "Estakada")]
        estakada = 1,// Wartość odpowiada :BDOT500:rodzajBudInz:e

        [Enum("kladka", "k", "kładka", "Kładka")]
        kladka = 2,// Wartość odpowiada :BDOT500:rodzajBudInz:k

        [Enum("most", "m", "most", "Most")]
        most = 3,// Wartość odpowiada :BDOT500:rodzajBudInz:m

        [Enum("wiadukt", "w", "wiadukt", "Wiadukt")]
        wiadukt = 4,// Wartość odpowiada :BDOT500:rodzajBudInz:w

        [Enum("inna", "i", "inna", "Inna")]
        inna = 5,// Wartość odpowiada :BDOT500:rodzajBudInz:i
    }

    /// <summary>
    /// Rodzaj budowli sportowo-rekreacyjnej
    /// </summary>
    
    public enum BDZ_RodzajBudSport
    {
        /// <summary>
        /// The third and fourth arguments are lowercase here, unlike the capitalised descriptions
        /// in the other enums; both are display text only.
        /// </summary>
        [Enum("basen", "bsn", "basen", "basen")]
        basen = 1,// Wartość odpowiada :BDOT500:rodzajBudSport:bsn

        [Enum("bieznia", "bzn", "bieżnia", "bieżnia")]
        bieznia = 2,// Wartość odpowiada :BDOT500:rodzajBudSport:bzn

        [Enum("kortTenisowy", "ktn", "kort tenisowy", "kort tenisowy")]
        kortTenisowy = 3,// Wartość odpowiada :BDOT500:rodzajBudSport:ktn

        [Enum("placGierZabaw", "pgz", "plac gier i zabaw", "plac gier i zabaw")]
        placGierZabaw = 4,// Wartość odpowiada :BDOT500:rodzajBudSport:pgz

        [Enum("placSportowy", "psp", "plac sportowy", "plac sportowy")]
        placSportowy = 5,// Wartość odpowiada :BDOT500:rodzajBudSport:psp

        /// <summary>
        /// The first argument and the member name are skoczniaNarciarska, while the display texts
        /// spell it differently; only the first two arguments identify the value.
        /// </summary>
        [Enum("skoczniaNarciarska", "snr", "skoczna narciarska", "skoczna narciarska")]
        skoczniaNarciarska = 6,// Wartość odpowiada :BDOT500:rodzajBudSport:snr

        [Enum("sztucznyStok", "sst", "sztuczny stok", "sztuczny stok")]
        sztucznyStok = 7,// Wartość odpowiada :BDOT500:rodzajBudSport:sst

        [Enum("torSaneczkowy", "tsn", "tor saneczkowy", "tor saneczkowy")]
        torSaneczkowy = 8,// Wartość odpowiada :BDOT500:rodzajBudSport:tsn

        [Enum("torZuzlowy", "tzz", "tor żużlowy", "tor żużlowy")]
        torZuzlowy = 9,// Wartość odpowiada :BDOT500:rodzajBudSport:tzz

        [Enum("inna", "i", "inna", "inna")]
        inna = 10,// Wartość odpowiada :BDOT500:rodzajBudSport:i
    }

    /// <summary>
    /// Rodzaj budowli techniczno-przemysłowej
    /// </summary>
    
    public enum BDZ_RodzajBudTechn 
    {
        /// <summary>
        /// Display texts are free text; the first two arguments identify the value.
        /// </summary>
        [Enum("chlodniaKominowa", "ckm", "chłodnia komninowa", "Chłodnia komninowa")]
        chlodniaKominowa = 1,// Wartość odpowiada :BDOT500:rodzajBudTechn:ckm

        [Enum("kominPrzemyslowy", "kmn", "komin przemysłowy", "Komin przemysłowy")]
        kominPrzemyslowy = 2,// Wartość odpowiada :BDOT500:rodzajBudTechn:kmn

        [Enum("wiezaCisnien", "wcs", "wieża ciśnień", "Wieża ciśnień")]
        wiezaCisnien = 3,// Wartość odpowiada :BDOT500:rodzajBudTechn:wcs

        [Enum("wiezaPrzeciwpozarowa", "wpp", "wieża przeciwpożarowa", "Wieża przeciwpożarowa")]
        wiezaPrzeciwpozarowa = 4,// Wartość odpowiada :BDOT500:rodzajBudTechn:wpp

        [Enum("wiezaSzybuKopalnianego", "wsk", "wieża szybu kopalnianego", "Wieża szybu kopalnianego")]
        wiezaSzybuKopalnianego = 5,// Wartość odpowiada :BDOT500:rodzajBudTechn:wsk

        [Enum("wiezaWidokowa", "wid", "wieża widokowa", "Wieża widokowa")]
        wiezaWidokowa = 6,// Wartość odpowiada :BDOT500:rodzajBudTechn:wid

        [Enum("inna", "i", "inna", "Inna")]
        inna = 7,// Wartość odpowiada :BDOT500:rodzajBudTechn:i
    }

    /// <summary>
    /// Rodzaj budowli ziemnej
    /// </summary>
    
    public enum BDZ_RodzajBudZiemn 
    {
        /// <summary>
        /// g is the grobla code here and also the UOM grad code; the two are resolved through
        /// different enum types.
        /// </summary>
        [Enum("nasyp", "n", "nasyp", "Nasyp")]
        nasyp = 1,// Wartość odpowiada :BDOT500:rodzajBudZiemn:n

        [Enum("skarpaNieumocniona", "sn", "skarpa nieumocniona", "Skarpa nieumocniona")]
        skarpaNieumocniona = 2,// Wartość odpowiada :BDOT500:rodzajBudZiemn:sn

        [Enum("skarpaUmocniona", "su", "skarpa umocniona", "Skarpa umocniona")]
        skarpaUmocniona = 3,// Wartość odpowiada :BDOT500:rodzajBudZiemn:su

        [Enum("grobla", "g", "grobla", "grobla")]
        grobla = 4,// Wartość odpowiada :BDOT500:rodzajBudZiemn:g

        [Enum("walPrzeciwpowodziowy", "wp", "wał przeciwpowodziowy", "Wał przeciwpowodziowy")]
        walPrzeciwpowodziowy = 5,// Wartość odpowiada :BDOT500:rodzajBudZiemn:wp

        [Enum("wykop", "w", "wykop", "Wykop")]
        wykop = 6,// Wartość odpowiada :BDOT500:rodzajBudZiemn:w

        [Enum("inna", "i", "inna", "Inna")]
        inna = 7,// Wartość odpowiada :BDOT500:rodzajBudZiemn:i
    }

    /// <summary>
    /// Rodzaj ciągu pieszo-jezdnego i rowerowego
    /// </summary>
    
    public enum BDZ_RodzajCRPIR
    {
        /// <summary>
        /// Codes here are two letters; pm for pasaz is not its initials, so take it as listed.
        /// </summary>
        [Enum("alejka", "ap", "alejka", "Alejka")]
        alejka = 1,// Wartość odpowiada :BDOT500:rodzajCRPIR:ap

        [Enum("chodnik", "ch", "chodnik", "Chodnik")]
        chodnik = 2,// Wartość odpowiada :BDOT500:rodzajCRPIR:ch

        [Enum("pasaz", "pm", "pasaż", "Pasaż")]
        pasaz = 3,// Wartość odpowiada :BDOT500:rodzajCRPIR:pm

        [Enum("sciezka", "sc", "ścieżka", "Ścieżka")]
        sciezka = 4,// Wartość odpowiada :BDOT500:rodzajCRPIR:sc
    }

    /// <summary>
    /// Rodzaj cmentarza
    /// </summary>
    
    public enum BDZ_RodzajCment 
    {
        /// <summary>
        /// Each value is numbered from 1 with no gaps; new kinds should be added before or after
        /// inny only if the stored numbers need not stay stable.
        /// </summary>
        [Enum("komunalny", "kom", "komunalny", "Komunalny")]
        komunalny = 1,// Wartość odpowiada :BDOT500:rodzajCment:kom

        [Enum("wojenny", "wjn", "wojenny", "Wojenny")]
        wojenny = 2,// Wartość odpowiada :BDOT500:rodzajCment:wjn

        [Enum("wyznaniowy", "wzn", "wyznaniowy", "Wyznaniowy")]
        wyznaniowy = 3,// Wartość odpowiada :BDOT500:rodzajCment:wzn

        [Enum("inny", "i", "inny", "Inny")]
        inny = 4,// Wartość odpowiada :BDOT500:rodzajCment:i
    }
    /// <summary>
    /// Rodzaj materiału budowli inżynierskiej
    /// </summary>
    
    public enum BDZ_RodzajInzMat 
    {
        /// <summary>
        /// bt is also the beton code in BDZ_RodzNaw and BDZ_RodzajMatUmocn, but the numeric values
        /// differ between enums; compare codes within one type only.
        /// </summary>
        [Enum("beton", "bt", "beton", "Beton")]
        beton = 1,// Wartość odpowiada :BDOT500:rodzajInzMat:bt

        [Enum("cegla", "cg", "cegła", "Cegła")]
        cegla = 2,// Wartość odpowiada :BDOT500:rodzajInzMat:cg

        [Enum("drewno", "dr", "drewno", "Drewno")]
        drewno = 3,// Wartość odpowiada :BDOT500:rodzajInzMat:dr

        [Enum("kamien", "km", "kamień", "Kamień")]
        kamien = 4,// Wartość odpowiada :BDOT500:rodzajInzMat:km

        [Enum("stal", "st", "stal", "Stal")]
        stal = 5,// Wartość odpowiada :BDOT500:rodzajInzMat:st

        [Enum("inny", "i", "inny", "Inny")]
        inny = 6,// Wartość odpowiada :BDOT500:rodzajInzMat:i
    }

    /// <summary>
    /// Rodzaj materiału budowli ziemnej
    /// </summary>
    
    public enum BDZ_RodzajMatBudZiemn 
    {
        /// <summary>
        /// bt here means a concrete facing (zOkladzinaBetonowa), not plain concrete, though it
        /// shares the code with beton in other enums.
        /// </summary>
        [Enum("gruntNaturalny", "gr", "grunt naturalny", "Grunt naturalny")]
        gruntNaturalny = 1,// Wartość odpowiada :BDOT500:rodzajMatBudZiemn:gr

        [Enum("zOkladzinaBetonowa", "bt", "z okładziną betonową", "Z okładziną betonową")]
        zOkladzinaBetonowa = 2,// Wartość odpowiada :BDOT500:rodzajMatBudZiemn:bt

        [Enum("inny", "i", "inny", "Inny")]
        inny = 3,// Wartość odpowiada :BDOT500:rodzajMatBudZiemn:i
    }

    /// <summary>
    /// Rodzaj materiału umocnienia brzegu
    /// </summary>
    
    public enum BDZ_RodzajMatUmocn 
    {
        /// <summary>
        /// kamien is kam here but km in BDZ_RodzajInzMat, so the same material has different codes
        /// in different lists.
        /// </summary>
        [Enum("beton", "bt", "beton", "Beton")]
        beton = 1,// Wartość odpowiada :BDOT500:rodzajMatUmocn:bt

        [Enum("kamien", "kam", "kamień", "Kamień")]
        kamien = 2,// Wartość odpowiada :BDOT500:rodzajMatUmocn:kam

        [Enum("paleBetonowe", "pbt", "pale betonowe", "Pale betonowe")]
        paleBetonowe = 3,// Wartość odpowiada :BDOT500:rodzajMatUmocn:pbt

        [Enum("paleDrewniane", "pdr", "pale drewniane", "Pale drewniane")]
        paleDrewniane = 4,// Wartość odpowiada :BDOT500:rodzajMatUmocn:pdr

        [Enum("paleStalowe", "pst", "pale stalowe", "Pale stalowe")]
        paleStalowe = 5,// Wartość odpowiada :BDOT500:rodzajMatUmocn:pst

        [Enum("inny", "i", "inny", "Inny")]
        inny = 6,// Wartość odpowiada :BDOT500:rodzajMatUmocn:i
    }

    /// <summary>
    /// Rodzaj mokradła
    /// </summary>
    
    public enum BDZ_RodzajMokradla 
    {
        /// <summary>
        /// A two-value list: bagno is 1 and terenPodmokly is 2; 0 is not a valid value.
        /// </summary>
        [Enum("bagno", "b", "bagno", "Bagno")]
        bagno = 1,// Wartość odpowiada :BDOT500:rodzajMokradla:b

        [Enum("terenPodmokly", "tp", "teren podmokły", "Teren podmokły")]
        terenPodmokly = 2,// Wartość odpowiada :BDOT500:rodzajMokradla:tp
    }

    /// <summary>
    /// Rodzaj obiektu komunalnego
    /// </summary>
    
    public enum BDZ_RodzajObKomun
    {
        /// <summary>
        /// All codes are one or two letters; b is brama here and bagno in BDZ_RodzajMokradla.
        /// </summary>
        [Enum("barieraDrogowaOchronna", "bd", "bariera drogowa ochronna", "Bariera drogowa ochronna")]
        barieraDrogowaOchronna = 1,// Wartość odpowiada :BDOT500:rodzajObKomun:bd

        [Enum("brama", "b", "brama", "Brama")]
        brama = 2,// Wartość odpowiada :BDOT500:rodzajObKomun:b

        [Enum("ekranAkustyczny", "e", "ekran akustyczny", "Ekran akustyczny")]
        ekranAkustyczny = 3,// Wartość odpowiada :BDOT500:rodzajObKomun:e

        [Enum("furtka", "f", "furtka", "Furtka")]
        furtka = 4,// Wartość odpowiada :BDOT500:rodzajObKomun:f

        [Enum("ogrodzenieTrwale", "o", "ogrodzenie trwałe", "Ogrodzenie trwałe")]
        ogrodzenieTrwale = 5,// Wartość odpowiada :BDOT500:rodzajObKomun:o

        [Enum("schodyWCiaguKomunikacyjnym", "s", "schody w ciągu komunikacyjnym", "Schody w ciągu komunikacyjnym")]
        schodyWCiaguKomunikacyjnym = 6,// Wartość odpowiada :BDOT500:rodzajObKomun:s
    }
    /// <summary>
    /// Rodzaj obiektu orientacyjnego
    /// </summary>

    public enum BDZ_RodzajObOrient
    {
        /// <summary>
        /// The third argument lacks a space after the second comma while the fourth has it; the
        /// third and fourth are display text only.
        /// </summary>
        [Enum("figuraKapliczkaKrzyzPrzydrozny", "fgk", "figura, kapliczka,krzyż przydrożny", "Figura, kapliczka, krzyż przydrożny")]
        figuraKapliczkaKrzyzPrzydrozny = 1,// Wartość odpowiada :BDOT500:rodzajObOrient:fgk

        [Enum("fontanna", "ftn", "fontanna", "Fontanna")]
        fontanna = 2,// Wartość odpowiada :BDOT500:rodzajObOrient:ftn

        [Enum("murHistoryczny", "mhi", "mur historyczny", "Mur historyczny")]
        murHistoryczny = 3,// Wartość odpowiada :BDOT500:rodzajObOrient:mhi

        [Enum("pomnik", "pmn", "pomnik", "Pomnik")]
        pomnik = 4,// Wartość odpowiada :BDOT500:rodzajObOrient:pmn

        [Enum("pomostLubMolo", "pom", "pomost lub molo", "Pomost lub molo")]
        pomostLubMolo = 5,// Wartość odpowiada :BDOT500:rodzajObOrient:pom

        [Enum("ruinaZabytkowa", "rzb", "ruina zabytkowa", "Ruina zabytkowa")]
        ruinaZabytkowa = 6,// Wartość odpowiada :BDOT500:rodzajObOrient:rzb

        [Enum("inny", "i", "inny", "Inny")]
        inny = 7,// Wartość odpowiada :BDOT500:rodzajObOrient:i
    }

    /// <summary>
    /// Rodzaj obiektu przyrodniczego
    /// </summary>
    
    public enum BDZ_RodzajObPrzyrodn 
    {
        [Enum("drzewoIglaste", "di", "drzewo iglaste", "Drzewo iglaste")]
        drzewoIglaste = 1,// Wartość odpowiada :BDOT500:rodzajObPrzyrodn:di

        [Enum("drzewoLisciaste", "dl", "drzewo liściaste", "Drzewo liściaste")]
        drzewoLisciaste = 2,// Wartość odpowiada :BDOT500:rodzajObPrzyrodn:dl

        [Enum("wodospad", "wds", "wodospad", "Wodospad")]
        wodospad = 3,// Wartość odpowiada :BDOT500:rodzajObPrzyrodn:wds

        [Enum("zrodlo", "zrd", "źródło", "Źródło")]
        zrodlo = 4,// Wartość odpowiada :BDOT500:rodzajObPrzyrodn:zrd

        [Enum("inny", "i", "inny", "Inny")]
        inny = 5,// Wartość odpowiada :BDOT500:rodzajObPrzyrodn:i
    }

    /// <summary>
    /// Rodzaj podpory
    /// </summary>
    
    public enum BDZ_RodzajPodp 
    {
        /// <summary>
        /// o and k are single-letter codes; o is also ogrodzenieTrwale in BDZ_RodzajObKomun, under
        /// a different type.
        /// </summary>
        [Enum("okragla", "o", "okrągła", "Okrągła")]
        okragla = 1,// Wartość odpowiada :BDOT500:rodzajPodp:o

        [Enum("kwadratowa", "k", "kwadratowa", "Kwadratowa")]
        kwadratowa = 2,// Wartość odpowiada :BDOT500:rodzajPodp:k
    }

    /// <summary>
    /// Rodzaj przeprawy
    /// </summary>
    public enum BDZ_RodzajPrzepr
    {
        /// <summary>
        /// br is bród here and bruk in BDZ_RodzNaw; the meaning depends on which enum the value is
        /// parsed into.
        /// </summary>
        [Enum("brod", "br", "bród", "Bród")]
        brod = 1,// Wartość odpowiada :BDOT500:rodzajPrzepr:br

        [Enum("przeprawaLodziami", "ld", "przeprawa łodziami", "Przeprawa łodziami")]
        przeprawaLodziami = 2,// Wartość odpowiada :BDOT500:rodzajPrzepr:ld

        [Enum("przeprawaPromowa", "pr", "przeprawa promowa", "Przeprawa promowa")]
        przeprawaPromowa = 3, // Wartość odpowiada :BDOT500:rodzajPrzepr:pr
    }
    #endregion
}
