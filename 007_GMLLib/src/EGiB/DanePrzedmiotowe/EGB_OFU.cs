/*
 * Enumerates land-use categories for a parcel. Unlike the building enums, the integer values run
 * from 1 to 35 in declaration order. The actual codes are the short strings in each Enum
 * attribute, such as R for arable land or dr for roads, so the stored number and the written code
 * must not be confused. Some codes contain non-ASCII letters (Ł) or hyphens (E-R), and any writer
 * or parser of these codes has to keep them intact.
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// OFU
    /// </summary>
    public enum EGB_OFU
    {
        /// <summary>
        /// gruntOrny is 1 with code R, and EGB_OZU gives the same name, code and value; later
        /// members of the two enums diverge.
        /// </summary>
        [Enum("gruntOrny", "R", "grunty orne")]
        gruntOrny=1,
        [Enum("sad", "S", "sady")]
        sad=2,
        /// <summary>
        /// lakaTrwala is 3 here but 2 in EGB_OZU, so an integer cast between the two enums lands on
        /// a different category; convert by name or code instead.
        /// </summary>
        [Enum("lakaTrwala", "Ł", "łąki trwałe")]
        lakaTrwala=3,
        [Enum("pastwiskoTrwale", "Ps", "pastwiska trwałe")]
        pastwiskoTrwale=4,
        [Enum("gruntRolnyZabudowany", "Br", "grunty rolne zabudowane")]
        gruntRolnyZabudowany=5,
        [Enum("gruntPodStawem", "Wsr", "grunty pod stawami")]
        gruntPodStawem=6,
        [Enum("gruntPodRowem", "W", "grunty pod rowami")]
        gruntPodRowem=7,
        [Enum("rolnyGruntZadrzewionyIZakrzewiony", "Lzr", "rolnyGruntZadrzewionyIZakrzewiony")]
        rolnyGruntZadrzewionyIZakrzewiony=8,
        [Enum("las", "Ls", "lasy")]
        las=9,
        [Enum("gruntZadrzewionyIZakrzewiony", "Lz", "grunty zadrzewione i zakrzewione")]
        gruntZadrzewionyIZakrzewiony=10,
        [Enum("terenMieszkaniowy", "B", "tereny mieszkaniowe")]
        terenMieszkaniowy=11,
        [Enum("terenPrzemyslowy", "Ba", "tereny przemysłowe")]
        terenPrzemyslowy=12,
        [Enum("innyTerenZabudowany", "Bi", "inne tereny zabudowane")]
        innyTerenZabudowany=13,
        [Enum("zurbanizowanyTerenNiezabudowanyLubWTrakcieZabudowy", "Bp", "zurbanizowane tereny niezabudowane lub w trakcie zabudowy ")]
        zurbanizowanyTerenNiezabudowanyLubWTrakcieZabudowy=14,
        [Enum("terenRekreacyjnoWypoczynkowy", "Bz", "tereny rekreacyjno-wypoczynkowe")]
        terenRekreacyjnoWypoczynkowy=15,
        [Enum("uzytekKopalny", "K", "użytki kopalne")]
        uzytekKopalny=16,
        [Enum("droga", "dr", "drogi")]
        droga=17,
        /// <summary>
        /// Members 18 to 20 have codes starting with T for railway land, other transport land, and
        /// land set aside for public roads or rail lines; roads themselves use the lowercase code
        /// dr.
        /// </summary>
        [Enum("terenKolejowy", "Tk", "tereny kolejowe")]
        terenKolejowy=18,
        [Enum("innyTerenKomunikacyjny", "Ti", "inne tereny komunikacyjne")]
        innyTerenKomunikacyjny=19,
        [Enum("gruntPrzeznaczonyPodBudoweDrogPublLubLiniiKolej", "Tp", "grunty przeznaczone pod budowę dróg publicznych lub linii kolejowych")]
        gruntPrzeznaczonyPodBudoweDrogPublLubLiniiKolej=20,
        /// <summary>
        /// Members 21 to 30 are ecological-use variants, each coded as E- plus the code of the
        /// underlying land. For example, permanent pasture Ps (value 4) becomes E-Ps (value 22).
        /// </summary>
        [Enum("uzytekEkologicznyNaGruncieOrnym", "E-R", "użytki ekologiczne na gruntach ornych")]
        uzytekEkologicznyNaGruncieOrnym=21,
        [Enum("uzytekEkologicznyNaPastwiskuTrwalym", "E-Ps", "użytki ekologiczne na pastwiskach trwałych")]
        uzytekEkologicznyNaPastwiskuTrwalym=22,
        [Enum("uzytekEkologicznyNaLaceTrwalej", "E-Ł", "użytki ekologiczne na łąkach trwałych")]
        uzytekEkologicznyNaLaceTrwalej=23,
        [Enum("uzytekEkologicznyNaGruncieZadrzewionymIZakrzewionym", "E-Lz", "użytki ekologiczne na gruntach zadrzewionych i zakrzewionych")]
        uzytekEkologicznyNaGruncieZadrzewionymIZakrzewionym=24,
        [Enum("uzytekEkologicznyNaRolnymGruncieZadrzewionymIZakrzewionym", "E-Lzr", "użytki ekologiczne na gruntach zadrzewionych i zakrzewionych na użytkach rolnych")]
        uzytekEkologicznyNaRolnymGruncieZadrzewionymIZakrzewionym=25,
        [Enum("uzytekEkologicznyNaLesie", "E-Ls", "użytki ekologiczne na lasach")]
        uzytekEkologicznyNaLesie=26,
        [Enum("uzytekEkologicznyNaGrunciePodWodaPowierzchniowaPlynaca", "E-Wp", "użytki ekologiczne na gruntach pod wodami powierzchniowymi płynącymi")]
        uzytekEkologicznyNaGrunciePodWodaPowierzchniowaPlynaca=27,
        [Enum("uzytekEkologicznyNaGrunciePodWodaPowierzchniowaStojaca", "E-Ws", "użytki ekologiczne na gruntach pod wodami powierzchniowymi stojącymi")]
        uzytekEkologicznyNaGrunciePodWodaPowierzchniowaStojaca=28,
        [Enum("uzytekEkologicznyNaGrunciePodRowem", "E-W", "użytki ekologiczne na gruntach zajętych pod rowy")]
        uzytekEkologicznyNaGrunciePodRowem=29,
        [Enum("uzytekEkologicznyNaNieuzytku", "E-N", "użytki ekologiczne na nieużytkach")]
        uzytekEkologicznyNaNieuzytku=30,
        /// <summary>
        /// Wasteland N (31) is the base of the ecological variant E-N (30), which is declared
        /// before it.
        /// </summary>
        [Enum("nieuzytek", "N", "nieużytki")]
        nieuzytek=31,
        [Enum("gruntPodMorskimiWodamiWewnetrznymi", "Wm", "grunty pod morskimi wodami wewnętrznymi")]
        gruntPodMorskimiWodamiWewnetrznymi=32,
        [Enum("gruntPodWodamiPowierzchniowymiPlynacymi", "Wp", "grunty pod wodami powierzchniowymi płynącymi")]
        gruntPodWodamiPowierzchniowymiPlynacymi=33,
        [Enum("gruntPodWodamiPowierzchniowymiStojacymi", "Ws", "grunt pod wodami powierzchniowymi stojącymi")]
        gruntPodWodamiPowierzchniowymiStojacymi=34,
        /// <summary>
        /// terenRozny (Tr) is the last member, with value 35.
        /// </summary>
        [Enum("terenRozny", "Tr", "tereny różne")]
        terenRozny=35,
  }
}
