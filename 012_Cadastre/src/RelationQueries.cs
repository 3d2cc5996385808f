/*
 * Compares two feature members by dispatching on their runtime type to a per-type comparer that
 * yields ReferenceRecord entries, and builds a change set from two feature collections that is
 * then written out as GML. CompareFeatures is the single dispatch point for comparison, and
 * HasChanges reduces its result to a yes or no. BuildChangeSet runs three passes over members
 * paired through PairWith, each pass limited to one group of types, and collects what
 * ChangedFeature returns into a fresh collection. SaveChangeReport chains BuildChangeSet with the
 * collection writer, Manager, so a caller passes two collections and an output string and needs no
 * other step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GMLLib2.EGiB;
using GMLLib2.GESUT;
using GMLLib2.BDOT500;
using GMLLib2.RCN;
using GMLLib2.GML;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// True when CompareFeatures yields at least one record for the pair. Two nulls, or a pair
        /// whose types no branch knows, give an empty list and therefore false.
        /// </summary>
        static bool HasChanges(FeatureMember ax, FeatureMember ay)
        {
            // Count() walks the whole sequence before comparing with zero, so the chosen per-type
            // comparer runs to its end even when its first record already settles the answer.
            return CompareFeatures(ax, ay).Count() > 0;
        }

        /// <summary>
        /// Picks the comparer from whichever argument matches a type first, testing ax and ay
        /// together at each step. A feature that exists only on one side (the other argument null)
        /// still reaches the right comparer, with null on the missing side, because 'is' is false
        /// for null and 'as' yields null. Branch order decides mixed pairs: with ax an EGB_Budynek
        /// and ay an EGB_Dokument, the EGB_Dokument test comes earlier, so CompareDocuments
        /// receives null for ax. A pair that no branch matches gets an empty list rather than null.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareFeatures(FeatureMember ax, FeatureMember ay)
        {
            // EGiB types are tested first. If a type here derived from another listed type,
            // whichever test stands earlier would win, so the position in the chain matters when a
            // type is added.
            if (ax is EGB_OperatTechniczny || ay is EGB_OperatTechniczny) return DiffOperats(ax as EGB_OperatTechniczny, ay as EGB_OperatTechniczny);
            else if (ax is EGB_Dokument || ay is EGB_Dokument) return CompareDocuments(ax as EGB_Dokument, ay as EGB_Dokument);
            else if (ax is EGB_Zmiana || ay is EGB_Zmiana) return CompareChanges(ax as EGB_Zmiana, ay as EGB_Zmiana);
            else if (ax is EGB_PunktGraniczny || ay is EGB_PunktGraniczny) return CompareBoundaryPoints(ax as EGB_PunktGraniczny, ay as EGB_PunktGraniczny);

            else if (ax is EGB_JednostkaEwidencyjna || ay is EGB_JednostkaEwidencyjna) return CompareUnits(ax as EGB_JednostkaEwidencyjna, ay as EGB_JednostkaEwidencyjna);
            else if (ax is EGB_ObrebEwidencyjny || ay is EGB_ObrebEwidencyjny) return DiffDistricts(ax as EGB_ObrebEwidencyjny, ay as EGB_ObrebEwidencyjny);
            else if (ax is EGB_KonturUzytkuGruntowego || ay is EGB_KonturUzytkuGruntowego) return DiffLandUseContours(ax as EGB_KonturUzytkuGruntowego, ay as EGB_KonturUzytkuGruntowego);
            else if (ax is EGB_KonturKlasyfikacyjny || ay is EGB_KonturKlasyfikacyjny) return DiffClassificationContours(ax as EGB_KonturKlasyfikacyjny, ay as EGB_KonturKlasyfikacyjny);
            else if (ax is EGB_JednostkaRejestrowaGruntow || ay is EGB_JednostkaRejestrowaGruntow) return DiffLandUnits(ax as EGB_JednostkaRejestrowaGruntow, ay as EGB_JednostkaRejestrowaGruntow);
            else if (ax is EGB_JednostkaRejestrowaBudynkow || ay is EGB_JednostkaRejestrowaBudynkow) return DiffBuildingUnits(ax as EGB_JednostkaRejestrowaBudynkow, ay as EGB_JednostkaRejestrowaBudynkow);
            else if (ax is EGB_JednostkaRejestrowaLokali || ay is EGB_JednostkaRejestrowaLokali) return DiffLocalUnits(ax as EGB_JednostkaRejestrowaLokali, ay as EGB_JednostkaRejestrowaLokali);            
            
            else if (ax is EGB_AdresPodmiotu || ay is EGB_AdresPodmiotu) return DiffEgbObjects(ax as EGB_AdresPodmiotu, ay as EGB_AdresPodmiotu);
            else if (ax is EGB_AdresNieruchomosci || ay is EGB_AdresNieruchomosci) return DiffEgbObjects(ax as EGB_AdresNieruchomosci, ay as EGB_AdresNieruchomosci);
            
            else if (ax is EGB_DzialkaEwidencyjna || ay is EGB_DzialkaEwidencyjna) return CompareParcels(ax as EGB_DzialkaEwidencyjna, ay as EGB_DzialkaEwidencyjna);
            else if (ax is EGB_Budynek || ay is EGB_Budynek) return CompareBuildings(ax as EGB_Budynek, ay as EGB_Budynek);
            else if (ax is EGB_BlokBudynku || ay is EGB_BlokBudynku) return DiffBuildingBlocks(ax as EGB_BlokBudynku, ay as EGB_BlokBudynku);
            else if (ax is EGB_ObiektTrwaleZwiazanyZBudynkiem || ay is EGB_ObiektTrwaleZwiazanyZBudynkiem) return DiffBuildingAttachments(ax as EGB_ObiektTrwaleZwiazanyZBudynkiem, ay as EGB_ObiektTrwaleZwiazanyZBudynkiem);
            else if (ax is EGB_PomieszczeniePrzynalezneDoLokalu || ay is EGB_PomieszczeniePrzynalezneDoLokalu) return DiffRooms(ax as EGB_PomieszczeniePrzynalezneDoLokalu, ay as EGB_PomieszczeniePrzynalezneDoLokalu);
            else if (ax is EGB_LokalSamodzielny || ay is EGB_LokalSamodzielny) return DiffStandaloneUnits(ax as EGB_LokalSamodzielny, ay as EGB_LokalSamodzielny);

            else if (ax is EGB_OsobaFizyczna || ay is EGB_OsobaFizyczna) return DiffPersons(ax as EGB_OsobaFizyczna, ay as EGB_OsobaFizyczna);
            else if (ax is EGB_Malzenstwo || ay is EGB_Malzenstwo) return DiffMarriages(ax as EGB_Malzenstwo, ay as EGB_Malzenstwo);
            else if (ax is EGB_Instytucja || ay is EGB_Instytucja) return DiffInstitutions(ax as EGB_Instytucja, ay as EGB_Instytucja);
            else if (ax is EGB_PodmiotGrupowy || ay is EGB_PodmiotGrupowy) return CompareGroupSubjects(ax as EGB_PodmiotGrupowy, ay as EGB_PodmiotGrupowy);
            else if (ax is EGB_WspolnotaGruntowa || ay is EGB_WspolnotaGruntowa) return CompareLandCommunities(ax as EGB_WspolnotaGruntowa, ay as EGB_WspolnotaGruntowa);
            else if (ax is EGB_UdzialWeWlasnosci || ay is EGB_UdzialWeWlasnosci) return CompareFeatures(ax as EGB_UdzialWeWlasnosci, ay as EGB_UdzialWeWlasnosci);
            else if (ax is EGB_UdzialWeWladaniu || ay is EGB_UdzialWeWladaniu) return DiffOwnershipShares(ax as EGB_UdzialWeWladaniu, ay as EGB_UdzialWeWladaniu);

            else if (ax is GMLLib2.EGiB.PrezentacjaGraficzna || ay is GMLLib2.EGiB.PrezentacjaGraficzna) return DiffPresentations(ax as GMLLib2.EGiB.PrezentacjaGraficzna, ay as GMLLib2.EGiB.PrezentacjaGraficzna);


            // Control reaches this chain only when none of the EGiB tests above matched, since
            // each of them returns. GESUT, then BDOT500, then RCN types follow, and the same
            // first-match rule holds across all of them.
            if (ax is GES_Rzedna || ay is GES_Rzedna) return DiffNetworkElevations(ax as GES_Rzedna, ay as GES_Rzedna);

            else if (ax is GES_PrzewodWodociagowy || ay is GES_PrzewodWodociagowy) return DiffWaterPipes(ax as GES_PrzewodWodociagowy, ay as GES_PrzewodWodociagowy);
            else if (ax is GES_PrzewodKanalizacyjny || ay is GES_PrzewodKanalizacyjny) return DiffSewerPipes(ax as GES_PrzewodKanalizacyjny, ay as GES_PrzewodKanalizacyjny);
            else if (ax is GES_PrzewodElektroenergetyczny || ay is GES_PrzewodElektroenergetyczny) return DiffElectricPipes(ax as GES_PrzewodElektroenergetyczny, ay as GES_PrzewodElektroenergetyczny);
            else if (ax is GES_PrzewodGazowy || ay is GES_PrzewodGazowy) return DiffGasPipes(ax as GES_PrzewodGazowy, ay as GES_PrzewodGazowy);
            else if (ax is GES_PrzewodCieplowniczy || ay is GES_PrzewodCieplowniczy) return HeatingPipeEntries(ax as GES_PrzewodCieplowniczy, ay as GES_PrzewodCieplowniczy);
            else if (ax is GES_PrzewodTelekomunikacyjny || ay is GES_PrzewodTelekomunikacyjny) return TelecomPipeEntries(ax as GES_PrzewodTelekomunikacyjny, ay as GES_PrzewodTelekomunikacyjny);
            else if (ax is GES_PrzewodSpecjalny || ay is GES_PrzewodSpecjalny) return SpecialPipeEntries(ax as GES_PrzewodSpecjalny, ay as GES_PrzewodSpecjalny);
            else if (ax is GES_PrzewodNiezidentyfikowany || ay is GES_PrzewodNiezidentyfikowany) return UnidentifiedPipeEntries(ax as GES_PrzewodNiezidentyfikowany, ay as GES_PrzewodNiezidentyfikowany);

            else if (ax is GES_UrzadzeniaTowarzyszczaceLiniowe || ay is GES_UrzadzeniaTowarzyszczaceLiniowe) return DiffLinearDevices(ax as GES_UrzadzeniaTowarzyszczaceLiniowe, ay as GES_UrzadzeniaTowarzyszczaceLiniowe);
            else if (ax is GES_InneUrzadzeniaTowarzyszace || ay is GES_InneUrzadzeniaTowarzyszace) return DiffOtherDevices(ax as GES_InneUrzadzeniaTowarzyszace, ay as GES_InneUrzadzeniaTowarzyszace);

            else if (ax is GES_UrzadzeniaSiecWodociagowa || ay is GES_UrzadzeniaSiecWodociagowa) return DiffWaterDevices(ax as GES_UrzadzeniaSiecWodociagowa, ay as GES_UrzadzeniaSiecWodociagowa);
            else if (ax is GES_UrzadzeniaSiecKanalizacyjna || ay is GES_UrzadzeniaSiecKanalizacyjna) return DiffSewerDevices(ax as GES_UrzadzeniaSiecKanalizacyjna, ay as GES_UrzadzeniaSiecKanalizacyjna);
            else if (ax is GES_UrzadzeniaSiecElektroenergetyczna || ay is GES_UrzadzeniaSiecElektroenergetyczna) return DiffElectricDevices(ax as GES_UrzadzeniaSiecElektroenergetyczna, ay as GES_UrzadzeniaSiecElektroenergetyczna);
            else if (ax is GES_UrzadzeniaSiecCieplownicza || ay is GES_UrzadzeniaSiecCieplownicza) return DiffHeatDevices(ax as GES_UrzadzeniaSiecCieplownicza, ay as GES_UrzadzeniaSiecCieplownicza);
            else if (ax is GES_UrzadzeniaSiecGazowa || ay is GES_UrzadzeniaSiecGazowa) return DiffGasDevices(ax as GES_UrzadzeniaSiecGazowa, ay as GES_UrzadzeniaSiecGazowa);
            else if (ax is GES_UrzadzeniaSiecTelekomunikacyjna || ay is GES_UrzadzeniaSiecTelekomunikacyjna) return CompareFeatures(ax as GES_UrzadzeniaSiecTelekomunikacyjna, ay as GES_UrzadzeniaSiecTelekomunikacyjna);
            else if (ax is GES_UrzadzeniaTechniczneSieciSpecjalnej || ay is GES_UrzadzeniaTechniczneSieciSpecjalnej) return CompareFeatures(ax as GES_UrzadzeniaTechniczneSieciSpecjalnej, ay as GES_UrzadzeniaTechniczneSieciSpecjalnej);
            else if (ax is GES_UrzadzenieNiezidentyfikowane || ay is GES_UrzadzenieNiezidentyfikowane) return CompareFeatures(ax as GES_UrzadzenieNiezidentyfikowane, ay as GES_UrzadzenieNiezidentyfikowane);

            else if (ax is GMLLib2.GESUT.PrezentacjaGraficzna || ay is GMLLib2.GESUT.PrezentacjaGraficzna) return CompareFeatures(ax as GMLLib2.GESUT.PrezentacjaGraficzna, ay as GMLLib2.GESUT.PrezentacjaGraficzna);

            

            else if (ax is OT_BudynekNiewykazanyWEGIB || ay is OT_BudynekNiewykazanyWEGIB) return CompareUnlistedBuildings(ax as OT_BudynekNiewykazanyWEGIB, ay as OT_BudynekNiewykazanyWEGIB);
            else if (ax is OT_BlokBudynku || ay is OT_BlokBudynku) return DiffBuildingObjects(ax as OT_BlokBudynku, ay as OT_BlokBudynku);
            else if (ax is OT_ObiektTrwaleZwiazanyZBudynkami || ay is OT_ObiektTrwaleZwiazanyZBudynkami) return DiffBuildingObjects(ax as OT_ObiektTrwaleZwiazanyZBudynkami, ay as OT_ObiektTrwaleZwiazanyZBudynkami);
            else if (ax is OT_Budowle || ay is OT_Budowle) return DiffBuildingObjects(ax as OT_Budowle, ay as OT_Budowle);
            else if (ax is OT_Ogrodzenia || ay is OT_Ogrodzenia) return CompareFences(ax as OT_Ogrodzenia, ay as OT_Ogrodzenia);
            else if (ax is OT_Komunikacja || ay is OT_Komunikacja) return CompareCommunication(ax as OT_Komunikacja, ay as OT_Komunikacja);
            else if (ax is OT_SportIRekreacja || ay is OT_SportIRekreacja) return CompareSportAndRecreation(ax as OT_SportIRekreacja, ay as OT_SportIRekreacja);
            else if (ax is OT_Skarpa || ay is OT_Skarpa) return DiffSlopes(ax as OT_Skarpa, ay as OT_Skarpa);
            else if (ax is OT_Rzedna || ay is OT_Rzedna) return DiffElevations(ax as OT_Rzedna, ay as OT_Rzedna);
            else if (ax is OT_ZagospodarowanieTerenu || ay is OT_ZagospodarowanieTerenu) return DiffLandUse(ax as OT_ZagospodarowanieTerenu, ay as OT_ZagospodarowanieTerenu);
            else if (ax is OT_Wody || ay is OT_Wody) return DiffWaters(ax as OT_Wody, ay as OT_Wody);

            else if (ax is GMLLib2.BDOT500.PrezentacjaGraficzna || ay is GMLLib2.BDOT500.PrezentacjaGraficzna) return DiffPresentations(ax as GMLLib2.BDOT500.PrezentacjaGraficzna, ay as GMLLib2.BDOT500.PrezentacjaGraficzna);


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
        /// is skipped. Only parcels produce a member. The model's features hold no print time, so az
        /// is not kept.
        /// </summary>
        static IEnumerable<GMLLib2.GML.FeatureMember> EnumerateNewMembers(FeatureCollection ax, IEnumerable<Temporal.ITemporalVersion> ay, DateTime az)
        {
            // This is an iterator method, so PairWith is only called once the caller starts
            // enumerating the result. Enumerating the result a second time runs the pairing again.
            var dictAB = ax.PairWith(ay);

            // Each pair is handled on its own and contributes at most one member.
            foreach (var kvp in dictAB)
            {
                FeatureMember NA = kvp.Key;
                FeatureMember NB = kvp.Value;

                // Reset for every pair, so a result from an earlier pair can never be yielded
                // again for a later one.
                FeatureMember feature = null;

                if (NA != null)
                {
                    if (NA is EGB_DzialkaEwidencyjna)
                        feature = ChangedFeature(NA, NB);


                    // A null from ChangedFeature, or a key of any other type, leaves feature null,
                    // and nothing is yielded for that pair.
                    if (feature != null)
                        yield return feature;
                }
            }
        }

        /// <summary>
        /// Filters pairs to EGiB types. Every branch below makes the same ChangedFeature(NA, NB)
        /// call, so the chain acts only as a type test. A key whose type is absent from it, such as
        /// EGB_DzialkaEwidencyjna or EGB_JednostkaRejestrowaBudynkow, yields nothing. az is not
        /// read, pairs with a null key are skipped, and the body runs lazily, as in
        /// EnumerateNewMembers.
        /// </summary>
        static IEnumerable<GMLLib2.GML.FeatureMember> EnumerateRemovedMembers(FeatureCollection ax, IEnumerable<Temporal.ITemporalVersion> ay, DateTime az)
        {
            var dictAB = ax.PairWith(ay);

            foreach (var kvp in dictAB)
            {
                FeatureMember NA = kvp.Key;
                FeatureMember NB = kvp.Value;

                FeatureMember feature = null;

                // The key decides everything here; the paired value NB is only forwarded to
                // ChangedFeature.
                if (NA != null)
                {
                    if (NA is EGB_OperatTechniczny)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is EGB_Dokument)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is EGB_JednostkaEwidencyjna)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is EGB_ObrebEwidencyjny)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is EGB_PunktGraniczny)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is EGB_Zmiana)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is EGB_JednostkaRejestrowaGruntow)
                        feature = ChangedFeature(NA, NB);

                    else if (NA is EGB_KonturKlasyfikacyjny)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is EGB_KonturUzytkuGruntowego)
                        feature = ChangedFeature(NA, NB);

                    else if (NA is EGB_AdresPodmiotu)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is EGB_PodmiotGrupowy)
                        feature = ChangedFeature(NA, NB);

                    else if (NA is EGB_BlokBudynku || NA is EGB_Budynek || NA is EGB_ObiektTrwaleZwiazanyZBudynkiem)
                        feature = ChangedFeature(NA, NB);

                    else if (NA is EGB_JednostkaRejestrowaLokali)
                        feature = ChangedFeature(NA, NB);

                    else if (NA is EGB_LokalSamodzielny || NA is EGB_PomieszczeniePrzynalezneDoLokalu)
                        feature = ChangedFeature(NA, NB);

                    else if (NA is EGB_Malzenstwo || NA is EGB_WspolnotaGruntowa)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is EGB_OsobaFizyczna || NA is EGB_Instytucja)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is EGB_UdzialWeWlasnosci || NA is EGB_UdzialWeWladaniu)
                        feature = ChangedFeature(NA, NB);

                    else if (NA is GMLLib2.EGiB.PrezentacjaGraficzna)
                        feature = ChangedFeature(NA, NB);


                    // Same rule as the other enumerators: only a non-null result from
                    // ChangedFeature leaves this method.
                    if (feature != null)
                        yield return feature;
                }
            }
        }

        /// <summary>
        /// Same pattern for BDOT500 types: the chain is a type test in front of one ChangedFeature
        /// call, and az is not read. Its eight types are exactly the ones in the Where filter that
        /// BuildChangeSet applies for this pass, so the two lists should be kept in step when
        /// either changes.
        /// </summary>
        static IEnumerable<GMLLib2.GML.FeatureMember> EnumerateChangedMembers(FeatureCollection ax, IEnumerable<Temporal.ITemporalVersion> ay, DateTime az)
        {
            var dictAB = ax.PairWith(ay);

            // Pairs whose key is null are skipped below, as in the other two enumerators.
            foreach (var kvp in dictAB)
            {
                FeatureMember NA = kvp.Key;
                FeatureMember NB = kvp.Value;

                FeatureMember feature = null;

                if (NA != null)
                {
                    // Types are tested by full namespace, so the BDOT500 PrezentacjaGraficzna is
                    // not confused with the EGiB or GESUT types of the same name.
                    if (NA is GMLLib2.BDOT500.OT_Budowle)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is GMLLib2.BDOT500.OT_BudynekNiewykazanyWEGIB)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is GMLLib2.BDOT500.OT_Komunikacja)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is GMLLib2.BDOT500.OT_ObiektTrwaleZwiazanyZBudynkami)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is GMLLib2.BDOT500.OT_Ogrodzenia)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is GMLLib2.BDOT500.OT_SportIRekreacja)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is GMLLib2.BDOT500.OT_Wody)
                        feature = ChangedFeature(NA, NB);
                    else if (NA is GMLLib2.BDOT500.PrezentacjaGraficzna)
                        feature = ChangedFeature(NA, NB);

                    // Only non-null results are yielded, so each yielded member holds
                    // a real feature.
                    if (feature != null)
                        yield return feature;
                }
            }
        }

        /// <summary>
        /// Builds the change set in three passes, appended in the order new, changed, removed.
        /// Every pass goes through ax.PairWith or ay.PairWith and ChangedFeature, and only what
        /// ChangedFeature returns ends up in the result.
        /// </summary>
        static FeatureCollection BuildChangeSet(FeatureCollection ax, FeatureCollection ay, DateTime? az = null)
        {
            // A missing time falls back to the local clock at call time. The resolved value is
            // passed to all three enumerators, none of which reads it.
            if (az == null) az = DateTime.Now;
            // Results go into a new collection, so nothing is added to ax or ay.
            FeatureCollection nn = new FeatureCollection();

            // New members come from the second collection, limited to features whose OutgoingReferences
            // hold at least one RCN_Transakcja. They are paired against the first collection.
            nn.AddFeatures(EnumerateNewMembers(ax, ((Dictionary<string, FeatureMember>)ay).Values.OfType<Temporal.ITemporalVersion>().Where(x => x.OutgoingReferences.Where(y => y is RCN_Transakcja).Count() > 0), az.Value));
            // Here the roles are swapped: the second collection is the one paired against, and the
            // candidates come from the first collection, limited to the BDOT500 types that
            // EnumerateChangedMembers acts on. The cast needs the collection to be a
            // Dictionary<string, FeatureMember> at run time, or it throws InvalidCastException.
            nn.AddFeatures(EnumerateChangedMembers(ay, ((Dictionary<string, FeatureMember>)ax).Values.OfType<Temporal.ITemporalVersion>().Where(x => (x is OT_Budowle) || (x is OT_BudynekNiewykazanyWEGIB) || (x is OT_Komunikacja) || (x is OT_ObiektTrwaleZwiazanyZBudynkami) || (x is OT_Ogrodzenia) || (x is OT_SportIRekreacja) || (x is OT_Wody) || (x is GMLLib2.BDOT500.PrezentacjaGraficzna)), az.Value));
            // Third pass: ay supplies the candidates, narrowed to the EGiB types in the Where
            // clause, and they are paired against ax. EnumerateRemovedMembers has a branch for
            // every type in this filter, so the filter is what limits this pass. Like the passes
            // above, it only runs as its result is consumed, and it needs ay to be a
            // Dictionary<string, FeatureMember> at run time, or the cast throws
            // InvalidCastException.
            nn.AddFeatures(EnumerateRemovedMembers(ax, ((Dictionary<string, FeatureMember>)ay).Values.OfType<Temporal.ITemporalVersion>().Where(x => (x is EGB_OperatTechniczny) || (x is EGB_Dokument) || (x is EGB_JednostkaEwidencyjna) || (x is EGB_ObrebEwidencyjny) || (x is EGB_ObrebEwidencyjny) || (x is EGB_ObrebEwidencyjny) || (x is GMLLib2.EGiB.PrezentacjaGraficzna)), az.Value));
            
            // Returned even when all three passes added nothing, so callers get an empty
            // collection and never null.
            return nn;
        }
        #endregion

        /// <summary>
        /// The change set is written through the GML writer of the collection (Manager).
        /// </summary>
        public static void SaveChangeReport(FeatureCollection ax, FeatureCollection ay, string az)
        {
            // Called without a time, so BuildChangeSet falls back to DateTime.Now.
            FeatureCollection bx = BuildChangeSet(ax, ay);
            // Only the new change set is wrapped; ax and ay are not handed to the writer.
            Manager hx = new Manager(bx);

            // az is passed to ZapiszGml unchanged. Nothing here catches exceptions, so a failure
            // while building or writing reaches the caller.
            hx.ZapiszGml(az);
        }

    }
}
