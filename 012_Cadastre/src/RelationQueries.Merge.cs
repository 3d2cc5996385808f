/*
 * Merges a base feature collection with an update collection into a change set, writes that set as
 * GML, and can then post-process the text of the file. First, the base set
 * (MergeState.FallbackResolver) fills the update set with technical operats, documents, area
 * objects of equal value and share fractions. BuildChangeSet then builds MergeState.Resolver from
 * both sets. Next, a fixed series of steps adds every referenced object the set lacks, and
 * district and unit objects are swapped for the base ones. References are then rebound: district
 * references through FallbackResolver, the others through Resolver. The optional text passes rely
 * on the exact line layout of the written GML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GMLLib2.EGiB;
using GMLLib2.GML;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Changes updateData in place before the change set exists, and writes outputPath once,
        /// rewriting it twice more when cleanupOutput is true. Each gathering step collects missing
        /// targets into a list and adds them only after its loop. Later steps therefore see earlier
        /// additions, and the order of the steps matters.
        /// </summary>
        public static void MergeRegistries(FeatureCollection baseData, FeatureCollection updateData, string outputPath, bool cleanupOutput = false)
        {
            // A fresh state is used for each call. Its fields are filled in sequence:
            // FallbackResolver here, Resolver after BuildChangeSet, and DistrictIds just before
            // the boundary-point check.
            var state = new MergeState();
            state.FallbackResolver = baseData;
            // This is a static flag of the class, so it stays set for later code. This method sets
            // it before touching any feature and never resets it.
            IgnoreChanges = true;
            //Uzupełnienie operatów technicznych i dokumentów w obiektach zbioru aktualizacji
            foreach (var sourceFeature in state.FallbackResolver.Values.OfType<EGB_OgolnyObiekt>())
            {
                // The base feature is matched in the update set by IdBezWersji. The cast yields
                // null when nothing is found or the found feature has another type.
                var targetFeature = updateData.FindById(sourceFeature.IdBezWersji) as EGB_OgolnyObiekt;
                // With a null targetFeature the condition compares null with 0 and is false, so
                // base features missing from the update are skipped. Lists that already have
                // entries are left untouched. The referenced objects are added to updateData
                // before the references are copied, so the copied references point at members of
                // the collection.
                if (targetFeature?.OperatTechniczny2.Count == 0)
                {
                    updateData.AddFeatures(sourceFeature.OperatTechniczny2.Select(reference => reference.TargetObject));
                    targetFeature.OperatTechniczny2.AddRange(sourceFeature.OperatTechniczny2);
                }
                if (targetFeature?.Dokument2.Count == 0)
                {
                    updateData.AddFeatures(sourceFeature.Dokument2.Select(reference => reference.TargetObject));
                    targetFeature.Dokument2.AddRange(sourceFeature.Dokument2);
                }
            }
            //Przeniesienie niezmienionych powierzchni działek i klasoużytków
            foreach (var sourcePlot in state.FallbackResolver.Values.OfType<EGB_DzialkaEwidencyjna>())
            {
                // Only plots present in both sets are processed; base-only plots are skipped.
                var targetPlot = updateData.FindById(sourcePlot.IdBezWersji) as EGB_DzialkaEwidencyjna;
                if (targetPlot == null)
                    continue;
                // Values are compared, not objects. When they are equal, the target takes the base
                // area object itself. Two null areas also compare equal through ?., which sets a
                // null area again.
                if (targetPlot.PoleEwidencyjne?.Value == sourcePlot.PoleEwidencyjne?.Value)
                    targetPlot.PoleEwidencyjne = sourcePlot.PoleEwidencyjne;
                // Every source area is compared with every target area by value alone, not by
                // position. A target area ends up with the last source object of equal value.
                // Example: source values 300 and 500 with target values 500 and 700: the first
                // target takes the source 500 object, and the second keeps its own.
                foreach (var sourceArea in sourcePlot.Klasouzytek)
                    foreach (var targetArea in targetPlot.Klasouzytek)
                        if (targetArea.Powierzchnia?.Value == sourceArea.Powierzchnia?.Value)
                            targetArea.Powierzchnia = sourceArea.Powierzchnia;
            }
            //Przeniesienie udziałów w nieruchomości wspólnej jednostek rejestrowych lokali
            foreach (var sourceRegister in state.FallbackResolver.Values.OfType<EGB_JednostkaRejestrowaLokali>())
            {
                var targetRegister = updateData.FindById(sourceRegister.IdBezWersji) as EGB_JednostkaRejestrowaLokali;
                if (targetRegister == null)
                    continue;
                // Both parts of the fraction are copied without any check. They overwrite whatever
                // the update holds, including with null when the base has none.
                targetRegister.LicznikUdzialuWNieruchomWspolnej = sourceRegister.LicznikUdzialuWNieruchomWspolnej;
                targetRegister.MianownikUdzialuWNieruchomWspolnej = sourceRegister.MianownikUdzialuWNieruchomWspolnej;
            }
            // One timestamp serves both BuildChangeSet and the identifiers of newly created
            // presentations, so they all carry the same instant.
            DateTime timestamp = DateTime.Now;
            state.Resolver = BuildChangeSet(state.FallbackResolver, updateData, timestamp);
            //Zastąpienie jednostek i obrębów ewidencyjnych wersjami ze zbioru bazowego
            var units = state.Resolver.Values.OfType<EGB_JednostkaEwidencyjna>().ToList();
            foreach (var unit in units)
                state.Resolver.RemoveFeature(unit.Id);
            // After this loop the change set holds only the base units, whatever the update
            // contained.
            foreach (var unit in state.FallbackResolver.Values.OfType<EGB_JednostkaEwidencyjna>())
                state.Resolver.AddFeature(unit, true);
            // Districts go through the same remove-then-add-from-base swap as the units above.
            var districts = state.Resolver.Values.OfType<EGB_ObrebEwidencyjny>().ToList();
            foreach (var district in districts)
                state.Resolver.RemoveFeature(district.Id);
            foreach (var district in state.FallbackResolver.Values.OfType<EGB_ObrebEwidencyjny>())
                state.Resolver.AddFeature(district, true);
            //Dodanie operatów technicznych
            var operats = new List<EGB_OperatTechniczny>();
            // Operats are gathered from each general object in the change set. Null targets are
            // filtered out before lookup.
            foreach (var feature in state.Resolver.Values.OfType<EGB_OgolnyObiekt>())
            {
                foreach (var operat in feature.OperatTechniczny2.Select(reference => reference.TargetObject).Where(target => target != null))
                {
                    // Presence is checked against Resolver only, and Resolver does not change
                    // until AddFeatures runs after the loop. An operat missing for several
                    // features is therefore listed once per feature.
                    var existing = state.Resolver.FindById(operat.IdBezWersji);
                    if (existing == null)
                        operats.Add(operat);
                }
                //Dodanie operatów przypisanych do zmiany, która jest podstawą utworzenia wersji obiektu
                if (feature.PodstawaUtworzeniaWersjiObiektu?.TargetObject?.OperatTechniczny1!=null)
                {
                    // Operats attached to the change object that the feature version refers to are
                    // also collected. Each step of the chain is null-guarded, so a missing change
                    // or operat list adds nothing.
                    var changeOperats = feature.PodstawaUtworzeniaWersjiObiektu?.TargetObject?.OperatTechniczny1?.Select(reference => reference.TargetObject)?.Where(target => target!=null);
                    if(changeOperats!=null)
                        foreach (var operat in changeOperats)
                        {
                            var existing = state.Resolver.FindById(operat.IdBezWersji);
                            if (existing == null)
                                operats.Add(operat);
                        }
                }
            }
            // Added only after the loop, so Resolver.Values is not modified during enumeration.
            state.Resolver.AddFeatures(operats);
            //Dodanie budynku z wyodrębnionym lokalem
            var buildings = new List<EGB_Budynek>();
            // Buildings come before the plot step, so plots under these buildings are gathered
            // further down.
            foreach (var local in state.Resolver.Values.OfType<EGB_LokalSamodzielny>())
            {
                if (local.BudynekZWyodrebnionymLokalem?.TargetObject!=null)
                {
                    var existing = state.Resolver.FindById(local.BudynekZWyodrebnionymLokalem.TargetObject.IdBezWersji);
                    if(existing==null)
                        buildings.Add(local.BudynekZWyodrebnionymLokalem.TargetObject);
                }
            }
            // Buildings are added here, before the room and plot steps read Resolver again.
            state.Resolver.AddFeatures(buildings);//Dodanie takiego budynku do zbioru aktualizacji
            //Dodanie pomieszczeń przynależnych do lokalu
            var rooms = new List<EGB_PomieszczeniePrzynalezneDoLokalu>();
            // Rooms referenced by each local through PomPrzynalezne are collected; null targets
            // are skipped.
            foreach (var local in state.Resolver.Values.OfType<EGB_LokalSamodzielny>())
            {
                foreach (var room in local.PomPrzynalezne)
                    if (room.TargetObject != null)
                    {
                        var existing = state.Resolver.FindById(room.TargetObject.IdBezWersji);
                        if (existing == null)
                            rooms.Add(room.TargetObject);
                    }
            }
            state.Resolver.AddFeatures(rooms);
            //Dodanie działki zabudowanej przez budynek
            var plots = new List<EGB_DzialkaEwidencyjna>();
            // This runs over all buildings in Resolver, including those just added for locals, and
            // collects their built-on plots.
            foreach (var building in state.Resolver.Values.OfType<EGB_Budynek>())
            {
                foreach (var plot in building.DzialkaZabudowana)
                    if (plot.TargetObject != null)
                    {
                        var existing = state.Resolver.FindById(plot.TargetObject.IdBezWersji);
                        if (existing == null)
                            plots.Add(plot.TargetObject);
                    }
            }
            // Plots are added before the address and boundary-point steps, which read plots from
            // Resolver.
            state.Resolver.AddFeatures(plots);
            //Dodanie jednostek rejestrowych będących przedmiotem udziału we własności
            var registers = new List<EGB_JednostkaRejestrowa>();
            foreach (var share in state.Resolver.Values.OfType<EGB_UdzialWeWlasnosci>())
            {
                // A register is only taken when its IdBezWersji is non-null; without an id there
                // would be nothing to look up.
                if (share.PrzedmiotUdzialuWlasnosci?.TargetObject?.IdBezWersji != null)
                {
                    var existing = state.Resolver.FindById(share.PrzedmiotUdzialuWlasnosci?.TargetObject?.IdBezWersji);
                    if (existing == null)
                        registers.Add(share.PrzedmiotUdzialuWlasnosci.TargetObject);
                }
            }
            state.Resolver.AddFeatures(registers);
            //Dodanie udziałowców we własności
            var subjects = new List<EGB_Podmiot>();
            // Owners from ownership shares and holders from possession shares go into one list
            // that is added once.
            foreach (var share in state.Resolver.Values.OfType<EGB_UdzialWeWlasnosci>())
            {
                if (share.PodmiotUdzialuWlasnosci?.TargetObject != null)
                {
                    var existing = state.Resolver.FindById(share.PodmiotUdzialuWlasnosci?.TargetObject?.IdBezWersji);
                    if (existing == null)
                        subjects.Add(share.PodmiotUdzialuWlasnosci.TargetObject);
                }
            }
            foreach (var share in state.Resolver.Values.OfType<EGB_UdzialWeWladaniu>())
            {
                if (share.PodmiotUdzialuWeWladaniu?.TargetObject!=null)
                {
                    var existing = state.Resolver.FindById(share.PodmiotUdzialuWeWladaniu?.TargetObject?.IdBezWersji);
                    if (existing == null)
                        subjects.Add(share.PodmiotUdzialuWeWladaniu.TargetObject);
                }
            }
            // Subjects must be in Resolver before the spouse and address steps, which scan
            // persons, institutions and groups.
            state.Resolver.AddFeatures(subjects);
            //Dodanie małżonków
            var spouses = new List<EGB_OsobaFizyczna>();
            // Both spouses of each marriage are checked separately, and either may be missing.
            foreach (var marriage in state.Resolver.Values.OfType<EGB_Malzenstwo>())
            {
                if (marriage.OsobaFizyczna2?.TargetObject != null)
                {
                    var existing = state.Resolver.FindById(marriage.OsobaFizyczna2?.TargetObject?.IdBezWersji);
                    if (existing == null)
                        spouses.Add(marriage.OsobaFizyczna2.TargetObject);
                }
                if (marriage.OsobaFizyczna3?.TargetObject != null)
                {
                    var existing = state.Resolver.FindById(marriage.OsobaFizyczna3?.TargetObject?.IdBezWersji);
                    if (existing == null)
                        spouses.Add(marriage.OsobaFizyczna3.TargetObject);
                }
            }
            state.Resolver.AddFeatures(spouses);
            //Dodanie adresu zameldowania
            var subjectAddresses = new List<EGB_AdresPodmiotu>();
            // Persons here include the spouses added just above, so their residence addresses are
            // gathered too.
            foreach (var person in state.Resolver.Values.OfType<EGB_OsobaFizyczna>())
            {
                if (person.AdresZameldowania?.TargetObject != null)
                {
                    var existing = state.Resolver.FindById(person.AdresZameldowania?.TargetObject?.IdBezWersji);
                    if (existing == null)
                        subjectAddresses.Add(person.AdresZameldowania?.TargetObject);
                }
                //Dodanie adresu stałego pobytu
                if (person.AdresStalegoPobytu?.TargetObject != null)
                {
                    var existing = state.Resolver.FindById(person.AdresStalegoPobytu?.TargetObject?.IdBezWersji);
                    if (existing == null)
                        subjectAddresses.Add(person.AdresStalegoPobytu?.TargetObject);
                }
            }
            // Institutions and groups contribute their seat addresses to the same list as the
            // persons' addresses.
            foreach (var institution in state.Resolver.Values.OfType<EGB_Instytucja>())
            {
                //Dodanie adresu siedziby (instytucja)
                if (institution.AdresSiedziby?.TargetObject != null)
                {
                    var existing = state.Resolver.FindById(institution.AdresSiedziby?.TargetObject?.IdBezWersji);
                    if (existing == null)
                        subjectAddresses.Add(institution.AdresSiedziby?.TargetObject);
                }
            }
            foreach (var group in state.Resolver.Values.OfType<EGB_PodmiotGrupowy>())
            {
                //Dodanie adresu siedziby (Podmiot grupowy)
                if (group.AdresSiedziby?.TargetObject != null)
                {
                    var existing = state.Resolver.FindById(group.AdresSiedziby?.TargetObject?.IdBezWersji);
                    if (existing == null)
                        subjectAddresses.Add(group.AdresSiedziby?.TargetObject);
                }
            }
            // When cleanupOutput is true, these subject addresses are removed again after all
            // gathering.
            state.Resolver.AddFeatures(subjectAddresses);
            //Dodanie adresu działki ewidencyjnej
            var propertyAddresses = new List<EGB_AdresNieruchomosci>();
            // Plot addresses are taken only when the target has a non-null IdBezWersji.
            foreach (var plot in state.Resolver.Values.OfType<EGB_DzialkaEwidencyjna>())
            {
                foreach (var address in plot.AdresDzialki)
                    if (address.TargetObject?.IdBezWersji != null)
                    {
                        var existing = state.Resolver.FindById(address.TargetObject?.IdBezWersji);
                        if (existing == null)
                            propertyAddresses.Add(address.TargetObject);
                    }
            }
            //Dodanie adresu budynku
            foreach (var building in state.Resolver.Values.OfType<EGB_Budynek>())
            {
                foreach (var address in building.AdresBudynku)
                    if (address.TargetObject?.IdBezWersji != null)
                    {
                        var existing = state.Resolver.FindById(address.TargetObject?.IdBezWersji);
                        if (existing == null)
                            propertyAddresses.Add(address.TargetObject);
                    }
            }
            //Dodanie adresu lokalu samodzielnego
            foreach (var local in state.Resolver.Values.OfType<EGB_LokalSamodzielny>())
            {
                if (local.AdresLokalu?.TargetObject != null)
                {
                    var existing = state.Resolver.FindById(local.AdresLokalu?.TargetObject?.IdBezWersji);
                    if (existing == null)
                        propertyAddresses.Add(local.AdresLokalu?.TargetObject);
                }
            }
            // Plot, building and local addresses are added together in one call.
            state.Resolver.AddFeatures(propertyAddresses);
            //Wstawianie prezentacji graficznych konturów klasyfikacyjnych i konturów użytków gruntowych
            var presentations = new List<PrezentacjaGraficzna>();
            // The index maps the LokalnyId of the presented object to every presentation showing
            // it, since one object can have several. It is built from updateData, not from
            // Resolver.
            var existingPresentations = new Dictionary<string, List<PrezentacjaGraficzna>>();
            foreach (var presentation in updateData.Values.OfType<PrezentacjaGraficzna>())
            {
                // Presentations with no presented object or no local id cannot be matched and are
                // left out of the index.
                var presentedId = presentation.ObiektPrzedstawiany?.TargetObject?.IdIIP?.LokalnyId;
                if (presentedId == null)
                    continue;
                if (existingPresentations.ContainsKey(presentedId))
                    existingPresentations[presentedId].Add(presentation);
                else
                    existingPresentations.Add(presentedId, new List<PrezentacjaGraficzna> { presentation });
            }
            // Each classification contour in the change set either reuses its existing
            // presentations or gets one new presentation.
            foreach (var contour in state.Resolver.Values.OfType<EGB_KonturKlasyfikacyjny>())
            {
                // The lookup needs a non-null IdIIP on the contour, because LokalnyId is read
                // directly without a null guard.
                if (existingPresentations.ContainsKey(contour.IdIIP.LokalnyId))
                {
                    //Aktualizowanie istniejacej prezentacji graficznej
                    foreach (var presentation in existingPresentations[contour.IdIIP.LokalnyId])
                    {
                        // A reused presentation loses all geometry and is recoded to PKG. Every
                        // label loses its rotation. Only labels with empty text are refilled, and
                        // they get OZU alone.
                        presentation.Geometria.Clear();
                        presentation.KodObiektu = "PKG";
                        foreach (var label in presentation.Etykieta)
                        {
                            label.KatObrotu = null;
                            if (string.IsNullOrEmpty(label.Tekst))
                                label.Tekst = contour.OZU != null ? (contour.OZU.ToString()) : "";
                        }
                    }
                    // The reused presentations come from updateData and enter Resolver only
                    // through the single AddFeatures call after both contour loops.
                    presentations.AddRange(existingPresentations[contour.IdIIP.LokalnyId]);
                    continue;
                }
                //Wstawienie nowej prezentacji graficznej
                var labelGeometry = PrezentacjaGraficzna.CentroidOf(contour.Geometria);
                var labelText = contour.OZU != null ? contour.OZU.ToString() : "";
                if (contour.OZK != null)
                    labelText += contour.OZK.ToString();
                // The identifier is a fresh GUID used as the local id in the contour's namespace,
                // stamped with the merge timestamp.
                var newPresentation = new PrezentacjaGraficzna(new EGB_IdentyfikatorIIP(System.Guid.NewGuid().ToString(), contour.IdIIP.PrzestrzenNazw, timestamp).ResolveLocalId(true), null, "PKG", null, null, null, new List<Etykieta>
                    {new Etykieta(labelGeometry, 7, null, null, null, labelText, null)});
                //ustawienie prezentacji graficznej (nie musi mieć geometrii)
                newPresentation.ObiektPrzedstawiany = new Reference<PrezentacjaGraficzna, EGB_OgolnyObiekt>(newPresentation, contour, XLinkType.locator, "Dzialki", true);
                presentations.Add(newPresentation);
            }
            // Land-use contours get the same treatment with code DKU. The label text comes from
            // OFU only, and the label is created with 1 where contours use 7.
            foreach (var landUse in state.Resolver.Values.OfType<EGB_KonturUzytkuGruntowego>())
            {
                if (existingPresentations.ContainsKey(landUse.IdIIP.LokalnyId))
                {
                    //Aktualizowanie istniejacej prezentacji graficznej
                    foreach (var presentation in existingPresentations[landUse.IdIIP.LokalnyId])
                    {
                        presentation.Geometria.Clear();
                        presentation.KodObiektu = "DKU";
                        foreach (var label in presentation.Etykieta)
                        {
                            label.KatObrotu = null;
                            if (string.IsNullOrEmpty(label.Tekst))
                                label.Tekst = landUse.OFU != null ? (landUse.OFU.ToString()) : "";
                        }
                    }
                    presentations.AddRange(existingPresentations[landUse.IdIIP.LokalnyId]);
                    continue;
                }
                var labelGeometry = PrezentacjaGraficzna.CentroidOf(landUse.Geometria);
                var labelText = landUse.OFU != null ? landUse.OFU.ToString() : "";
                var newPresentation = new PrezentacjaGraficzna(new EGB_IdentyfikatorIIP(System.Guid.NewGuid().ToString(), landUse.IdIIP.PrzestrzenNazw, timestamp).ResolveLocalId(true), null, "DKU", null, null, null, new List<Etykieta>
                    {new Etykieta(labelGeometry, 1, null, null, null, labelText, null)});
                newPresentation.ObiektPrzedstawiany = new Reference<PrezentacjaGraficzna, EGB_OgolnyObiekt>(newPresentation, landUse, XLinkType.locator, "Dzialki", true);
                presentations.Add(newPresentation);
            }
            // Reused and new presentations of both contour kinds are added together.
            state.Resolver.AddFeatures(presentations);
            //Wpisywanie daty nabycia/wejścia w posiadanie
            foreach (var share in state.Resolver.Values.OfType<EGB_UdzialWeWlasnosci>())
            {
                // A missing acquisition date is taken first from the update's feature with the
                // same IdBezWersji, then from the base one. Example: update date null and base
                // date set gives the base date. Both null leaves it null.
                if (share.DataNabycia == null)
                    share.DataNabycia = ((EGB_UdzialWeWlasnosci)updateData.FindById(share.IdBezWersji))?.DataNabycia ?? ((EGB_UdzialWeWlasnosci)state.FallbackResolver.FindById(share.IdBezWersji))?.DataNabycia;
            }

            // Possession dates follow the same update-then-base fallback.
            foreach (var share in state.Resolver.Values.OfType<EGB_UdzialWeWladaniu>())
            {
                if (share.DataWejsciaWPosiadanie == null)
                    share.DataWejsciaWPosiadanie = ((EGB_UdzialWeWladaniu)updateData.FindById(share.IdBezWersji))?.DataWejsciaWPosiadanie ?? ((EGB_UdzialWeWladaniu)state.FallbackResolver.FindById(share.IdBezWersji))?.DataWejsciaWPosiadanie;
            }
            // Boundary points of all plots in Resolver, including plots added earlier, are
            // gathered last among the features.
            var boundaryPoints = new List<EGB_PunktGraniczny>();
            foreach (var plot in state.Resolver.Values.OfType<EGB_DzialkaEwidencyjna>())
            {
                foreach (var point in plot.PunktGranicyDzialki)
                    if (point.TargetObject != null)
                    {
                        var existing = state.Resolver.FindById(point.TargetObject.IdBezWersji);
                        if (existing == null)
                            boundaryPoints.Add(point.TargetObject);
                    }
            }
            state.Resolver.AddFeatures(boundaryPoints);
            //Id obrębów w zbiorze aktualizacji
            state.DistrictIds = new HashSet<string>();
            foreach (var district in updateData.Values.OfType<EGB_ObrebEwidencyjny>())
                state.DistrictIds.Add(district.IdObrebu);
            //punkty, które nie należą do obrębu
            var pointsOutsideDistricts = new List<string>();
            // Each boundary point is kept as it is when any related district passes
            // state.IsAllowedDistrict.
            foreach (var point in state.Resolver.Values.OfType<EGB_PunktGraniczny>())
            {//Sprawdzam, czy wymagany punkt jest w obrębie
                // Candidate districts are those referring to the point directly, plus the location
                // districts of the plots referring to it.
                var pointDistricts = point.IncomingReferences.OfType<EGB_ObrebEwidencyjny>().Concat(point.IncomingReferences.OfType<EGB_DzialkaEwidencyjna>().Select((plot) => plot.LokalizacjaDzialki.TargetObject));
                // A point referenced by no district and no plot yields an empty sequence. Any is
                // then false, and the point is listed.
                if (pointDistricts.Any(state.IsAllowedDistrict))
                    continue;
                pointsOutsideDistricts.Add(point.Id);
            }
            // Identifiers are applied only after the enumeration of Resolver.Values has finished.
            pointsOutsideDistricts.ForEach(state.ApplyIdentifier);
            if (cleanupOutput)
            {
                // Ids are snapshotted before removal, so Values is not modified while it is being
                // enumerated. The rebinding below then looks subject addresses up in Resolver,
                // where they no longer are.
                var addressIds = state.Resolver.Values.OfType<EGB_AdresPodmiotu>().Select(address => address.Id).ToList();
                foreach (var addressId in addressIds)
                    state.Resolver.RemoveFeature(addressId);
            }
            //Modyfikowanie desygnatów tak, aby wskazywały na obiekty, które już są w zbiorze
            foreach (var feature in state.Resolver.Values)
            {
                if (feature is EGB_OgolnyObiekt generalFeature)
                {
                    // Operat and document references of every general object go through the
                    // per-reference helpers of the state.
                    generalFeature.OperatTechniczny2.ForEach(state.ResolveOperat);
                    generalFeature.Dokument2.ForEach(state.ResolveDocument);
                }
                switch (feature)
                {
                    case EGB_ObrebEwidencyjny district:
                        district.PunktGranicyObrebu.ForEach(state.ResolveDistrictBoundaryPoint);
                        break;
                    case EGB_DzialkaEwidencyjna plot:
                        // Each inline rebinding takes the IdIIP of the current target, turns it
                        // into a key with IdentifierKey, and swaps in the feature that Resolver
                        // holds under that key.
                        if (plot.JRG2?.TargetObject != null)
                            plot.JRG2.TargetObject = (EGB_JednostkaRejestrowaGruntow)state.Resolver.FindById(IdentifierKey(plot.JRG2?.TargetObject.IdIIP));

                        plot.AdresDzialki.ForEach(state.ResolvePropertyAddress);
                        plot.PunktGranicyDzialki.ForEach(state.ResolveParcelBoundaryPoint);

                        // District references are looked up in FallbackResolver, which holds the
                        // base districts that replaced the update ones.
                        if (plot.LokalizacjaDzialki?.TargetObject != null)
                            plot.LokalizacjaDzialki.TargetObject = (EGB_ObrebEwidencyjny)state.FallbackResolver.FindById(IdentifierKey(plot.LokalizacjaDzialki?.TargetObject.IdIIP));
                        break;
                    case EGB_KonturKlasyfikacyjny contour:
                        if (contour.LokalizacjaKonturu?.TargetObject != null)
                            contour.LokalizacjaKonturu.TargetObject = (EGB_ObrebEwidencyjny)state.FallbackResolver.FindById(IdentifierKey(contour.LokalizacjaKonturu?.TargetObject.IdIIP));
                        break;
                    case EGB_KonturUzytkuGruntowego landUse:
                        if (landUse.LokalizacjaUzytku?.TargetObject != null)
                            landUse.LokalizacjaUzytku.TargetObject = (EGB_ObrebEwidencyjny)state.FallbackResolver.FindById(IdentifierKey(landUse.LokalizacjaUzytku?.TargetObject.IdIIP));
                        break;
                    case EGB_Budynek building:
                        building.DzialkaZabudowana.ForEach(state.ResolveBuildingParcel);
                        // Building addresses go through the same per-reference helper used for
                        // several unrelated reference lists below.
                        building.AdresBudynku.ForEach(state.RebindBuildingRegisterToLandRegister);
                        if (building.JRBdlaBudynku?.TargetObject != null)
                            building.JRBdlaBudynku.TargetObject = (EGB_JednostkaRejestrowaBudynkow)state.Resolver.FindById(IdentifierKey(building.JRBdlaBudynku?.TargetObject.IdIIP));
                        break;
                    case EGB_BlokBudynku block:
                        if (block.BudynekZBlokiemBud?.TargetObject != null)
                            block.BudynekZBlokiemBud.TargetObject = (EGB_Budynek)state.Resolver.FindById(IdentifierKey(block.BudynekZBlokiemBud?.TargetObject.IdIIP));
                        break;
                    case EGB_ObiektTrwaleZwiazanyZBudynkiem attachedObject:
                        if (attachedObject.BudynekZElementamiZwiazanymi?.TargetObject != null)
                            attachedObject.BudynekZElementamiZwiazanymi.TargetObject = (EGB_Budynek)state.Resolver.FindById(IdentifierKey(attachedObject.BudynekZElementamiZwiazanymi?.TargetObject.IdIIP));
                        break;
                    case EGB_LokalSamodzielny local:
                        // Rooms, the register, the building and the address of a local are each
                        // rebound separately, and each is null-guarded.
                        local.PomPrzynalezne.ForEach(state.RebindBuildingRegisterToLandRegister);
                        if (local.JrDlaLokalu?.TargetObject != null)
                            local.JrDlaLokalu.TargetObject = (EGB_JednostkaRejestrowaLokali)state.Resolver.FindById(IdentifierKey(local.JrDlaLokalu?.TargetObject.IdIIP));
                        if (local.BudynekZWyodrebnionymLokalem?.TargetObject != null)
                            local.BudynekZWyodrebnionymLokalem.TargetObject = (EGB_Budynek)state.Resolver.FindById(IdentifierKey(local.BudynekZWyodrebnionymLokalem?.TargetObject.IdIIP));
                        if (local.AdresLokalu?.TargetObject != null)
                            local.AdresLokalu.TargetObject = (EGB_AdresNieruchomosci)state.Resolver.FindById(IdentifierKey(local.AdresLokalu?.TargetObject.IdIIP));
                        break;
                    case EGB_JednostkaRejestrowaGruntow landRegister:
                        if (landRegister.LokalizacjaJRG?.TargetObject != null)
                            landRegister.LokalizacjaJRG.TargetObject = (EGB_ObrebEwidencyjny)state.FallbackResolver.FindById(IdentifierKey(landRegister.LokalizacjaJRG?.TargetObject.IdIIP));
                        break;
                    case EGB_JednostkaRejestrowaBudynkow buildingRegister:
                        if (buildingRegister.LokalizacjaJRB?.TargetObject != null)
                            buildingRegister.LokalizacjaJRB.TargetObject = (EGB_ObrebEwidencyjny)state.FallbackResolver.FindById(IdentifierKey(buildingRegister.LokalizacjaJRB?.TargetObject.IdIIP));
                        // The land registers linked to a building register use the same helper as
                        // the building addresses.
                        buildingRegister.JRGZwiazanaZJRB.ForEach(state.RebindBuildingRegisterToLandRegister);
                        break;
                    case EGB_JednostkaRejestrowaLokali localRegister:
                        if (localRegister.LokalizacjaJRL?.TargetObject != null)
                        {
                            localRegister.LokalizacjaJRL.TargetObject = (EGB_ObrebEwidencyjny)state.FallbackResolver.FindById(IdentifierKey(localRegister.LokalizacjaJRL?.TargetObject.IdIIP));
                        }
                        // The common part and the linked land registers of a local register are
                        // both rebound through that helper.
                        localRegister.CzescWspolnaDlaLokalu.ForEach(state.RebindBuildingRegisterToLandRegister);
                        localRegister.JRGZwiazanaZJRL.ForEach(state.RebindBuildingRegisterToLandRegister);
                        break;
                    case EGB_OsobaFizyczna person:
                        if (person.AdresZameldowania?.TargetObject != null)
                            person.AdresZameldowania.TargetObject = (EGB_AdresPodmiotu)state.Resolver.FindById(IdentifierKey(person.AdresZameldowania?.TargetObject.IdIIP));
                        if (person.AdresStalegoPobytu?.TargetObject != null)
                            person.AdresStalegoPobytu.TargetObject = (EGB_AdresPodmiotu)state.Resolver.FindById(IdentifierKey(person.AdresStalegoPobytu?.TargetObject.IdIIP));
                        break;
                    case EGB_Malzenstwo marriage:
                        if (marriage.OsobaFizyczna2?.TargetObject != null)
                            marriage.OsobaFizyczna2.TargetObject = (EGB_OsobaFizyczna)state.Resolver.FindById(IdentifierKey(marriage.OsobaFizyczna2?.TargetObject.IdIIP));
                        if (marriage.OsobaFizyczna3?.TargetObject != null)
                            marriage.OsobaFizyczna3.TargetObject = (EGB_OsobaFizyczna)state.Resolver.FindById(IdentifierKey(marriage.OsobaFizyczna3?.TargetObject.IdIIP));
                        break;
                    case EGB_Instytucja institution:
                        // Board members of an institution, and the members of a group below, are
                        // rebound through the shared helper.
                        institution.CzlonekZarzaduWspolnoty.ForEach(state.RebindBuildingRegisterToLandRegister);
                        if (institution.AdresSiedziby?.TargetObject != null)
                            institution.AdresSiedziby.TargetObject = (EGB_AdresPodmiotu)state.Resolver.FindById(IdentifierKey(institution.AdresSiedziby?.TargetObject.IdIIP));
                        break;
                    case EGB_PodmiotGrupowy group:
                        group.Instytucja.ForEach(state.RebindBuildingRegisterToLandRegister);
                        group.OsobaFizyczna4.ForEach(state.RebindBuildingRegisterToLandRegister);
                        group.Malzenstwo3.ForEach(state.RebindBuildingRegisterToLandRegister);
                        if (group.AdresSiedziby?.TargetObject != null)
                            group.AdresSiedziby.TargetObject = (EGB_AdresPodmiotu)state.Resolver.FindById(IdentifierKey(group.AdresSiedziby?.TargetObject.IdIIP));
                        break;
                    case EGB_WspolnotaGruntowa community:
                        if (community.SpolkaZarzadajaca?.TargetObject != null)
                            community.SpolkaZarzadajaca.TargetObject = (EGB_Instytucja)state.Resolver.FindById(IdentifierKey(community.SpolkaZarzadajaca?.TargetObject.IdIIP));
                        community.OsobaFizycznaUprawniona.ForEach(state.RebindBuildingRegisterToLandRegister);
                        break;
                    case EGB_UdzialWeWlasnosci ownershipShare:
                        // Subject, object and common-property share of an ownership share are each
                        // rebound when set.
                        if (ownershipShare.PodmiotUdzialuWlasnosci?.TargetObject != null)
                            ownershipShare.PodmiotUdzialuWlasnosci.TargetObject = (EGB_Podmiot)state.Resolver.FindById(IdentifierKey(ownershipShare.PodmiotUdzialuWlasnosci?.TargetObject.IdIIP));
                        if (ownershipShare.PrzedmiotUdzialuWlasnosci?.TargetObject != null)
                            ownershipShare.PrzedmiotUdzialuWlasnosci.TargetObject = (EGB_JednostkaRejestrowa)state.Resolver.FindById(IdentifierKey(ownershipShare.PrzedmiotUdzialuWlasnosci?.TargetObject.IdIIP));
                        if (ownershipShare.UdzialWNieruchomosciWspolnej?.TargetObject != null)
                            ownershipShare.UdzialWNieruchomosciWspolnej.TargetObject = (EGB_UdzialWeWlasnosci)state.Resolver.FindById(IdentifierKey(ownershipShare.UdzialWNieruchomosciWspolnej?.TargetObject.IdIIP));
                        break;
                    case EGB_UdzialWeWladaniu possessionShare:
                        if (possessionShare.PodmiotUdzialuWeWladaniu?.TargetObject != null)
                            possessionShare.PodmiotUdzialuWeWladaniu.TargetObject = (EGB_Podmiot)state.Resolver.FindById(IdentifierKey(possessionShare.PodmiotUdzialuWeWladaniu?.TargetObject.IdIIP));
                        if (possessionShare.PrzedmiotUdzialuWladania?.TargetObject != null)
                            possessionShare.PrzedmiotUdzialuWladania.TargetObject = (EGB_JednostkaRejestrowa)state.Resolver.FindById(IdentifierKey(possessionShare.PrzedmiotUdzialuWladania?.TargetObject.IdIIP));
                        break;
                }
            }
            // Everything in Resolver, after gathering, removals and rebinding, is written to
            // outputPath.
            var report = new Manager(state.Resolver);
            report.ZapiszGml(outputPath);
            // The written file is read back as UTF-8 for the optional text passes.
            var lines = System.IO.File.ReadAllLines(outputPath, System.Text.Encoding.UTF8);
            var output = new List<string>();
            if (cleanupOutput)
            {
                //Dopisanie identyfikatorów krzywych jako komentarzy w pierścieniach
                for (var index = 0; index < lines.Count(); index++)
                {
                    var line = lines[index];
                    if (line.Contains("<gml:Ring"))
                    {
                        // The layout is fixed. When the fourth line after the ring contains
                        // Uprawnienia, the curve opening line is 10 lines below the ring;
                        // otherwise it is 11.
                        if (lines[index + 4].Contains("Uprawnienia"))
                        {
                            output.Add(line);
                            // Stripping the opening tag and the segment prefix leaves the bare id.
                            // Example: a curve line with gml:id "C1" and the linear segment prefix
                            // gives C1.
                            var curveId = lines[index + 10].Replace("<gml:Curve gml:id=\"", "").Replace("\"><gml:segments><gml:LineStringSegment interpolation=\"linear\">", "").Trim();
                            output.Add($"<!--{curveId}-->");
                            output.Add(lines[index + 1]);
                            output.Add(lines[index + 2]);
                            output.Add(lines[index + 3]);

                            output.Add(lines[index + 4]);

                            output.Add(lines[index + 5]);
                            output.Add(lines[index + 6]);
                            output.Add(lines[index + 7]);
                            output.Add(lines[index + 8]);
                            output.Add(lines[index + 9]);
                            index += 10;
                            continue;
                        }
                        else
                        {
                            output.Add(line);
                            var curveId = lines[index + 11].Replace("<gml:Curve gml:id=\"", "").Replace("\"><gml:segments><gml:LineStringSegment interpolation=\"linear\">", "").Trim();
                            output.Add($"<!--{curveId}-->");
                            output.Add(lines[index + 1]);
                            output.Add(lines[index + 2]);
                            output.Add(lines[index + 3]);

                            output.Add(lines[index + 4]);
                            output.Add(lines[index + 5]);
                            output.Add(lines[index + 6]);
                            output.Add(lines[index + 7]);
                            output.Add(lines[index + 8]);

                            output.Add(lines[index + 9]);
                            output.Add(lines[index + 10]);

                            // Same skip with one more line: lines index+1 to index+10 are copied,
                            // the curve line at index+11 is dropped, and reading resumes at
                            // index+12.
                            index += 11;
                            continue;
                        }
                    }
                    output.Add(line);
                }
                // Pass one is written out before pass two reads the file again.
                System.IO.File.WriteAllLines(outputPath, output.ToArray());
            }
            // This runs after the ring pass whenever cleanupOutput is true, so both passes apply
            // in order.
            if (cleanupOutput)
            {
                //Usunięcie białych znaków i uproszczenie nagłówka
                lines = System.IO.File.ReadAllLines(outputPath, System.Text.Encoding.UTF8);
                output = new List<string>();
                // The second line is assumed to hold the root element's gml:id, which is replaced.
                lines[1] = lines[1].Replace("gml:id=\"Instancja_zbioru_obiektów_przestrzennych_EGiB\"", "gml:id=\"PL.PZGIK.902\"");
                for (var index = 0; index < lines.Count(); index++)
                {
                    var line = lines[index];
                    // Any curve opening line left over from pass one is dropped, so no such line
                    // remains.
                    if (line.Contains("<gml:Curve gml:id=\""))
                    {
                        //Pomijam linijkę
                    }
                    else
                    {
                        // Only the first marker that matches is handled on each line.
                        // niepotrzebneBZkoncu is tested before niepotrzebneBZk, its prefix; in the
                        // reverse order the shorter replace would leave oncu behind. The
                        // BZpoczatku replace also removes the three spaces before the marker, so
                        // the marker without those spaces stays.
                        if (line.Contains("@@"))
                            line = line.Replace("@@", "   ");
                        else if (line.Contains("niepotrzebneBZpoczatku"))
                            line = line.Replace("   niepotrzebneBZpoczatku", "");
                        else if (line.Contains("niepotrzebneBZkoncu"))
                            line = line.Replace("niepotrzebneBZkoncu", "");
                        else if (line.Contains("niepotrzebneBZk"))
                            line = line.Replace("niepotrzebneBZk", "");
                        output.Add(line);
                    }

                }
                // The final text overwrites outputPath a second time.
                System.IO.File.WriteAllLines(outputPath, output.ToArray());
            }
        }
        private sealed partial class MergeState
        {
            /// <summary>
            /// The base collection. It lends data before the merge and resolves district references
            /// afterwards.
            /// </summary>
            public FeatureCollection FallbackResolver;
            /// <summary>
            /// The change set from BuildChangeSet, which every gathering step extends and which is
            /// written to the file.
            /// </summary>
            public FeatureCollection Resolver;
            /// <summary>
            /// Filled with the district ids of the update set before the boundary points are
            /// checked.
            /// </summary>
            public HashSet<string> DistrictIds;
        }
    }
}
