/*
 * Enumerates the export records from `source` whose geometry satisfies the filter against
 * `geometry`, one record per call, resuming where the last call stopped. Each entry is first read
 * from its WKT text. If that gives no geometry, the code follows incoming references from the
 * entry's BlednyObiekt to collect related cadastral objects and takes their geometries from
 * `Owner.GeometryIndex`. An entry is yielded as soon as any of its geometries passes
 * `context.predicate`. The `state` field drives the resumption, and the fields holding the entry,
 * its geometries and the type-test results are cleared between entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IGeometry = NetTopologySuite.Geometries.Geometry;
using GMLLib2.EGiB;
using NetTopologySuite.IO;
using Feature = App.Geometry.IGmlClassInfo;
using CadastralObject = App.Geometry.IMapFeature;

namespace Cadastre
{
    public partial class BuildingCollector
    {
        private sealed partial class GeometryIterator : IEnumerable<ExportRecord>, IEnumerable, IEnumerator<ExportRecord>, IDisposable, IEnumerator
        {
            /// <summary>
            /// Advances to the next matching record. It returns true with `current` set, or false
            /// once `source` is exhausted or the iterator has already ended.
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                // Every normal exit sets this flag to true before returning. If an exception
                // escapes, the flag stays false and the finally block disposes this iterator.
                bool finished = false;

                try
                {
                    // `state` 0 means not yet started and 1 means resuming after a yielded record.
                    // Any other value reaching this switch ends the enumeration with false. Value
                    // -3 is held while the entry enumerator is open, and -1 is held during setup.
                    switch (state)
                    {
                        case 0:
                            state = -1;
                            // A single GeometryFilter serves the whole enumeration and carries the
                            // target geometry the entries are tested against. Its predicate is
                            // assigned later, on the first entry that reaches the test.
                            context = new GeometryFilter();
                            context.target = geometry;
                            // The fallback path reads `Owner.GeometryIndex.NtsGeometries`, so the
                            // index must exist before any entry is processed.
                            Owner.EnsureGeometryIndex();
                            // One reader parses every entry's WKT for this enumeration.
                            wktReader = new WKTReader();
                            entries = source.GetEnumerator();
                            // State -3 records that `entries` is open, so it stays live across
                            // yields until exhaustion or disposal.
                            state = -3;
                            break;
                        case 1:
                            // Resuming after a yielded record: that record's data is released and
                            // the loop continues with the next entry from `entries`.
                            state = -3;
                            geometries = null;
                            entry = null;
                            break;
                        default:
                            finished = true;
                            return false;
                    }

                    while (entries.MoveNext())
                    {
                        entry = entries.Current;
                        // A fresh list for each entry. It ends up holding either the one parsed
                        // WKT geometry or the geometries found through related objects, never
                        // both, because the fallback runs only when the list is empty.
                        geometries = new List<IGeometry>();

                        if (!string.IsNullOrEmpty(entry.WKT))
                        {
                            // A parse failure is swallowed on purpose: the list stays empty and
                            // the entry falls through to the reference-based lookup instead of
                            // aborting the enumeration.
                            try
                            {
                                geometries.Add(wktReader.Read(entry.WKT));
                            }
                            catch
                            {
                            }
                        }

                        // Fallback for an empty, null or unparseable WKT string.
                        if (geometries.Count == 0)
                        {
                            units = new List<CadastralObject>();
                            // The type tests below are tried in this order and only the first
                            // match runs. The last branch, which accepts a CadastralObject as it
                            // is, is reached only when none of the EGB_ types above matched.
                            label = entry.BlednyObiekt;

                            if ((standaloneUnit = label as EGB_LokalSamodzielny) != null)
                            {
                                // Takes the building behind BudynekZWyodrebnionymLokalem. A
                                // missing reference adds null, which the lookup loop further down
                                // skips.
                                units.Add((CadastralObject)standaloneUnit.BudynekZWyodrebnionymLokalem?.TargetObject);
                            }
                            else if ((apartmentUnit = label as EGB_PomieszczeniePrzynalezneDoLokalu) != null)
                            {
                                // Adds the building from BudynekZPomieszczeniemPrzynaleznym, then
                                // the building of each EGB_LokalSamodzielny that references this
                                // object.
                                units.Add((CadastralObject)apartmentUnit.BudynekZPomieszczeniemPrzynaleznym?.TargetObject);
                                units.AddRange((IEnumerable<CadastralObject>)((EGB_ObiektReferencyjny)apartmentUnit).IncomingReferences
                                    .OfType<EGB_LokalSamodzielny>()
                                    .Select(unit => unit.BudynekZWyodrebnionymLokalem?.TargetObject));
                            }
                            else if ((change = label as EGB_Zmiana) != null)
                            {
                                // Only referrers that are themselves cadastral objects are kept;
                                // other incoming references are dropped by OfType.
                                units.AddRange(((EGB_ObiektReferencyjny)change).IncomingReferences.OfType<CadastralObject>());
                            }
                            else if ((technicalReport = label as EGB_OperatTechniczny) != null)
                            {
                                units.AddRange(((EGB_ObiektReferencyjny)technicalReport).IncomingReferences.OfType<CadastralObject>());
                            }
                            else if ((document = label as EGB_Dokument) != null)
                            {
                                units.AddRange(((EGB_ObiektReferencyjny)document).IncomingReferences.OfType<CadastralObject>());
                            }
                            else if ((registryUnit = label as EGB_JednostkaRejestrowa) != null)
                            {
                                // For EGB_JednostkaRejestrowa, collects three groups: direct
                                // referrers that are cadastral objects, the buildings of referring
                                // EGB_LokalSamodzielny, and, in the two loops below, the same two
                                // groups for each object held through ownership and possession
                                // shares.
                                units.AddRange(((EGB_ObiektReferencyjny)registryUnit).IncomingReferences.OfType<CadastralObject>());
                                units.AddRange((IEnumerable<CadastralObject>)((EGB_ObiektReferencyjny)registryUnit).IncomingReferences
                                    .Where(reference => reference is EGB_LokalSamodzielny)
                                    .Select(reference => (reference as EGB_LokalSamodzielny).BudynekZWyodrebnionymLokalem?.TargetObject));

                                // Follows each EGB_UdzialWeWlasnosci that references the unit to
                                // its PrzedmiotUdzialuWlasnosci target, dropping shares with no
                                // target. Each target's referrers and their buildings are then
                                // added.
                                registryUnitEnumA = ((EGB_ObiektReferencyjny)registryUnit).IncomingReferences
                                    .OfType<EGB_UdzialWeWlasnosci>()
                                    .Select(share => share.PrzedmiotUdzialuWlasnosci?.TargetObject)
                                    .Where(unit => unit != null)
                                    .GetEnumerator();

                                try
                                {
                                    while (registryUnitEnumA.MoveNext())
                                    {
                                        currentRegistryUnitA = registryUnitEnumA.Current;
                                        units.AddRange(((EGB_ObiektReferencyjny)currentRegistryUnitA).IncomingReferences.OfType<CadastralObject>());
                                        units.AddRange((IEnumerable<CadastralObject>)((EGB_ObiektReferencyjny)currentRegistryUnitA).IncomingReferences
                                            .Where(reference => reference is EGB_LokalSamodzielny)
                                            .Select(reference => (reference as EGB_LokalSamodzielny).BudynekZWyodrebnionymLokalem?.TargetObject));
                                        // Cleared after each element so the field does not keep
                                        // the last target once the loop moves on.
                                        currentRegistryUnitA = null;
                                    }
                                }
                                finally
                                {
                                    // The enumerator is disposed even when an added reference
                                    // throws, and the field is nulled afterwards.
                                    if (registryUnitEnumA != null)
                                    {
                                        registryUnitEnumA.Dispose();
                                    }
                                }

                                registryUnitEnumA = null;

                                // The same walk as the ownership loop, through
                                // EGB_UdzialWeWladaniu and PrzedmiotUdzialuWladania.
                                registryUnitEnumB = ((EGB_ObiektReferencyjny)registryUnit).IncomingReferences
                                    .OfType<EGB_UdzialWeWladaniu>()
                                    .Select(share => share.PrzedmiotUdzialuWladania?.TargetObject)
                                    .Where(unit => unit != null)
                                    .GetEnumerator();

                                try
                                {
                                    while (registryUnitEnumB.MoveNext())
                                    {
                                        currentRegistryUnitB = registryUnitEnumB.Current;
                                        units.AddRange(((EGB_ObiektReferencyjny)currentRegistryUnitB).IncomingReferences.OfType<CadastralObject>());
                                        units.AddRange((IEnumerable<CadastralObject>)((EGB_ObiektReferencyjny)currentRegistryUnitB).IncomingReferences
                                            .Where(reference => reference is EGB_LokalSamodzielny)
                                            .Select(reference => (reference as EGB_LokalSamodzielny).BudynekZWyodrebnionymLokalem?.TargetObject));
                                        currentRegistryUnitB = null;
                                    }
                                }
                                finally
                                {
                                    if (registryUnitEnumB != null)
                                    {
                                        registryUnitEnumB.Dispose();
                                    }
                                }

                                registryUnitEnumB = null;
                            }
                            else if ((subject = label as EGB_Podmiot) != null)
                            {
                                // For EGB_Podmiot, direct referrers are not added; only objects
                                // reached through shares referencing the subject count, first
                                // ownership shares, then possession shares.
                                registryUnitEnumC = ((EGB_ObiektReferencyjny)subject).IncomingReferences
                                    .OfType<EGB_UdzialWeWlasnosci>()
                                    .Select(share => share.PrzedmiotUdzialuWlasnosci?.TargetObject)
                                    .Where(unit => unit != null)
                                    .GetEnumerator();

                                try
                                {
                                    while (registryUnitEnumC.MoveNext())
                                    {
                                        currentRegistryUnitC = registryUnitEnumC.Current;
                                        units.AddRange(((EGB_ObiektReferencyjny)currentRegistryUnitC).IncomingReferences.OfType<CadastralObject>());
                                        units.AddRange((IEnumerable<CadastralObject>)((EGB_ObiektReferencyjny)currentRegistryUnitC).IncomingReferences
                                            .Where(reference => reference is EGB_LokalSamodzielny)
                                            .Select(reference => (reference as EGB_LokalSamodzielny).BudynekZWyodrebnionymLokalem?.TargetObject));
                                        currentRegistryUnitC = null;
                                    }
                                }
                                finally
                                {
                                    if (registryUnitEnumC != null)
                                    {
                                        registryUnitEnumC.Dispose();
                                    }
                                }

                                registryUnitEnumC = null;

                                registryUnitEnumD = ((EGB_ObiektReferencyjny)subject).IncomingReferences
                                    .OfType<EGB_UdzialWeWladaniu>()
                                    .Select(share => share.PrzedmiotUdzialuWladania?.TargetObject)
                                    .Where(unit => unit != null)
                                    .GetEnumerator();

                                try
                                {
                                    while (registryUnitEnumD.MoveNext())
                                    {
                                        currentRegistryUnitD = registryUnitEnumD.Current;
                                        units.AddRange(((EGB_ObiektReferencyjny)currentRegistryUnitD).IncomingReferences.OfType<CadastralObject>());
                                        units.AddRange((IEnumerable<CadastralObject>)((EGB_ObiektReferencyjny)currentRegistryUnitD).IncomingReferences
                                            .Where(reference => reference is EGB_LokalSamodzielny)
                                            .Select(reference => (reference as EGB_LokalSamodzielny).BudynekZWyodrebnionymLokalem?.TargetObject));
                                        currentRegistryUnitD = null;
                                    }
                                }
                                finally
                                {
                                    if (registryUnitEnumD != null)
                                    {
                                        registryUnitEnumD.Dispose();
                                    }
                                }

                                registryUnitEnumD = null;
                            }
                            else if ((ownershipShare = label as EGB_UdzialWeWlasnosci) != null)
                            {
                                // The `?.` and `??` let a share with no target contribute nothing
                                // instead of throwing.
                                units.AddRange(((EGB_ObiektReferencyjny)ownershipShare.PrzedmiotUdzialuWlasnosci?.TargetObject)?.IncomingReferences
                                    .OfType<CadastralObject>() ?? Enumerable.Empty<CadastralObject>());
                                units.AddRange((IEnumerable<CadastralObject>)((EGB_ObiektReferencyjny)ownershipShare.PrzedmiotUdzialuWlasnosci?.TargetObject)?.IncomingReferences
                                    .Where(reference => reference is EGB_LokalSamodzielny)
                                    .Select(reference => (reference as EGB_LokalSamodzielny).BudynekZWyodrebnionymLokalem?.TargetObject) ?? Enumerable.Empty<CadastralObject>());
                            }
                            else if ((possessionShare = label as EGB_UdzialWeWladaniu) != null)
                            {
                                // The same handling as the ownership share, through
                                // PrzedmiotUdzialuWladania.
                                units.AddRange(((EGB_ObiektReferencyjny)possessionShare.PrzedmiotUdzialuWladania?.TargetObject)?.IncomingReferences
                                    .OfType<CadastralObject>() ?? Enumerable.Empty<CadastralObject>());
                                units.AddRange((IEnumerable<CadastralObject>)((EGB_ObiektReferencyjny)possessionShare.PrzedmiotUdzialuWladania?.TargetObject)?.IncomingReferences
                                    .Where(reference => reference is EGB_LokalSamodzielny)
                                    .Select(reference => (reference as EGB_LokalSamodzielny).BudynekZWyodrebnionymLokalem?.TargetObject) ?? Enumerable.Empty<CadastralObject>());
                            }
                            else if ((propertyAddress = label as EGB_AdresNieruchomosci) != null)
                            {
                                // Direct referrers of the address plus the buildings of any
                                // EGB_LokalSamodzielny among them.
                                units.AddRange(((EGB_ObiektReferencyjny)propertyAddress).IncomingReferences.OfType<CadastralObject>());
                                units.AddRange((IEnumerable<CadastralObject>)((EGB_ObiektReferencyjny)propertyAddress).IncomingReferences
                                    .Where(reference => reference is EGB_LokalSamodzielny)
                                    .Select(reference => (reference as EGB_LokalSamodzielny).BudynekZWyodrebnionymLokalem?.TargetObject));
                            }
                            else if ((subjectAddress = label as EGB_AdresPodmiotu) != null)
                            {
                                // This takes two hops: the subjects referencing the address, then
                                // the ownership shares referencing each subject, then each share's
                                // target. For example, one address with two subjects, each holding
                                // one share with a target, gives two targets whose referrers are
                                // added.
                                registryUnitEnumE = ((EGB_ObiektReferencyjny)subjectAddress).IncomingReferences
                                    .OfType<EGB_Podmiot>()
                                    .SelectMany(holder => ((EGB_ObiektReferencyjny)holder).IncomingReferences
                                        .OfType<EGB_UdzialWeWlasnosci>()
                                        .Select(share => share.PrzedmiotUdzialuWlasnosci?.TargetObject)
                                        .Where(unit => unit != null))
                                    .GetEnumerator();

                                try
                                {
                                    while (registryUnitEnumE.MoveNext())
                                    {
                                        lastRegistryUnit = registryUnitEnumE.Current;
                                        units.AddRange(((EGB_ObiektReferencyjny)lastRegistryUnit).IncomingReferences.OfType<CadastralObject>());
                                        units.AddRange((IEnumerable<CadastralObject>)((EGB_ObiektReferencyjny)lastRegistryUnit).IncomingReferences
                                            .Where(reference => reference is EGB_LokalSamodzielny)
                                            .Select(reference => (reference as EGB_LokalSamodzielny).BudynekZWyodrebnionymLokalem?.TargetObject));
                                        lastRegistryUnit = null;
                                    }
                                }
                                finally
                                {
                                    if (registryUnitEnumE != null)
                                    {
                                        registryUnitEnumE.Dispose();
                                    }
                                }

                                registryUnitEnumE = null;

                                // The second pass over the same subjects, through possession
                                // shares.
                                registryUnitEnumF = ((EGB_ObiektReferencyjny)subjectAddress).IncomingReferences
                                    .OfType<EGB_Podmiot>()
                                    .SelectMany(holder => ((EGB_ObiektReferencyjny)holder).IncomingReferences
                                        .OfType<EGB_UdzialWeWladaniu>()
                                        .Select(share => share.PrzedmiotUdzialuWladania?.TargetObject)
                                        .Where(unit => unit != null))
                                    .GetEnumerator();

                                try
                                {
                                    while (registryUnitEnumF.MoveNext())
                                    {
                                        pendingRegistryUnit = registryUnitEnumF.Current;
                                        units.AddRange(((EGB_ObiektReferencyjny)pendingRegistryUnit).IncomingReferences.OfType<CadastralObject>());
                                        units.AddRange((IEnumerable<CadastralObject>)((EGB_ObiektReferencyjny)pendingRegistryUnit).IncomingReferences
                                            .Where(reference => reference is EGB_LokalSamodzielny)
                                            .Select(reference => (reference as EGB_LokalSamodzielny).BudynekZWyodrebnionymLokalem?.TargetObject));
                                        pendingRegistryUnit = null;
                                    }
                                }
                                finally
                                {
                                    if (registryUnitEnumF != null)
                                    {
                                        registryUnitEnumF.Dispose();
                                    }
                                }

                                registryUnitEnumF = null;
                            }
                            else if ((kind = label as CadastralObject) != null)
                            {
                                // The object is already a cadastral object, so its own geometry is
                                // looked up.
                                units.Add(kind);
                            }

                            // All type-test fields are reset so that no test result from this
                            // entry survives into the next one.
                            standaloneUnit = null;
                            apartmentUnit = null;
                            change = null;
                            technicalReport = null;
                            document = null;
                            registryUnit = null;
                            subject = null;
                            ownershipShare = null;
                            possessionShare = null;
                            propertyAddress = null;
                            subjectAddress = null;
                            kind = null;
                            label = null;

                            // Looks up each collected object's geometry by its Id in the shared
                            // index.
                            kindEnumerator = units.GetEnumerator();

                            try
                            {
                                while (kindEnumerator.MoveNext())
                                {
                                    currentKind = kindEnumerator.Current;

                                    // Null objects and objects whose Id is missing from the index
                                    // are skipped. An object reached by two routes adds its
                                    // geometry twice, which does not change the Any test below.
                                    if (currentKind != null && Owner.GeometryIndex.NtsGeometries.ContainsKey(((Feature)(object)currentKind).Id))
                                    {
                                        geometries.Add(Owner.GeometryIndex.NtsGeometries[((Feature)(object)currentKind).Id]);
                                    }

                                    currentKind = null;
                                }
                            }
                            finally
                            {
                                kindEnumerator.Dispose();
                            }

                            // Resets the struct enumerator field and drops the list once lookup is
                            // done.
                            kindEnumerator = default(List<CadastralObject>.Enumerator);
                            units = null;
                        }

                        // The predicate is set once, on the first entry to reach this point, to
                        // MatchesIntersection, and reused for every later entry.
                        if (context.predicate == null)
                        {
                            context.predicate = context.MatchesIntersection;
                        }

                        // Any stops at the first geometry that passes. An entry with no geometries
                        // at all, from WKT or from the index, is never yielded.
                        if (geometries.Any(context.predicate))
                        {
                            // Yields the record. State 1 makes the next call resume at case 1, and
                            // `entries` stays open between calls.
                            current = entry;
                            state = 1;
                            finished = true;
                            return true;
                        }

                        // A non-matching entry is released before the loop fetches the next one.
                        geometries = null;
                        entry = null;
                    }

                    // Source exhausted: the entry enumerator is handed to DisposeEntries and
                    // dropped, and false is returned.
                    DisposeEntries();
                    entries = null;
                    finished = true;
                    return false;
                }
                finally
                {
                    // Reached with `finished` false only when an exception is escaping, in which
                    // case the iterator is disposed before the exception propagates.
                    if (!finished)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }
        }
    }
}
