using System;
using System.Collections.Generic;
using System.Linq;

using GMLLib2.EGiB;
using GMLLib2.GESUT;
using GMLLib2.BDOT500;
using GMLLib2.RCN;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// All the Diff methods are iterators, so nothing runs until the result is enumerated. Both
        /// arguments must be non-null by then, because every property is read from both sides.
        /// Records come out in the order of the checks, and that order is what the report lists.
        /// </summary>
        static IEnumerable<ReferenceRecord> DiffAddresses(RCN_Adres ax, RCN_Adres ay)
        {
            if (ax.Terytorium != ay.Terytorium) yield return new ReferenceRecord("Terytorium", ax.Terytorium, ay.Terytorium);
            if (ax.GmlIdDzialkaTeryt != ay.GmlIdDzialkaTeryt) yield return new ReferenceRecord("GmlIdDzialkaTeryt", ax.GmlIdDzialkaTeryt, ay.GmlIdDzialkaTeryt);
            if (ax.Lp != ay.Lp) yield return new ReferenceRecord("Lp", ax.Lp.ToString(), ay.Lp.ToString());
            if (ax.Numer != ay.Numer) yield return new ReferenceRecord("Numer", ax.Numer, ay.Numer);
            if (ax.Kod != ay.Kod) yield return new ReferenceRecord("Kod", ax.Kod, ay.Kod);

            if (ax.GmlIdPunkt != ay.GmlIdPunkt) yield return new ReferenceRecord("GmlIdPunkt", ax.GmlIdPunkt, ay.GmlIdPunkt);
        }

        static IEnumerable<ReferenceRecord> DiffDocuments(RCN_Dokument ax, RCN_Dokument ay)
        {
            if (ax.GMLid != ay.GMLid) yield return new ReferenceRecord("GMLid", ax.GMLid, ay.GMLid);
            if (ax.Przeznaczenie != ay.Przeznaczenie) yield return new ReferenceRecord("Przeznaczenie", ax.Przeznaczenie, ay.Przeznaczenie);
            if (ax.OznaczenieOdbiorcow != ay.OznaczenieOdbiorcow) yield return new ReferenceRecord("OznaczenieOdbiorcow", ax.OznaczenieOdbiorcow, ay.OznaczenieOdbiorcow);

            // Non-string fields are turned to text only when they differ, so a record always holds
            // a pair of unequal values.
            if (ax.DokumentPublikowany != ay.DokumentPublikowany) yield return new ReferenceRecord("DokumentPublikowany", ax.DokumentPublikowany.ToString(), ay.DokumentPublikowany.ToString());
            if (ax.NumerDziennika != ay.NumerDziennika) yield return new ReferenceRecord("NumerDziennika", ax.NumerDziennika, ay.NumerDziennika);
            if (ax.RokDziennika != ay.RokDziennika) yield return new ReferenceRecord("RokDziennika", ax.RokDziennika.ToString(), ay.RokDziennika.ToString());
            if (ax.Schemat != ay.Schemat) yield return new ReferenceRecord("Schemat", ax.Schemat.ToString(), ay.Schemat.ToString());
            if (ax.Tytul != ay.Tytul) yield return new ReferenceRecord("Tytul", ax.Tytul.ToString(), ay.Tytul.ToString());
        }
        static IEnumerable<ReferenceRecord> DiffLocals(RCN_Lokal ax, RCN_Lokal ay)
        {
            if (ax.GMLid != ay.GMLid) yield return new ReferenceRecord("GMLid", ax.GMLid, ay.GMLid);
            if (ax.Numer != ay.Numer) yield return new ReferenceRecord("Numer", ax.Numer, ay.Numer);
            if (ax.LiczbaIzb != ay.LiczbaIzb) yield return new ReferenceRecord("LiczbaIzb", ax.LiczbaIzb.ToString(), ay.LiczbaIzb.ToString());
            if (ax.LiczbaIzbekFunkcjonalnych != ay.LiczbaIzbekFunkcjonalnych) yield return new ReferenceRecord("LiczbaIzbekFunkcjonalnych", ax.LiczbaIzbekFunkcjonalnych.ToString(), ay.LiczbaIzbekFunkcjonalnych.ToString());
            if (ax.LiczbaPokoi != ay.LiczbaPokoi) yield return new ReferenceRecord("LiczbaPokoi", ax.LiczbaPokoi.ToString(), ay.LiczbaPokoi.ToString());
            if (ax.RokZakonczeniaBudowy != ay.RokZakonczeniaBudowy) yield return new ReferenceRecord("RokZakonczeniaBudowy", ax.RokZakonczeniaBudowy.ToString(), ay.RokZakonczeniaBudowy.ToString());
            if (ax.RokZastosowaniaUlepszenWalorowUzytkowych != ay.RokZastosowaniaUlepszenWalorowUzytkowych) yield return new ReferenceRecord("RokZastosowaniaUlepszenWalorowUzytkowych", ax.RokZastosowaniaUlepszenWalorowUzytkowych.ToString(), ay.RokZastosowaniaUlepszenWalorowUzytkowych.ToString());
            if (ax.Standard != ay.Standard) yield return new ReferenceRecord("Standard", ax.Standard, ay.Standard);
            if (ax.StanLokalu != ay.StanLokalu) yield return new ReferenceRecord("StanLokalu", ax.StanLokalu, ay.StanLokalu);
            if (ax.Usytuowanie != ay.Usytuowanie) yield return new ReferenceRecord("Usytuowanie", ax.Usytuowanie, ay.Usytuowanie);
            if (ax.ZrodloDanych != ay.ZrodloDanych) yield return new ReferenceRecord("ZrodloDanych", ax.ZrodloDanych, ay.ZrodloDanych);

            if (ax.GmlIdAdresCentralny != ay.GmlIdAdresCentralny) yield return new ReferenceRecord("GmlIdAdresCentralny", ax.GmlIdAdresCentralny, ay.GmlIdAdresCentralny);
            if (ax.GmlIdAdresKorespondencyjny != ay.GmlIdAdresKorespondencyjny) yield return new ReferenceRecord("GmlIdAdresKorespondencyjny", ax.GmlIdAdresKorespondencyjny, ay.GmlIdAdresKorespondencyjny);
            if (ax.GmlIdAdresPlacuGminyPowiatu != ay.GmlIdAdresPlacuGminyPowiatu) yield return new ReferenceRecord("GmlIdAdresPlacuGminyPowiatu", ax.GmlIdAdresPlacuGminyPowiatu, ay.GmlIdAdresPlacuGminyPowiatu);
            if (ax.GmlIdAdresWywieszeniaWykazu != ay.GmlIdAdresWywieszeniaWykazu) yield return new ReferenceRecord("GmlIdAdresWywieszeniaWykazu", ax.GmlIdAdresWywieszeniaWykazu, ay.GmlIdAdresWywieszeniaWykazu);

            // The counts are compared on their own, and then the elements are compared by position
            // up to the shorter length. Entries past the shorter list are reported only through
            // this count record. For example, 3 against 5 entries gives one count record ("3",
            // "5") plus at most 3 positional records.
            if (ax.NierYstIstPomLokales.Count() != ay.NierYstIstPomLokales.Count()) yield return new ReferenceRecord("NierYstIstPomLokales.Count()", ax.NierYstIstPomLokales.Count().ToString(), ay.NierYstIstPomLokales.Count().ToString());

            // ElementAt is called per index and per side. For a sequence that is not an indexed
            // list, each call walks from the start, so the cost grows with the square of the
            // length. Comparison is by position, so the same ids in a different order show up as
            // differences.
            for (int i = 0; i < Math.Min(ax.NierYstIstPomLokales.Count(), ay.NierYstIstPomLokales.Count()); i++)
                if (ax.NierYstIstPomLokales.ElementAt(i) != ay.NierYstIstPomLokales.ElementAt(i))
                    yield return new ReferenceRecord("NierYstIstPomLokales", ax.NierYstIstPomLokales.ElementAt(i), ay.NierYstIstPomLokales.ElementAt(i));

            if (ax.RodzajCzesci != ay.RodzajCzesci) yield return new ReferenceRecord("RodzajCzesci", ax.RodzajCzesci, ay.RodzajCzesci);
        }        
        static IEnumerable<ReferenceRecord> DiffBuildings(RCN_Budynek ax, RCN_Budynek ay)
        {
            if (ax.GMLid != ay.GMLid) yield return new ReferenceRecord("GMLid", ax.GMLid, ay.GMLid);
            if (ax.NumerBudynku != ay.NumerBudynku) yield return new ReferenceRecord("NumerBudynku", ax.NumerBudynku, ay.NumerBudynku);
            if (ax.GFKopisDoDokumentuNieNaBudynku != ay.GFKopisDoDokumentuNieNaBudynku) yield return new ReferenceRecord("GFKopisDoDokumentuNieNaBudynku", ax.GFKopisDoDokumentuNieNaBudynku, ay.GFKopisDoDokumentuNieNaBudynku);            

            if (ax.GmlIdAdresCentralny != ay.GmlIdAdresCentralny) yield return new ReferenceRecord("GmlIdAdresCentralny", ax.GmlIdAdresCentralny, ay.GmlIdAdresCentralny);
            if (ax.GmlIdAdresKorespondencyjny != ay.GmlIdAdresKorespondencyjny) yield return new ReferenceRecord("GmlIdAdresKorespondencyjny", ax.GmlIdAdresKorespondencyjny, ay.GmlIdAdresKorespondencyjny);
            if (ax.GmlIdAdresPlacuGminyPowiatu != ay.GmlIdAdresPlacuGminyPowiatu) yield return new ReferenceRecord("GmlIdAdresPlacuGminyPowiatu", ax.GmlIdAdresPlacuGminyPowiatu, ay.GmlIdAdresPlacuGminyPowiatu);
            if (ax.GmlIdAdresWywieszeniaWykazu != ay.GmlIdAdresWywieszeniaWykazu) yield return new ReferenceRecord("GmlIdAdresWywieszeniaWykazu", ax.GmlIdAdresWywieszeniaWykazu, ay.GmlIdAdresWywieszeniaWykazu);

            // The count is reported separately from the positional comparison below. Extra entries
            // on the longer side are visible only through this record.
            if (ax.NierYstIstBudynkow.Count() != ay.NierYstIstBudynkow.Count()) yield return new ReferenceRecord("NierYstIstBudynkow.Count()", ax.NierYstIstBudynkow.Count().ToString(), ay.NierYstIstBudynkow.Count().ToString());

            // Elements are compared by position up to the shorter count. Reordered but equal lists
            // are still reported as changed.
            for (int i = 0; i < Math.Min(ax.NierYstIstBudynkow.Count(), ay.NierYstIstBudynkow.Count()); i++)
                if (ax.NierYstIstBudynkow.ElementAt(i) != ay.NierYstIstBudynkow.ElementAt(i))
                    yield return new ReferenceRecord("NierYstIstBudynkow", ax.NierYstIstBudynkow.ElementAt(i), ay.NierYstIstBudynkow.ElementAt(i));

            if (ax.RodzajCzesci != ay.RodzajCzesci) yield return new ReferenceRecord("RodzajCzesci", ax.RodzajCzesci, ay.RodzajCzesci);

        }
        static IEnumerable<ReferenceRecord> DiffPlots(RCN_Dzialka ax, RCN_Dzialka ay)
        {
            if (ax.GMLid != ay.GMLid) yield return new ReferenceRecord("GMLid", ax.GMLid, ay.GMLid);
            if (ax.Numer != ay.Numer) yield return new ReferenceRecord("Numer", ax.Numer, ay.Numer);
            if (ax.Obreb != ay.Obreb) yield return new ReferenceRecord("Obreb", ax.Obreb, ay.Obreb);

            if (ax.NrSekcji != ay.NrSekcji) yield return new ReferenceRecord("NrSekcji", ax.NrSekcji, ay.NrSekcji);

            if (ax.GmlIdJrg != ay.GmlIdJrg) yield return new ReferenceRecord("GmlIdJrg", ax.GmlIdJrg, ay.GmlIdJrg);

            if (ax.GmlIdAdresCentralny != ay.GmlIdAdresCentralny) yield return new ReferenceRecord("GmlIdAdresCentralny", ax.GmlIdAdresCentralny, ay.GmlIdAdresCentralny);
            if (ax.GmlIdAdresKorespondencyjny != ay.GmlIdAdresKorespondencyjny) yield return new ReferenceRecord("GmlIdAdresKorespondencyjny", ax.GmlIdAdresKorespondencyjny, ay.GmlIdAdresKorespondencyjny);
            if (ax.GmlIdAdresPlacuGminyPowiatu != ay.GmlIdAdresPlacuGminyPowiatu) yield return new ReferenceRecord("GmlIdAdresPlacuGminyPowiatu", ax.GmlIdAdresPlacuGminyPowiatu, ay.GmlIdAdresPlacuGminyPowiatu);
            if (ax.GmlIdAdresWywieszeniaWykazu != ay.GmlIdAdresWywieszeniaWykazu) yield return new ReferenceRecord("GmlIdAdresWywieszeniaWykazu", ax.GmlIdAdresWywieszeniaWykazu, ay.GmlIdAdresWywieszeniaWykazu);

            // The count is reported separately from the positional comparison below. Extra entries
            // on the longer side are visible only through this record.
            if (ax.NierYstIstDzialek.Count() != ay.NierYstIstDzialek.Count()) yield return new ReferenceRecord("NierYstIstDzialek.Count()", ax.NierYstIstDzialek.Count().ToString(), ay.NierYstIstDzialek.Count().ToString());

            // Elements are compared by position up to the shorter count. Reordered but equal lists
            // are still reported as changed.
            for (int i = 0; i < Math.Min(ax.NierYstIstDzialek.Count(), ay.NierYstIstDzialek.Count()); i++)
                if (ax.NierYstIstDzialek.ElementAt(i) != ay.NierYstIstDzialek.ElementAt(i))
                    yield return new ReferenceRecord("NierYstIstDzialek", ax.NierYstIstDzialek.ElementAt(i), ay.NierYstIstDzialek.ElementAt(i));

            if (ax.RodzajCzesci != ay.RodzajCzesci) yield return new ReferenceRecord("RodzajCzesci", ax.RodzajCzesci, ay.RodzajCzesci);
        }
        static IEnumerable<ReferenceRecord> DiffProperties(RCN_Nieruchomosc ax, RCN_Nieruchomosc ay)
        {
            // The first two fields are compared by value, and each difference gives one record
            // with the first side's value first.
            if (ax.GmlIdNier != ay.GmlIdNier) yield return new ReferenceRecord("GmlIdNier", ax.GmlIdNier, ay.GmlIdNier);
            if (ax.OznSystemowe != ay.OznSystemowe) yield return new ReferenceRecord("OznSystemowe", ax.OznSystemowe, ay.OznSystemowe);

            if (ax.NumerKW != ay.NumerKW) yield return new ReferenceRecord("NumerKW", ax.NumerKW, ay.NumerKW);
            if (ax.Zrodlo != ay.Zrodlo) yield return new ReferenceRecord("Zrodlo", ax.Zrodlo, ay.Zrodlo);
            if (ax.IleArKW != ay.IleArKW) yield return new ReferenceRecord("IleArKW", ax.IleArKW.ToString(), ay.IleArKW.ToString());

            if (ax.GmlIdAdres != ay.GmlIdAdres) yield return new ReferenceRecord("GmlIdAdres", ax.GmlIdAdres, ay.GmlIdAdres);

            if(ax.GmlIdTransakcja != ay.GmlIdTransakcja)
            {
                // Whenever the two transaction ids differ, the GmlIdTransakcja record is always
                // emitted. When one side is null, a marker record comes before it: "Brak" when the
                // first side has none, "Nowy" when the second side has none. A pair can therefore
                // yield two records for this one field. Both null compare equal and yield nothing.
                if (ax.GmlIdTransakcja == null) yield return new ReferenceRecord("Brak", ax.GmlIdTransakcja, ay.GmlIdTransakcja);
                else if (ay.GmlIdTransakcja == null) yield return new ReferenceRecord("Nowy", ax.GmlIdTransakcja, ay.GmlIdTransakcja);
                yield return new ReferenceRecord("GmlIdTransakcja", ax.GmlIdTransakcja, ay.GmlIdTransakcja);
            }

            if (ax.GlIdTerenWypisTerenu != ay.GlIdTerenWypisTerenu) yield return new ReferenceRecord("GlIdTerenWypisTerenu", ax.GlIdTerenWypisTerenu, ay.GlIdTerenWypisTerenu);
            if (ax.GlIdTerenWypisBudynkow != ay.GlIdTerenWypisBudynkow) yield return new ReferenceRecord("GlIdTerenWypisBudynkow", ax.GlIdTerenWypisBudynkow, ay.GlIdTerenWypisBudynkow);

            if (ax.NierYstIst != ay.NierYstIst) yield return new ReferenceRecord("NierYstIst", ax.NierYstIst, ay.NierYstIst);

            if (ax.RodzajCzesci != ay.RodzajCzesci) yield return new ReferenceRecord("RodzajCzesci", ax.RodzajCzesci, ay.RodzajCzesci);

            if(ax.IloscCzesci != ay.IloscCzesci) yield return new ReferenceRecord("IloscCzesci", ax.IloscCzesci.ToString(), ay.IloscCzesci.ToString());
        }        
        static IEnumerable<ReferenceRecord> DiffTransactions(RCN_Transakcja ax, RCN_Transakcja ay)
        {
            if (ax.GmlIdTrans != ay.GmlIdTrans) yield return new ReferenceRecord("GmlIdTrans", ax.GmlIdTrans, ay.GmlIdTrans);
            if (ax.NumerRepATrans != ay.NumerRepATrans) yield return new ReferenceRecord("NumerRepATrans", ax.NumerRepATrans, ay.NumerRepATrans);
            // The date is written with ToString using the current culture, so the text of a record
            // depends on the machine's settings.
            if (ax.DataPrawa != ay.DataPrawa) yield return new ReferenceRecord("DataPrawa", ax.DataPrawa.ToString(), ay.DataPrawa.ToString());
            if (ax.SposobZaplatyCeny != ay.SposobZaplatyCeny) yield return new ReferenceRecord("SposobZaplatyCeny", ax.SposobZaplatyCeny, ay.SposobZaplatyCeny);
            if (ax.TerminZaplatyCeny != ay.TerminZaplatyCeny) yield return new ReferenceRecord("TerminZaplatyCeny", ax.TerminZaplatyCeny.ToString(), ay.TerminZaplatyCeny.ToString());
            // Amounts are written with ToString using the current culture, so the decimal
            // separator in the report follows the machine's settings.
            if (ax.CenaSumaTrans != ay.CenaSumaTrans) yield return new ReferenceRecord("CenaSumaTrans", ax.CenaSumaTrans.ToString(), ay.CenaSumaTrans.ToString());
            if (ax.ObrotSuma != ay.ObrotSuma) yield return new ReferenceRecord("ObrotSuma", ax.ObrotSuma.ToString(), ay.ObrotSuma.ToString());
            if (ax.KursSumaTrans != ay.KursSumaTrans) yield return new ReferenceRecord("KursSumaTrans", ax.KursSumaTrans.ToString(), ay.KursSumaTrans.ToString());
            if (ax.Korekta != ay.Korekta) yield return new ReferenceRecord("Korekta", ax.Korekta, ay.Korekta);

            if (ax.GmlIdDokRef != ay.GmlIdDokRef) yield return new ReferenceRecord("GmlIdDokRef", ax.GmlIdDokRef, ay.GmlIdDokRef);
        }

        static bool HasChanges(GmlFeature ax, GmlFeature ay)
        {
            // Count() enumerates the full lazy diff, so every comparison for the pair runs here. A
            // type with no branch in CompareFeatures gets an empty list and counts as unchanged.
            return CompareFeatures(ax, ay).Count() > 0;
        }

        public static IEnumerable<ReferenceRecord> CompareFeatures(GmlFeature ax, GmlFeature ay)
        {
            // Dispatch tests both sides with "is", so a pair where only one side exists still
            // reaches the right comparer. The "as" cast then passes null for the missing side. The
            // first matching branch wins, so a derived type must be listed before any base type it
            // shares a chain with, or its own comparer is never reached.
            if (ax is EGB_OperatTechniczny || ay is EGB_OperatTechniczny) return A(ax as EGB_OperatTechniczny, ay as EGB_OperatTechniczny);
            else if (ax is EGB_Dokument || ay is EGB_Dokument) return A(ax as EGB_Dokument, ay as EGB_Dokument);
            else if (ax is EGB_Zmiana || ay is EGB_Zmiana) return A(ax as EGB_Zmiana, ay as EGB_Zmiana);
            else if (ax is EGB_PunktGraniczny || ay is EGB_PunktGraniczny) return A(ax as EGB_PunktGraniczny, ay as EGB_PunktGraniczny);

            else if (ax is EGB_JednostkaEwidencyjna || ay is EGB_JednostkaEwidencyjna) return A(ax as EGB_JednostkaEwidencyjna, ay as EGB_JednostkaEwidencyjna);
            else if (ax is EGB_ObrebEwidencyjny || ay is EGB_ObrebEwidencyjny) return A(ax as EGB_ObrebEwidencyjny, ay as EGB_ObrebEwidencyjny);
            else if (ax is EGB_KonturUzytkuGruntowego || ay is EGB_KonturUzytkuGruntowego) return A(ax as EGB_KonturUzytkuGruntowego, ay as EGB_KonturUzytkuGruntowego);
            else if (ax is EGB_KonturKlasyfikacyjny || ay is EGB_KonturKlasyfikacyjny) return A(ax as EGB_KonturKlasyfikacyjny, ay as EGB_KonturKlasyfikacyjny);
            else if (ax is EGB_JednostkaRejestrowaGruntow || ay is EGB_JednostkaRejestrowaGruntow) return A(ax as EGB_JednostkaRejestrowaGruntow, ay as EGB_JednostkaRejestrowaGruntow);
            else if (ax is EGB_JednostkaRejestrowaBudynkow || ay is EGB_JednostkaRejestrowaBudynkow) return A(ax as EGB_JednostkaRejestrowaBudynkow, ay as EGB_JednostkaRejestrowaBudynkow);
            else if (ax is EGB_JednostkaRejestrowaLokali || ay is EGB_JednostkaRejestrowaLokali) return A(ax as EGB_JednostkaRejestrowaLokali, ay as EGB_JednostkaRejestrowaLokali);            
            
            else if (ax is EGB_AdresPodmiotu || ay is EGB_AdresPodmiotu) return A(ax as EGB_AdresPodmiotu, ay as EGB_AdresPodmiotu);
            else if (ax is EGB_AdresNieruchomosci || ay is EGB_AdresNieruchomosci) return A(ax as EGB_AdresNieruchomosci, ay as EGB_AdresNieruchomosci);
            
            else if (ax is EGB_DzialkaEwidencyjna || ay is EGB_DzialkaEwidencyjna) return A(ax as EGB_DzialkaEwidencyjna, ay as EGB_DzialkaEwidencyjna);
            else if (ax is EGB_Budynek || ay is EGB_Budynek) return A(ax as EGB_Budynek, ay as EGB_Budynek);
            else if (ax is EGB_BlokBudynku || ay is EGB_BlokBudynku) return A(ax as EGB_BlokBudynku, ay as EGB_BlokBudynku);
            else if (ax is EGB_ObiektTrwaleZwiazanyZBudynkiem || ay is EGB_ObiektTrwaleZwiazanyZBudynkiem) return A(ax as EGB_ObiektTrwaleZwiazanyZBudynkiem, ay as EGB_ObiektTrwaleZwiazanyZBudynkiem);
            else if (ax is EGB_PomieszczeniePrzynalezneDoLokalu || ay is EGB_PomieszczeniePrzynalezneDoLokalu) return A(ax as EGB_PomieszczeniePrzynalezneDoLokalu, ay as EGB_PomieszczeniePrzynalezneDoLokalu);
            else if (ax is EGB_LokalSamodzielny || ay is EGB_LokalSamodzielny) return A(ax as EGB_LokalSamodzielny, ay as EGB_LokalSamodzielny);

            else if (ax is EGB_OsobaFizyczna || ay is EGB_OsobaFizyczna) return A(ax as EGB_OsobaFizyczna, ay as EGB_OsobaFizyczna);
            else if (ax is EGB_Malzenstwo || ay is EGB_Malzenstwo) return A(ax as EGB_Malzenstwo, ay as EGB_Malzenstwo);
            else if (ax is EGB_Instytucja || ay is EGB_Instytucja) return A(ax as EGB_Instytucja, ay as EGB_Instytucja);
            else if (ax is EGB_PodmiotGrupowy || ay is EGB_PodmiotGrupowy) return A(ax as EGB_PodmiotGrupowy, ay as EGB_PodmiotGrupowy);
            else if (ax is EGB_WspolnotaGruntowa || ay is EGB_WspolnotaGruntowa) return A(ax as EGB_WspolnotaGruntowa, ay as EGB_WspolnotaGruntowa);
            else if (ax is EGB_UdzialWeWlasnosci || ay is EGB_UdzialWeWlasnosci) return A(ax as EGB_UdzialWeWlasnosci, ay as EGB_UdzialWeWlasnosci);
            else if (ax is EGB_UdzialWeWladaniu || ay is EGB_UdzialWeWladaniu) return A(ax as EGB_UdzialWeWladaniu, ay as EGB_UdzialWeWladaniu);

            else if (ax is GMLLib2.EGiB.PrezentacjaGraficzna || ay is GMLLib2.EGiB.PrezentacjaGraficzna) return A(ax as GMLLib2.EGiB.PrezentacjaGraficzna, ay as GMLLib2.EGiB.PrezentacjaGraficzna);


            // This starts a new "if" chain, but every branch above returns, so it acts as a
            // continuation of the chain above. Order still matters the same way.
            if (ax is GES_Rzedna || ay is GES_Rzedna) return A(ax as GES_Rzedna, ay as GES_Rzedna);

            else if (ax is GES_PrzewodWodociagowy || ay is GES_PrzewodWodociagowy) return A(ax as GES_PrzewodWodociagowy, ay as GES_PrzewodWodociagowy);
            else if (ax is GES_PrzewodKanalizacyjny || ay is GES_PrzewodKanalizacyjny) return A(ax as GES_PrzewodKanalizacyjny, ay as GES_PrzewodKanalizacyjny);
            else if (ax is GES_PrzewodElektroenergetyczny || ay is GES_PrzewodElektroenergetyczny) return A(ax as GES_PrzewodElektroenergetyczny, ay as GES_PrzewodElektroenergetyczny);
            else if (ax is GES_PrzewodGazowy || ay is GES_PrzewodGazowy) return A(ax as GES_PrzewodGazowy, ay as GES_PrzewodGazowy);
            else if (ax is GES_PrzewodCieplowniczy || ay is GES_PrzewodCieplowniczy) return A(ax as GES_PrzewodCieplowniczy, ay as GES_PrzewodCieplowniczy);
            else if (ax is GES_PrzewodTelekomunikacyjny || ay is GES_PrzewodTelekomunikacyjny) return A(ax as GES_PrzewodTelekomunikacyjny, ay as GES_PrzewodTelekomunikacyjny);
            else if (ax is GES_PrzewodSpecjalny || ay is GES_PrzewodSpecjalny) return A(ax as GES_PrzewodSpecjalny, ay as GES_PrzewodSpecjalny);
            else if (ax is GES_PrzewodNiezidentyfikowany || ay is GES_PrzewodNiezidentyfikowany) return A(ax as GES_PrzewodNiezidentyfikowany, ay as GES_PrzewodNiezidentyfikowany);

            else if (ax is GES_UrzadzeniaTowarzyszczaceLiniowe || ay is GES_UrzadzeniaTowarzyszczaceLiniowe) return A(ax as GES_UrzadzeniaTowarzyszczaceLiniowe, ay as GES_UrzadzeniaTowarzyszczaceLiniowe);
            else if (ax is GES_InneUrzadzeniaTowarzyszace || ay is GES_InneUrzadzeniaTowarzyszace) return A(ax as GES_InneUrzadzeniaTowarzyszace, ay as GES_InneUrzadzeniaTowarzyszace);

            else if (ax is GES_UrzadzeniaSiecWodociagowa || ay is GES_UrzadzeniaSiecWodociagowa) return A(ax as GES_UrzadzeniaSiecWodociagowa, ay as GES_UrzadzeniaSiecWodociagowa);
            else if (ax is GES_UrzadzeniaSiecKanalizacyjna || ay is GES_UrzadzeniaSiecKanalizacyjna) return A(ax as GES_UrzadzeniaSiecKanalizacyjna, ay as GES_UrzadzeniaSiecKanalizacyjna);
            else if (ax is GES_UrzadzeniaSiecElektroenergetyczna || ay is GES_UrzadzeniaSiecElektroenergetyczna) return A(ax as GES_UrzadzeniaSiecElektroenergetyczna, ay as GES_UrzadzeniaSiecElektroenergetyczna);
            else if (ax is GES_UrzadzeniaSiecCieplownicza || ay is GES_UrzadzeniaSiecCieplownicza) return A(ax as GES_UrzadzeniaSiecCieplownicza, ay as GES_UrzadzeniaSiecCieplownicza);
            else if (ax is GES_UrzadzeniaSiecGazowa || ay is GES_UrzadzeniaSiecGazowa) return A(ax as GES_UrzadzeniaSiecGazowa, ay as GES_UrzadzeniaSiecGazowa);
            else if (ax is GES_UrzadzeniaSiecTelekomunikacyjna || ay is GES_UrzadzeniaSiecTelekomunikacyjna) return A(ax as GES_UrzadzeniaSiecTelekomunikacyjna, ay as GES_UrzadzeniaSiecTelekomunikacyjna);
            else if (ax is GES_UrzadzeniaTechniczneSieciSpecjalnej || ay is GES_UrzadzeniaTechniczneSieciSpecjalnej) return A(ax as GES_UrzadzeniaTechniczneSieciSpecjalnej, ay as GES_UrzadzeniaTechniczneSieciSpecjalnej);
            else if (ax is GES_UrzadzenieNiezidentyfikowane || ay is GES_UrzadzenieNiezidentyfikowane) return A(ax as GES_UrzadzenieNiezidentyfikowane, ay as GES_UrzadzenieNiezidentyfikowane);

            else if (ax is GMLLib2.GESUT.PrezentacjaGraficzna || ay is GMLLib2.GESUT.PrezentacjaGraficzna) return A(ax as GMLLib2.GESUT.PrezentacjaGraficzna, ay as GMLLib2.GESUT.PrezentacjaGraficzna);

            

            else if (ax is OT_BudynekNiewykazanyWEGIB || ay is OT_BudynekNiewykazanyWEGIB) return A(ax as OT_BudynekNiewykazanyWEGIB, ay as OT_BudynekNiewykazanyWEGIB);
            else if (ax is OT_BlokBudynku || ay is OT_BlokBudynku) return A(ax as OT_BlokBudynku, ay as OT_BlokBudynku);
            else if (ax is OT_ObiektTrwaleZwiazanyZBudynkami || ay is OT_ObiektTrwaleZwiazanyZBudynkami) return A(ax as OT_ObiektTrwaleZwiazanyZBudynkami, ay as OT_ObiektTrwaleZwiazanyZBudynkami);
            else if (ax is OT_Budowle || ay is OT_Budowle) return A(ax as OT_Budowle, ay as OT_Budowle);
            else if (ax is OT_Ogrodzenia || ay is OT_Ogrodzenia) return A(ax as OT_Ogrodzenia, ay as OT_Ogrodzenia);
            else if (ax is OT_Komunikacja || ay is OT_Komunikacja) return A(ax as OT_Komunikacja, ay as OT_Komunikacja);
            else if (ax is OT_SportIRekreacja || ay is OT_SportIRekreacja) return A(ax as OT_SportIRekreacja, ay as OT_SportIRekreacja);
            else if (ax is OT_Skarpa || ay is OT_Skarpa) return A(ax as OT_Skarpa, ay as OT_Skarpa);
            else if (ax is OT_Rzedna || ay is OT_Rzedna) return A(ax as OT_Rzedna, ay as OT_Rzedna);
            else if (ax is OT_ZagospodarowanieTerenu || ay is OT_ZagospodarowanieTerenu) return A(ax as OT_ZagospodarowanieTerenu, ay as OT_ZagospodarowanieTerenu);
            else if (ax is OT_Wody || ay is OT_Wody) return A(ax as OT_Wody, ay as OT_Wody);

            else if (ax is GMLLib2.BDOT500.PrezentacjaGraficzna || ay is GMLLib2.BDOT500.PrezentacjaGraficzna) return A(ax as GMLLib2.BDOT500.PrezentacjaGraficzna, ay as GMLLib2.BDOT500.PrezentacjaGraficzna);


            else if (ax is RCN_Transakcja || ay is RCN_Transakcja) return DiffTransactions(ax as RCN_Transakcja, ay as RCN_Transakcja);
            else if (ax is RCN_Nieruchomosc || ay is RCN_Nieruchomosc) return DiffProperties(ax as RCN_Nieruchomosc, ay as RCN_Nieruchomosc);
            else if (ax is RCN_Dzialka || ay is RCN_Dzialka) return DiffPlots(ax as RCN_Dzialka, ay as RCN_Dzialka);
            else if (ax is RCN_Budynek || ay is RCN_Budynek) return DiffBuildings(ax as RCN_Budynek, ay as RCN_Budynek);
            else if (ax is RCN_Lokal || ay is RCN_Lokal) return DiffLocals(ax as RCN_Lokal, ay as RCN_Lokal);
            else if (ax is RCN_Adres || ay is RCN_Adres) return DiffAddresses(ax as RCN_Adres, ay as RCN_Adres);
            else if (ax is RCN_Dokument || ay is RCN_Dokument) return DiffDocuments(ax as RCN_Dokument, ay as RCN_Dokument);
            
            else return new List<ReferenceRecord>();
        }

        #region Kreator nowych obiektow
        /// <summary>
        /// Pairs come from the collection's own matching of ax against ay. A pair with a null key
        /// is skipped. Only parcels produce a member, and every member is stamped with az.
        /// </summary>
        static IEnumerable<GMLLib2.GML.FeatureMember> EnumerateNewMembers(FeatureCollection ax, IEnumerable<IVersionedFeature> ay, DateTime az)
        {
            var dictAB = ax.A(ay);

            foreach (var kvp in dictAB)
            {
                GmlFeature NA = kvp.Key;
                GmlFeature NB = kvp.Value;

                GmlFeature feature = null;

                if (NA != null)
                {
                    // Only EGB_DzialkaEwidencyjna keys are turned into members. Any other type
                    // stays null and is dropped below.
                    if (NA is EGB_DzialkaEwidencyjna)
                        feature = FeatureCollection.A(NA, NB);


                    // A null result, whether from an unlisted type or from the pairing call, adds
                    // nothing to the output.
                    if (feature != null)
                        yield return new GMLLib2.GML.FeatureMember() { Obiekt = feature, DataCzasWydrukuDanych = az };
                }
            }
        }

        /// <summary>
        /// Same pairing as the other passes. The type tests below decide which cadastral keys can
        /// appear, and any type not listed yields nothing.
        /// </summary>
        static IEnumerable<GMLLib2.GML.FeatureMember> EnumerateRemovedMembers(FeatureCollection ax, IEnumerable<IVersionedFeature> ay, DateTime az)
        {
            var dictAB = ax.A(ay);

            foreach (var kvp in dictAB)
            {
                GmlFeature NA = kvp.Key;
                GmlFeature NB = kvp.Value;

                GmlFeature feature = null;

                if (NA != null)
                {
                    // All branches make the same call. The tests only act as a filter on which key
                    // types are accepted, so adding a type means adding a test here.
                    if (NA is EGB_OperatTechniczny)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is EGB_Dokument)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is EGB_JednostkaEwidencyjna)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is EGB_ObrebEwidencyjny)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is EGB_PunktGraniczny)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is EGB_Zmiana)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is EGB_JednostkaRejestrowaGruntow)
                        feature = FeatureCollection.A(NA, NB);

                    else if (NA is EGB_KonturKlasyfikacyjny)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is EGB_KonturUzytkuGruntowego)
                        feature = FeatureCollection.A(NA, NB);

                    else if (NA is EGB_AdresPodmiotu)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is EGB_PodmiotGrupowy)
                        feature = FeatureCollection.A(NA, NB);

                    else if (NA is EGB_BlokBudynku || NA is EGB_Budynek || NA is EGB_ObiektTrwaleZwiazanyZBudynkiem)
                        feature = FeatureCollection.A(NA, NB);

                    else if (NA is EGB_JednostkaRejestrowaLokali)
                        feature = FeatureCollection.A(NA, NB);

                    else if (NA is EGB_LokalSamodzielny || NA is EGB_PomieszczeniePrzynalezneDoLokalu)
                        feature = FeatureCollection.A(NA, NB);

                    else if (NA is EGB_Malzenstwo || NA is EGB_WspolnotaGruntowa)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is EGB_OsobaFizyczna || NA is EGB_Instytucja)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is EGB_UdzialWeWlasnosci || NA is EGB_UdzialWeWladaniu)
                        feature = FeatureCollection.A(NA, NB);

                    else if (NA is GMLLib2.EGiB.PrezentacjaGraficzna)
                        feature = FeatureCollection.A(NA, NB);


                    // Unaccepted types and null results from the pairing call are skipped here.
                    if (feature != null)
                        yield return new GMLLib2.GML.FeatureMember() { Obiekt = feature, DataCzasWydrukuDanych = az };
                }
            }
        }

        /// <summary>
        /// The set of accepted BDOT500 types here must match the filter in BuildChangeSet. A type
        /// present in only one of the two places never produces a member.
        /// </summary>
        static IEnumerable<GMLLib2.GML.FeatureMember> EnumerateChangedMembers(FeatureCollection ax, IEnumerable<IVersionedFeature> ay, DateTime az)
        {
            var dictAB = ax.A(ay);

            foreach (var kvp in dictAB)
            {
                GmlFeature NA = kvp.Key;
                GmlFeature NB = kvp.Value;

                GmlFeature feature = null;

                if (NA != null)
                {
                    // The fully qualified names keep the BDOT500 types apart from the same-named
                    // PrezentacjaGraficzna in other namespaces.
                    if (NA is GMLLib2.BDOT500.OT_Budowle)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is GMLLib2.BDOT500.OT_BudynekNiewykazanyWEGIB)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is GMLLib2.BDOT500.OT_Komunikacja)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is GMLLib2.BDOT500.OT_ObiektTrwaleZwiazanyZBudynkami)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is GMLLib2.BDOT500.OT_Ogrodzenia)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is GMLLib2.BDOT500.OT_SportIRekreacja)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is GMLLib2.BDOT500.OT_Wody)
                        feature = FeatureCollection.A(NA, NB);
                    else if (NA is GMLLib2.BDOT500.PrezentacjaGraficzna)
                        feature = FeatureCollection.A(NA, NB);

                    // Only non-null results are stamped and yielded, so each yielded member holds
                    // a real feature.
                    if (feature != null)
                        yield return new GMLLib2.GML.FeatureMember() { Obiekt = feature, DataCzasWydrukuDanych = az };
                }
            }
        }

        /// <summary>
        /// Builds a new collection from three passes over the two inputs. Neither input is modified
        /// here beyond what the pairing calls do.
        /// </summary>
        static FeatureCollection BuildChangeSet(FeatureCollection ax, FeatureCollection ay, DateTime? az = null)
        {
            // Local time, taken once, so a single build never mixes timestamps. A caller can pass
            // a fixed time to get repeatable output.
            if (az == null) az = DateTime.Now;
            FeatureCollection nn = new FeatureCollection();

            // New members come from the second collection, limited to features whose Obiekty hold
            // at least one RCN_Transakcja. They are paired against the first collection. All three
            // passes use the same timestamp, so every member of one report carries one identical
            // time.
            nn.A(EnumerateNewMembers(ax, ((Dictionary<string, GmlFeature>)ay).Values.OfType<IVersionedFeature>().Where(x => x.Obiekty.Where(y => y is RCN_Transakcja).Count() > 0), az.Value));
            // Here the roles are swapped: the second collection is the one paired against, and the
            // candidates come from the first collection, limited to the BDOT500 types that
            // EnumerateChangedMembers acts on. The cast needs the collection to be a
            // Dictionary<string, GmlFeature> at run time, or it throws InvalidCastException.
            nn.A(EnumerateChangedMembers(ay, ((Dictionary<string, GmlFeature>)ax).Values.OfType<IVersionedFeature>().Where(x => (x is OT_Budowle) || (x is OT_BudynekNiewykazanyWEGIB) || (x is OT_Komunikacja) || (x is OT_ObiektTrwaleZwiazanyZBudynkami) || (x is OT_Ogrodzenia) || (x is OT_SportIRekreacja) || (x is OT_Wody) || (x is GMLLib2.BDOT500.PrezentacjaGraficzna)), az.Value));
            // Candidates come from the second collection, filtered to cadastral types. Only those
            // in this filter that also have a branch in EnumerateRemovedMembers can produce a
            // member. The order of the three passes sets the order of members in the result.
            nn.A(EnumerateRemovedMembers(ax, ((Dictionary<string, GmlFeature>)ay).Values.OfType<IVersionedFeature>().Where(x => (x is EGB_OperatTechniczny) || (x is EGB_Dokument) || (x is EGB_JednostkaEwidencyjna) || (x is EGB_ObrebEwidencyjny) || (x is EGB_ObrebEwidencyjny) || (x is EGB_ObrebEwidencyjny) || (x is GMLLib2.EGiB.PrezentacjaGraficzna)), az.Value));
            
            return nn;
        }
        #endregion

        /// <summary>
        /// The report is always stamped with the current local time, because no time is passed on.
        /// Two calls on the same inputs therefore differ in their timestamps.
        /// </summary>
        public static void SaveChangeReport(FeatureCollection ax, FeatureCollection ay, string az)
        {
            // The change set is fully described by the order of the two arguments. Swapping them
            // swaps which side counts as new, changed or removed.
            FeatureCollection bx = BuildChangeSet(ax, ay);
            ChangeReport hx = new ChangeReport(bx);

            hx.b(az);
        }

    }
}
