/*
 * Scans every feature held in the collector's FeatureCollection and lazily produces an
 * ExportRecord under code 1080 for each required attribute found null, empty or below a minimum
 * count. FindMissingRequiredAttributes is an iterator, so nothing is checked until a caller
 * enumerates the result, and the collection is read at that moment. A chain of type patterns picks
 * one branch per feature. Within a branch each test is independent, so one feature can yield
 * several records. Every record carries the feature, a StringTable text chosen per check, the
 * shared StringTable.ala() text and four null fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GMLLib2.GML;
using GMLLib2.EGiB;
using App.Text;
using Feature = App.Geometry.IGmlClassInfo;

namespace Cadastre
{
    public partial class BuildingCollector
    {
        /// <summary>
        /// Yields zero or more records. An empty result means either the filter excluded 1080 or no
        /// feature failed a check. Because the body uses yield, the filter test, the casts and the
        /// Count reads all run during enumeration rather than at the call, so their exceptions
        /// surface there. Enumerating the result twice repeats the whole scan.
        /// </summary>
        IEnumerable<ExportRecord> FindMissingRequiredAttributes(ICollection<int> filterCodes)
        {
            // A null filter means every check group runs. A non-null filter runs this group only
            // if it contains 1080. For example, {1070, 1080} runs it, while {1070} or an empty
            // collection yields nothing at all.
            if (filterCodes == null || filterCodes.Contains(1080))
            {
                // Records come out in the enumeration order of FeatureCollection.Values, and
                // within one feature in the order of the tests in its branch. A feature whose type
                // matches none of the branches below produces no records.
                foreach (FeatureMember obiekt in FeatureCollection.Values)
                {
                    // Only the first type test that matches runs for a given feature. The tests
                    // inside a branch are separate ifs, not else-ifs, so a document lacking all
                    // seven values yields seven records, each with a different StringTable text.
                    if (obiekt is GMLLib2.EGiB.EGB_Dokument dokument)
                    {
                        // IsNullOrEmpty treats both null and "" as missing. A title made only of
                        // whitespace is not empty and passes.
                        if (string.IsNullOrEmpty(dokument.Tytul))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alP(), StringTable.ala(), null, null, null, null);
                        // Date and enumerated attributes are tested for null only. Any value that
                        // is present passes, with no check of its range.
                        if (dokument.DataDokumentu == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alp(), StringTable.ala(), null, null, null, null);
                        if (string.IsNullOrEmpty(dokument.NazwaTworcyDokumentu))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alQ(), StringTable.ala(), null, null, null, null);
                        if (string.IsNullOrEmpty(dokument.OpisDokumentu))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alq(), StringTable.ala(), null, null, null, null);
                        if (dokument.RodzajDokumentu == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alR(), StringTable.ala(), null, null, null, null);
                        if (string.IsNullOrEmpty(dokument.SygnaturaDokumentu))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alr(), StringTable.ala(), null, null, null, null);
                        if (string.IsNullOrEmpty(dokument.OznKancelaryjneDokumentu))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alS(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_OperatTechniczny operat)
                    {
                        // EGB_OperatTechniczny needs its two dates and its PZGIK identifier. All
                        // three are tested separately, so a record with none of them yields three
                        // records.
                        if (operat.DataPrzyjeciaDoPZGIK == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.als(), StringTable.ala(), null, null, null, null);
                        if (operat.DataSporzadzenia == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alT(), StringTable.ala(), null, null, null, null);
                        // The identifier check uses aLx(), the only text in this branch whose name
                        // begins with aL rather than al.
                        if (string.IsNullOrEmpty(operat.IdentyfikatorOperatuWgPZGIK))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aLx(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_Zmiana zmiana)
                    {
                        // EGB_Zmiana has four independent checks: two dates, then the change
                        // number and the description. The two strings are tested with
                        // IsNullOrEmpty, and the two dates are tested against null.
                        if (zmiana.DataAkceptacjiZmiany == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alt(), StringTable.ala(), null, null, null, null);
                        if (zmiana.DataPrzyjeciaZgloszeniaZmiany == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alU(), StringTable.ala(), null, null, null, null);
                        if (string.IsNullOrEmpty(zmiana.NrZmiany))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alu(), StringTable.ala(), null, null, null, null);
                        if (string.IsNullOrEmpty(zmiana.OpisZmiany))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alV(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_PunktGraniczny punkt)
                    {
                        // A missing geometry is reported with the same aLv() text that the
                        // contour, parcel, block and attached-object branches use. The text alone
                        // does not tell these types apart, but the feature stored in the record
                        // does.
                        if (punkt.Geometria == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aLv(), StringTable.ala(), null, null, null, null);
                        // The point identifier counts as missing when it is null or "".
                        if (string.IsNullOrEmpty(punkt.IdPunktu))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alk(), StringTable.ala(), null, null, null, null);
                        // The accuracy and stabilisation attributes are only tested against null.
                        if (punkt.SpelnienieWarunkowDokl == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alv(), StringTable.ala(), null, null, null, null);
                        if (punkt.RodzajStabilizacji == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alW(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_JednostkaEwidencyjna jednostka)
                    {
                        // An evidence unit is checked only for its identifier and its boundary
                        // points.
                        if (string.IsNullOrEmpty(jednostka.IdJednostkiEwid))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alb(), StringTable.ala(), null, null, null, null);
                        // A boundary-point list needs at least three entries. With 2 points, 2 < 3
                        // yields a record, while 3 or more points pass. The list itself is read
                        // without a null check, so it must exist whenever a feature of this type
                        // reaches this line.
                        if (jednostka.PunktGranicyJednEwid.Count < 3)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alw(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_ObrebEwidencyjny obreb)
                    {
                        // This precinct check uses its own identifier text, alc(), rather than the
                        // one used for evidence units.
                        if (string.IsNullOrEmpty(obreb.IdObrebu))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alc(), StringTable.ala(), null, null, null, null);
                        // The same three-point minimum applies to the precinct boundary.
                        if (obreb.PunktGranicyObrebu.Count < 3)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alX(), StringTable.ala(), null, null, null, null);
                        // Because of ?., an absent LokalizacjaObrebu and a reference whose
                        // TargetObject is null produce the same single record. Either way the
                        // linked object is treated as missing.
                        if (obreb.LokalizacjaObrebu?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alx(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_KonturUzytkuGruntowego kontur)
                    {
                        // The land-use contour checks geometry, identifier, OFU and location, in
                        // that order.
                        if (kontur.Geometria == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aLv(), StringTable.ala(), null, null, null, null);
                        if (string.IsNullOrEmpty(kontur.IdUzytku))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.ale(), StringTable.ala(), null, null, null, null);
                        // OFU is tested only against null, so any value that is present passes.
                        if (kontur.OFU == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alY(), StringTable.ala(), null, null, null, null);
                        if (kontur.LokalizacjaUzytku?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aly(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_KonturKlasyfikacyjny kontur2)
                    {
                        // EGB_KonturKlasyfikacyjny mirrors the land-use branch: geometry first,
                        // then identifier, OZU and location. Each check has its own text except
                        // the geometry check, which shares aLv().
                        if (kontur2.Geometria == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aLv(), StringTable.ala(), null, null, null, null);
                        if (string.IsNullOrEmpty(kontur2.IdKonturu))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alf(), StringTable.ala(), null, null, null, null);
                        if (kontur2.OZU == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alZ(), StringTable.ala(), null, null, null, null);
                        // An unresolved location reference is reported the same way as an absent
                        // one.
                        if (kontur2.LokalizacjaKonturu?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alz(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_JednostkaRejestrowaGruntow jednostka2)
                    {
                        // The three registration-unit branches share ali() for a missing
                        // identifier and aMA() for a missing GrupaRejestrowa. They differ only in
                        // their link and location checks.
                        if (string.IsNullOrEmpty(jednostka2.IdJednostkiRejestrowej))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.ali(), StringTable.ala(), null, null, null, null);
                        if (jednostka2.GrupaRejestrowa == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMA(), StringTable.ala(), null, null, null, null);
                        // Here the location link is checked with ?.TargetObject, so a reference
                        // whose target was never resolved still yields a record.
                        if (jednostka2.LokalizacjaJRG?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMa(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_JednostkaRejestrowaBudynkow jednostka3)
                    {
                        // The building registration unit repeats the identifier and group checks
                        // with the same texts as the branch above.
                        if (string.IsNullOrEmpty(jednostka3.IdJednostkiRejestrowej))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.ali(), StringTable.ala(), null, null, null, null);
                        if (jednostka3.GrupaRejestrowa == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMA(), StringTable.ala(), null, null, null, null);
                        // Count < 1 requires at least one linked land registration unit. An empty
                        // list yields a record. As with the point lists, the list must not itself
                        // be null.
                        if (jednostka3.JRGZwiazanaZJRB.Count < 1)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMB(), StringTable.ala(), null, null, null, null);
                        // The location check for this unit has its own text, aMb(), separate from
                        // the other two unit types.
                        if (jednostka3.LokalizacjaJRB?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMb(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_JednostkaRejestrowaLokali jednostka4)
                    {
                        // The premises registration unit has seven checks, one fewer than the
                        // parcel branch below.
                        if (string.IsNullOrEmpty(jednostka4.IdJednostkiRejestrowej))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.ali(), StringTable.ala(), null, null, null, null);
                        // The numerator and denominator of the share are tested independently. If
                        // both are absent, two records are produced for this feature.
                        if (jednostka4.LicznikUdzialuWNieruchomWspolnej == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMC(), StringTable.ala(), null, null, null, null);
                        if (jednostka4.MianownikUdzialuWNieruchomWspolnej == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMc(), StringTable.ala(), null, null, null, null);
                        // The group check reuses aMA(), as in the other registration-unit
                        // branches.
                        if (jednostka4.GrupaRejestrowa == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMA(), StringTable.ala(), null, null, null, null);
                        // Both of these lists must hold at least one entry. Each empty list yields
                        // its own record.
                        if (jednostka4.JRGZwiazanaZJRL.Count < 1)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMD(), StringTable.ala(), null, null, null, null);
                        if (jednostka4.CzescWspolnaDlaLokalu.Count < 1)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMd(), StringTable.ala(), null, null, null, null);
                        // The location link is the last check in this branch.
                        if (jednostka4.LokalizacjaJRL?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aME(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_AdresNieruchomosci adres)
                    {
                        // A property address is checked only for the locality name. Its other
                        // fields are not examined here.
                        if (string.IsNullOrEmpty(adres.NazwaMiejscowosci))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMe(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_AdresPodmiotu adres2)
                    {
                        // A subject address needs both a country and a locality. An empty string
                        // fails each test just as null does.
                        if (string.IsNullOrEmpty(adres2.Kraj))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMF(), StringTable.ala(), null, null, null, null);
                        if (string.IsNullOrEmpty(adres2.Miejscowosc))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMf(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_DzialkaEwidencyjna dzialka)
                    {
                        // A parcel runs eight checks, the most of any branch, so one bare parcel
                        // can yield up to eight records.
                        if (string.IsNullOrEmpty(dzialka.IdDzialki))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.ald(), StringTable.ala(), null, null, null, null);
                        if (dzialka.Geometria == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aLv(), StringTable.ala(), null, null, null, null);
                        // The ?.Value test flags both an absent PoleEwidencyjne and one whose
                        // Value is null. Any Value that is present passes.
                        if (dzialka.PoleEwidencyjne?.Value == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMG(), StringTable.ala(), null, null, null, null);
                        if (dzialka.DokladnoscReprezentacjiPola == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMg(), StringTable.ala(), null, null, null, null);
                        // The parcel must list at least one Klasouzytek entry.
                        if (dzialka.Klasouzytek.Count < 1)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMH(), StringTable.ala(), null, null, null, null);
                        // JRG2 must point to a resolved object, so a reference whose TargetObject
                        // is null still counts as missing.
                        if (dzialka.JRG2?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMh(), StringTable.ala(), null, null, null, null);
                        // Parcels share the three-point minimum: for example, two boundary points
                        // yield a record.
                        if (dzialka.PunktGranicyDzialki.Count < 3)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMI(), StringTable.ala(), null, null, null, null);
                        if (dzialka.LokalizacjaDzialki?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMi(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_Budynek budynek)
                    {
                        // A building needs its identifier, its KST kind, both storey counts, its
                        // built-up area and at least one built-on parcel.
                        if (string.IsNullOrEmpty(budynek.IdBudynku))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alg(), StringTable.ala(), null, null, null, null);
                        if (budynek.RodzajWgKST == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMJ(), StringTable.ala(), null, null, null, null);
                        // The storey counts are tested only against null. A present value of 0,
                        // such as no underground storeys, passes.
                        if (budynek.LiczbaKondygnacjiNadziemnych == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMj(), StringTable.ala(), null, null, null, null);
                        if (budynek.LiczbaKondygnacjiPodziemnych == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMK(), StringTable.ala(), null, null, null, null);
                        // The area test treats a missing PowZabudowy and a null Value alike.
                        if (budynek.PowZabudowy?.Value == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aLZ(), StringTable.ala(), null, null, null, null);
                        // An empty DzialkaZabudowana list yields a record.
                        if (budynek.DzialkaZabudowana.Count < 1)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMk(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_BlokBudynku blok)
                    {
                        // A building block needs geometry, a kind, and a resolved link to its
                        // building.
                        if (blok.Geometria == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aLv(), StringTable.ala(), null, null, null, null);
                        if (blok.RodzajBloku == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aML(), StringTable.ala(), null, null, null, null);
                        // The link test, BudynekZBlokiemBud?.TargetObject, fails both when there
                        // is no reference and when its target is null.
                        if (blok.BudynekZBlokiemBud?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMl(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_ObiektTrwaleZwiazanyZBudynkiem obiekt2)
                    {
                        // An object attached to a building follows the same pattern as a block:
                        // geometry, kind, then a resolved building link.
                        if (obiekt2.Geometria == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aLv(), StringTable.ala(), null, null, null, null);
                        if (obiekt2.RodzajObiektuZwiazanegoZBudynkiem == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMM(), StringTable.ala(), null, null, null, null);
                        if (obiekt2.BudynekZElementamiZwiazanymi?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMm(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_PomieszczeniePrzynalezneDoLokalu pomieszczenie)
                    {
                        // An ancillary room is checked for its kind and for an area whose Value is
                        // present.
                        if (pomieszczenie.RodzajPomieszczeniaPrzynaleznego == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMN(), StringTable.ala(), null, null, null, null);
                        // A null PowierzchniaPomieszczeniaPrzynaleznego and a null Value report
                        // the same record.
                        if (pomieszczenie.PowierzchniaPomieszczeniaPrzynaleznego?.Value == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMn(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_LokalSamodzielny lokal)
                    {
                        // A self-contained premises runs five checks. Its building and address
                        // links must both resolve to objects.
                        if (string.IsNullOrEmpty(lokal.IdLokalu))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.alh(), StringTable.ala(), null, null, null, null);
                        if (lokal.RodzajLokalu == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMO(), StringTable.ala(), null, null, null, null);
                        // A present usable area passes whatever its value.
                        if (lokal.PowUzytkowaLokalu?.Value == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMo(), StringTable.ala(), null, null, null, null);
                        if (lokal.BudynekZWyodrebnionymLokalem?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMP(), StringTable.ala(), null, null, null, null);
                        // A missing or unresolved address link is the last check in this branch.
                        if (lokal.AdresLokalu?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMp(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_OsobaFizyczna osoba)
                    {
                        // A natural person needs a first name, the first part of the surname, a
                        // sex value and a status.
                        if (string.IsNullOrEmpty(osoba.PierwszeImie))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMQ(), StringTable.ala(), null, null, null, null);
                        if (string.IsNullOrEmpty(osoba.PierwszyCzlonNazwiska))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMq(), StringTable.ala(), null, null, null, null);
                        // Plec and Status are tested only against null.
                        if (osoba.Plec == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMR(), StringTable.ala(), null, null, null, null);
                        // aMr() is the shared text for a missing Status in the person, marriage,
                        // institution, group-subject and land-community branches.
                        if (osoba.Status == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMr(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_Malzenstwo malzenstwo)
                    {
                        // Each spouse reference is checked on its own, so a marriage with neither
                        // spouse resolved yields two records.
                        if (malzenstwo.OsobaFizyczna2?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMS(), StringTable.ala(), null, null, null, null);
                        if (malzenstwo.OsobaFizyczna3?.TargetObject == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMs(), StringTable.ala(), null, null, null, null);
                        // A marriage's status check reuses the aMr() text.
                        if (malzenstwo.Status == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMr(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_Instytucja instytucja)
                    {
                        // An institution needs a full name and a status.
                        if (string.IsNullOrEmpty(instytucja.NazwaPelna))
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMT(), StringTable.ala(), null, null, null, null);
                        if (instytucja.Status == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMr(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_PodmiotGrupowy podmiot)
                    {
                        // A group subject is checked only for its status.
                        if (podmiot.Status == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMr(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_WspolnotaGruntowa wspolnota)
                    {
                        // A land community needs a status and at least one authorised natural
                        // person.
                        if (wspolnota.Status == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMr(), StringTable.ala(), null, null, null, null);
                        // An empty OsobaFizycznaUprawniona list yields a record. The list itself
                        // must be present.
                        if (wspolnota.OsobaFizycznaUprawniona.Count < 1)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMt(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_UdzialWeWlasnosci wlasnosc)
                    {
                        // An ownership share is checked only for the kind of right it grants.
                        if (wlasnosc.RodzajPrawa == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMU(), StringTable.ala(), null, null, null, null);
                    }
                    else if (obiekt is GMLLib2.EGiB.EGB_UdzialWeWladaniu wladanie)
                    {
                        // A possession share needs its kind and both parts of its fraction. This
                        // is the last branch, so any feature of a type not listed above falls
                        // through and yields nothing.
                        if (wladanie.RodzajWladania == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMu(), StringTable.ala(), null, null, null, null);
                        // The numerator and denominator are tested separately against null. A
                        // share missing both yields two records alongside any record for a missing
                        // kind.
                        if (wladanie.LicznikUlamkaOkreslajacegoWartoscUdzialu == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMV(), StringTable.ala(), null, null, null, null);
                        if (wladanie.MianownikUlamkaOkreslajacegoWartoscUdzialu == null)
                            yield return new ExportRecord(1080, (Feature)obiekt, StringTable.aMv(), StringTable.ala(), null, null, null, null);
                    }
                }
            }
        }
    }
}
