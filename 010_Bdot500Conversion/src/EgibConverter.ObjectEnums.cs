/*
 * Translates values from the older GMLLib EGiB cadastral model into the newer GMLLib2 EGiB model,
 * with one static overload per source type, no shared state and no required call order. Most enum
 * overloads use an explicit switch, so renamed or merged members map correctly, and null or any
 * unlisted value becomes null. Four overloads instead cast the value straight across. Such a cast
 * carries over only the underlying number, so it depends on both enums numbering their members
 * alike. ConvertLandUseClass is the one object conversion: it passes the nested designation codes
 * through the ConvertEnum overloads and the area through GeometryConverter, then builds the newer
 * land-use class.
 */
using System.Collections.Generic;
using GMLLib;
using EGiB = GMLLib.EGiB;
using EGiB2 = GMLLib2.EGiB;

namespace Bdot500Conversion
{
    public static partial class EgibConverter
    {
        /// <summary>
        /// Maps each of the eleven older soil-class members to the newer member with the same class
        /// and a Class prefix, for example IIIa to ClassIIIa. A null argument matches no case,
        /// because case constants compare against the wrapped value, so it falls through to the
        /// final return.
        /// </summary>
        public static EGiB2.EGB_OZK? ConvertEnum(EGiB.DanePrzedmiotowe.EGB_OZK? c)
        {
            switch (c)
            {
                case EGiB.DanePrzedmiotowe.EGB_OZK.I: { return EGiB2.EGB_OZK.ClassI; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.II: { return EGiB2.EGB_OZK.ClassII; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.III: { return EGiB2.EGB_OZK.ClassIII; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.IIIa: { return EGiB2.EGB_OZK.ClassIIIa; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.IIIb: { return EGiB2.EGB_OZK.ClassIIIb; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.IV: { return EGiB2.EGB_OZK.ClassIV; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.IVa: { return EGiB2.EGB_OZK.ClassIVa; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.IVb: { return EGiB2.EGB_OZK.ClassIVb; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.V: { return EGiB2.EGB_OZK.ClassV; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.VI: { return EGiB2.EGB_OZK.ClassVI; }
                case EGiB.DanePrzedmiotowe.EGB_OZK.VIz: { return EGiB2.EGB_OZK.ClassVIz; }
            }
            // Reached for null and for any value outside the eleven cases, such as an integer cast
            // into the older enum; the caller gets null rather than an exception.
            return null;
        }

        /// <summary>
        /// Unlike the switch-based overloads, this one has no per-member table.
        /// </summary>
        public static EGiB2.EGB_ZapisPowDzialki? ConvertEnum(EGiB.DanePrzedmiotowe.EGB_ReprezentacjaPowDzialki? c)
        {
            // A non-null value keeps its underlying number: an older value numbered 2 becomes the
            // newer member numbered 2, whatever its name. The cast checks nothing, so a number the
            // newer enum does not define passes through as an unnamed value rather than null.
            return c == null ? null : (EGiB2.EGB_ZapisPowDzialki?)c.GetValueOrDefault();
        }

        /// <summary>
        /// Returns a reference, not a nullable enum, so a null input yields a null class and
        /// callers must check before reading its members.
        /// </summary>
        public static EGiB2.EGB_Klasouzytek ConvertLandUseClass(EGiB.DanePrzedmiotowe.EGB_Klasouzytek c)
        {
            if (c == null)
            {
                return null;
            }

            // The area is converted on every non-null input, whether or not the designation block
            // exists.
            var powierzchnia = GeometryConverter.ConvertArea(c.PowierzchniaEwidencyjnaKlasouzytku);

            // The null-conditional access means a missing designation gives null for all three
            // codes instead of throwing; each code then passes through its own ConvertEnum
            // overload, and OZK uses the switch above. Arguments go in positional order OFU, area,
            // OZU, OZK, so the area sits between the two use codes and any reordering must match
            // the constructor.
            return new EGiB2.EGB_Klasouzytek(ConvertEnum(c.OznaczenieKlasouzytku?.OFU), powierzchnia, ConvertEnum(c.OznaczenieKlasouzytku?.OZU), ConvertEnum(c.OznaczenieKlasouzytku?.OZK));
        }

        /// <summary>
        /// Ten building kinds by the KST classification, each mapped one-to-one to an English-named
        /// newer member; null and unlisted values reach the null return at the end.
        /// </summary>
        public static EGiB2.EGB_RodzajWgKST? ConvertEnum(EGiB.DanePrzedmiotowe.EGB_RodzajWgKST? c)
        {
            switch (c)
            {
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.budynekPrzemyslowy: { return EGiB2.EGB_RodzajWgKST.Industrial; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.budynekTransportuILacznosci: { return EGiB2.EGB_RodzajWgKST.TransportAndCommunication; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.budynekHandlowoUslugowy: { return EGiB2.EGB_RodzajWgKST.CommercialService; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.zbiornikSilosIBudynekMagazynowy: { return EGiB2.EGB_RodzajWgKST.StorageBuilding; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.budynekBiurowy: { return EGiB2.EGB_RodzajWgKST.Office; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.budynekSzpitalaIInneBudynkiOpiekiZdrowotnej: { return EGiB2.EGB_RodzajWgKST.HealthcareBuilding; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.budynekOswiatyNaukiIKulturyOrazSportu: { return EGiB2.EGB_RodzajWgKST.EducationCultureSport; }
                // The source member name is used exactly as the older enum declares it; it maps to
                // IndustrialOrServiceUse, separately from budynekBiurowy, which maps to Office.
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.budynekProdukcyjnyUslugowyIGospodarczyudynekBiurowy: { return EGiB2.EGB_RodzajWgKST.IndustrialOrServiceUse; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.pozostalyBudynekNiemieszkalny: { return EGiB2.EGB_RodzajWgKST.NonResidentialBuilding; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajWgKST.budynekMieszkalny: { return EGiB2.EGB_RodzajWgKST.Residential; }
            }
            return null;
        }

        /// <summary>
        /// Six block kinds map one-to-one to English-named newer members.
        /// </summary>
        public static EGiB2.EGB_RodzajBloku? ConvertEnum(EGiB.DanePrzedmiotowe.EGB_RodzajBloku? c)
        {
            switch( c )
            {
                case EGiB.DanePrzedmiotowe.EGB_RodzajBloku.kondygnacjeNadziemne:
                {
                    return EGiB2.EGB_RodzajBloku.AboveGroundFloors;
                }
                case EGiB.DanePrzedmiotowe.EGB_RodzajBloku.kondygnacjePodziemne:
                {
                    return EGiB2.EGB_RodzajBloku.UndergroundFloors;
                }
                case EGiB.DanePrzedmiotowe.EGB_RodzajBloku.lacznik:
                {
                    return EGiB2.EGB_RodzajBloku.Connector;
                }
                case EGiB.DanePrzedmiotowe.EGB_RodzajBloku.nawis:
                {
                    return EGiB2.EGB_RodzajBloku.Overhang;
                }
                case EGiB.DanePrzedmiotowe.EGB_RodzajBloku.przejazdPrzezBudynek:
                {
                    return EGiB2.EGB_RodzajBloku.DriveThroughPassage;
                }
                // inny maps to Other only for the inny input itself; any other unlisted value
                // still reaches the null return below rather than falling back to Other.
                case EGiB.DanePrzedmiotowe.EGB_RodzajBloku.inny:
                {
                    return EGiB2.EGB_RodzajBloku.Other;
                }
            }
            return null;
        }

        /// <summary>
        /// The target type has a different name from the source, but the eight cases are still
        /// one-to-one, for example schody to Stairs; anything else yields null.
        /// </summary>
        public static EGiB2.EGB_RodzajObiektu? ConvertEnum(EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem? c)
        {
            switch (c)
            {
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.taras : { return EGiB2.EGB_RodzajObiektu.Terrace; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.werandaGanek : { return EGiB2.EGB_RodzajObiektu.Veranda; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.wiatrolap : { return EGiB2.EGB_RodzajObiektu.Vestibule; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.schody : { return EGiB2.EGB_RodzajObiektu.Stairs; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.podpora : { return EGiB2.EGB_RodzajObiektu.Support; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.rampa : { return EGiB2.EGB_RodzajObiektu.Ramp; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.wjazdDoPodziemia : { return EGiB2.EGB_RodzajObiektu.UndergroundEntrance; }
                case EGiB.DanePrzedmiotowe.EGB_RodzajObiektuZwiazanegoZBudynkiem.podjazdDlaOsobNiepelnosprawnych : { return EGiB2.EGB_RodzajObiektu.DisabledAccessRamp; }
            }
            return null;
        }

        /// <summary>
        /// Cast-based like the floor-area conversion above: it relies on the two room-kind enums
        /// sharing member numbers, and null stays null.
        /// </summary>
        public static EGiB2.EGB_RodzajPomieszczenia? ConvertEnum(EGiB.DanePrzedmiotowe.EGB_RodzajPomieszczeniaPrzynaleznegoDoLokalu? c)
        {
            return c == null ? null : (EGiB2.EGB_RodzajPomieszczenia?)c.GetValueOrDefault();
        }

        /// <summary>
        /// Same numeric cast for premises kinds; a member numbered differently in either enum would
        /// map to a different newer kind without any error.
        /// </summary>
        public static EGiB2.EGB_RodzajLokalu? ConvertEnum(EGiB.DanePrzedmiotowe.EGB_RodzajLokalu? c)
        {
            return c == null ? null : (EGiB2.EGB_RodzajLokalu?)c.GetValueOrDefault();
        }

        /// <summary>
        /// Same numeric cast for sex; null stays null.
        /// </summary>
        public static EGiB2.EGB_Plec? ConvertEnum(EGiB.DanePodmiotowe.EGB_Plec? c)
        {
            return c == null ? null : (EGiB2.EGB_Plec?)c.GetValueOrDefault();
        }

        /// <summary>
        /// Most statuses keep their name; the renamed and merged ones are commented where they
        /// occur.
        /// </summary>
        public static EGiB2.EGB_StatusPodmiotuEwid? ConvertEnum(EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid? c)
        {
            switch (c)
            {
                // Several older status values collapse into one newer value here and further down
                // (for example both natural-person forms map to osobaFizyczna), so the conversion cannot be reversed
                // to recover the original status. Any value without a case, including null,
                // returns null rather than throwing.
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.osobaFizycznaLegitymujacaSieObywatelstwemPolskim : { return EGiB2.EGB_StatusPodmiotuEwid.osobaFizyczna; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.osobaFizycznaBezObywatelstwaPolskiego : { return EGiB2.EGB_StatusPodmiotuEwid.osobaFizyczna; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.skarbPanstwa : { return EGiB2.EGB_StatusPodmiotuEwid.skarbPanstwa; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.gminaLubZwiazekMiedzygminny : { return EGiB2.EGB_StatusPodmiotuEwid.gminaLubZwiazekMiedzygminny; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.solectwo : { return EGiB2.EGB_StatusPodmiotuEwid.solectwo; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.panstwowaOsobaPrawnaLubJednoosobowaSpolkaSkarbuPanstwa : { return EGiB2.EGB_StatusPodmiotuEwid.panstwowaOsobaPrawnaLubJednoosobowaSpolkaSkarbuPanstwa; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.panstwoweGospodarstwoLesneLasyPanstwowe : { return EGiB2.EGB_StatusPodmiotuEwid.panstwoweGospodarstwoLesneLasyPanstwowe; }
                // Renamed rather than merged: the older agency value becomes the newer member
                // krajowyOsrodekWsparciaRolnictwa.
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.agencjaNieruchomosciRolnych : { return EGiB2.EGB_StatusPodmiotuEwid.krajowyOsrodekWsparciaRolnictwa; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.agencjaMieniaWojskowego : { return EGiB2.EGB_StatusPodmiotuEwid.agencjaMieniaWojskowego; }
                // Joins agencjaMieniaWojskowego from the case above, so the newer value cannot
                // tell these two agencies apart.
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.wojskowaAgencjaMieszkaniowa : { return EGiB2.EGB_StatusPodmiotuEwid.agencjaMieniaWojskowego; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.panstwowaJednostkaOrganizacyjnaBezOsobowosciPrawnej : { return EGiB2.EGB_StatusPodmiotuEwid.panstwowaJednostkaOrganizacyjnaBezOsobowosciPrawnej; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.gminnaJednostkaOrganizacyjnaBezOsobowosciPrawnej : { return EGiB2.EGB_StatusPodmiotuEwid.gminnaJednostkaOrganizacyjnaBezOsobowosciPrawnej; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.powiatowaJednostkaOrganizacyjnaBezOsobowosciPrawnej : { return EGiB2.EGB_StatusPodmiotuEwid.powiatowaJednostkaOrganizacyjnaBezOsobowosciPrawnej; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.wojewodzkaJednostkaOrganizacyjnaBezOsobowosciPrawnej : { return EGiB2.EGB_StatusPodmiotuEwid.wojewodzkaJednostkaOrganizacyjnaBezOsobowosciPrawnej; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.gminnaOsobaPrawnaLubJednoosobowaSpolkaGminy : { return EGiB2.EGB_StatusPodmiotuEwid.gminnaOsobaPrawnaLubJednoosobowaSpolkaGminy; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.powiatowaOsobaPrawnaLubJednoosobowaSpolkaPowiatu : { return EGiB2.EGB_StatusPodmiotuEwid.powiatowaOsobaPrawnaLubJednoosobowaSpolkaPowiatu; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.wojewodzkaOsobaPrawnaLubJednoosobowaSpolkaWojewodztwa : { return EGiB2.EGB_StatusPodmiotuEwid.wojewodzkaOsobaPrawnaLubJednoosobowaSpolkaWojewodztwa; }
                // Merges with skarbPanstwa from the direct case further up.
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.ministerSkarbuPanstwa : { return EGiB2.EGB_StatusPodmiotuEwid.skarbPanstwa; }
                // powiat receives three inputs: starosta here, plus zarzadPowiatu and powiat
                // itself further down.
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.starosta : { return EGiB2.EGB_StatusPodmiotuEwid.powiat; }
                // Shares gminaLubZwiazekMiedzygminny with the direct gmina case above.
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.wojtBurmistrzPrezydentMiasta : { return EGiB2.EGB_StatusPodmiotuEwid.gminaLubZwiazekMiedzygminny; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.zarzadPowiatu : { return EGiB2.EGB_StatusPodmiotuEwid.powiat; }
                // Joins wojewodztwo alongside the direct case further down, while
                // marszalekWojewodztwa keeps a member of its own.
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.zarzadWojewodztwa : { return EGiB2.EGB_StatusPodmiotuEwid.wojewodztwo; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldzielniaMieszkaniowa : { return EGiB2.EGB_StatusPodmiotuEwid.spoldzielniaMieszkaniowa; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldzielniaLubZwiazekSpoldzielni : { return EGiB2.EGB_StatusPodmiotuEwid.spoldzielniaLubZwiazekSpoldzielni; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.kosciolyLubZwiazkiWyznaniowe : { return EGiB2.EGB_StatusPodmiotuEwid.kosciolyLubZwiazkiWyznaniowe; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spolkaHandlowaNieBedacaCudzoziemcem : { return EGiB2.EGB_StatusPodmiotuEwid.spolkaHandlowaNieBedacaCudzoziemcem; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spolkaHandlowaBedacaCudzoziemcem : { return EGiB2.EGB_StatusPodmiotuEwid.spolkaHandlowaBedacaCudzoziemcem; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.osobaPrawnaInnaNizSpolkaHandlowaBedacaCudzoziemcem : { return EGiB2.EGB_StatusPodmiotuEwid.osobaPrawnaInnaNizSpolkaHandlowaBedacaCudzoziemcem; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.partiaPolityczna : { return EGiB2.EGB_StatusPodmiotuEwid.partiaPolityczna; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.stowarzyszenie : { return EGiB2.EGB_StatusPodmiotuEwid.stowarzyszenie; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.jednOrganizacyjnaNieBedacaOsobaPrawnaZeZdolnosciaPrawna : { return EGiB2.EGB_StatusPodmiotuEwid.jednOrganizacyjnaNieBedacaOsobaPrawnaZeZdolnosciaPrawna; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.podmiotyPozostajaceWeWspolwlasnosciLacznej : { return EGiB2.EGB_StatusPodmiotuEwid.podmiotyPozostajaceWeWspolwlasnosciLacznej; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spolkaCywilna : { return EGiB2.EGB_StatusPodmiotuEwid.spolkaCywilna; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.malzenstwoObywateliPolskich : { return EGiB2.EGB_StatusPodmiotuEwid.malzenstwoObywateliPolskich; }
                // Renamed to the newer member malzenstwoObywatelaPolskiICudzoziemca, whereas
                // malzenstwoObywateliPolskich keeps its name.
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.malzenstwoJedenCudzoziemiec : { return EGiB2.EGB_StatusPodmiotuEwid.malzenstwoObywatelaPolskiICudzoziemca; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.wojewodztwo : { return EGiB2.EGB_StatusPodmiotuEwid.wojewodztwo; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.powiat : { return EGiB2.EGB_StatusPodmiotuEwid.powiat; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.spoldzielniaRolnicza : { return EGiB2.EGB_StatusPodmiotuEwid.spoldzielniaRolnicza; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.wlascicielNieustalony : { return EGiB2.EGB_StatusPodmiotuEwid.wlascicielNieustalony; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.wspolnotaGruntowa : { return EGiB2.EGB_StatusPodmiotuEwid.wspolnotaGruntowa; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.ministerGospodarkiMorskiej : { return EGiB2.EGB_StatusPodmiotuEwid.ministerGospodarkiMorskiej; }
                // These three cases turn an office-holder status into a differently named newer
                // member: the water-management one into panstwoweGospodarstwoWodneWodyPolskie, the
                // roads director into generalnaDyrekcjaDrogKrajowychIAutostrad, and the park
                // director into parkNarodowy.
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.prezesKrajowegoZarzaduGospodarkiWodnej : { return EGiB2.EGB_StatusPodmiotuEwid.panstwoweGospodarstwoWodneWodyPolskie; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.generalnyDyrektorDrogKrajowychIAutostrad : { return EGiB2.EGB_StatusPodmiotuEwid.generalnaDyrekcjaDrogKrajowychIAutostrad; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.dyrektorParkuNarodowego : { return EGiB2.EGB_StatusPodmiotuEwid.parkNarodowy; }
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.marszalekWojewodztwa : { return EGiB2.EGB_StatusPodmiotuEwid.marszalekWojewodztwa; }
                // inne maps to inne only when given explicitly; other unlisted values reach null
                // below.
                case EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.inne : { return EGiB2.EGB_StatusPodmiotuEwid.inne; }
            }
            // A null here drops the status entirely; nothing substitutes inne.
            return null;
        }

        /// <summary>
        /// The source enum sits under PodstawaPrawna, not under DanePrzedmiotowe or DanePodmiotowe,
        /// but the target lies in the same flat newer namespace. Traced through the cases:
        /// wspolnotaGruntowa converts to wlasnosc, and nieustalonaWlasnosc converts to
        /// wladanieSamoistne.
        /// </summary>
        public static EGiB2.EGB_RodzajPrawa? ConvertEnum(EGiB.PodstawaPrawna.EGB_RodzajPrawa? c)
        {
            switch (c)
            {
                case EGiB.PodstawaPrawna.EGB_RodzajPrawa.wlasnosc : { return EGiB2.EGB_RodzajPrawa.wlasnosc; }
                case EGiB.PodstawaPrawna.EGB_RodzajPrawa.wladanieSamoistne : { return EGiB2.EGB_RodzajPrawa.wladanieSamoistne; }
                // Three older right kinds become wlasnosc and two become wladanieSamoistne, so the
                // newer model holds only those two values for this input. Unlisted values and null
                // give null.
                case EGiB.PodstawaPrawna.EGB_RodzajPrawa.udzialWeWspolnocieGruntowej : { return EGiB2.EGB_RodzajPrawa.wlasnosc; }
                case EGiB.PodstawaPrawna.EGB_RodzajPrawa.nieustalonaWlasnosc : { return EGiB2.EGB_RodzajPrawa.wladanieSamoistne; }
                case EGiB.PodstawaPrawna.EGB_RodzajPrawa.wspolnotaGruntowa : { return EGiB2.EGB_RodzajPrawa.wlasnosc; }
            }
            return null;
        }
    }
}
