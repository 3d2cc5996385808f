/*
 * Compares two standalone-unit records and turns every difference into a flat stream of
 * ReferenceRecord entries. The generic object comparison runs first, then a fixed sequence of
 * per-property comparisons, each handed to CompareValues or, for the two area fields, to
 * DiffAreas. Every emitted record gets the same identifying fields and carries both source units,
 * so a consumer can group or trace entries without re-reading the inputs. Because the method is an
 * iterator, nothing is compared until the result is enumerated, and enumerating it twice repeats
 * all the work.
 */
using System.Collections.Generic;
using App.Strings;
using Cadastre;
using GMLLib2.EGiB;
using GMLLib2.GML;

namespace Cadastre
{
    public static partial class RelationQueries
    {
            /// <summary>
            /// Either argument may be null. The null-conditional accesses pass null down to the
            /// helpers instead of throwing here, so how a missing side is reported depends on those
            /// helpers. Output order follows the order of the loops below, from the generic
            /// comparison through to the address.
            /// </summary>
            private static IEnumerable<ReferenceRecord> DiffStandaloneUnits(EGB_LokalSamodzielny firstUnit, EGB_LokalSamodzielny secondUnit)
            {
                // This runs once per enumeration, on the first MoveNext, and the value is shared
                // by all records produced for this pair.
                string importDate = StringDecoder.Text152();
                // Both identifiers become null when a unit or its IdIIP is missing, so records
                // from a one-sided comparison carry a null Name or ShortName.
                string firstLocalId = firstUnit?.IdIIP?.LokalnyId;
                // Despite its name, this holds the second unit's local identifier. Together with
                // firstLocalId, it lets each record name both sides of the pair.
                string entryKind = secondUnit?.IdIIP?.LokalnyId;


                // DiffObjects
                foreach (ReferenceRecord pairItem in DiffObjects(firstUnit, secondUnit))
                {
                    // Records from the generic comparison keep the helper's own Note, whereas the
                    // property loops below replace it with a fixed label.
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = pairItem.Note, Reference = pairItem.Reference, Key = pairItem.Key, Payload = firstUnit, Tag = secondUnit };
                }

                // NumerLokalu
                foreach (ReferenceRecord typeItem in CompareValues(firstUnit?.IdLokalu, secondUnit?.IdLokalu))
                {
                    // Only Reference and Key are taken from the helper's item. Its Note is
                    // replaced by the label, so any detail CompareValues writes into Note is not
                    // passed on.
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text153(), Reference = typeItem.Reference, Key = typeItem.Key, Payload = firstUnit, Tag = secondUnit };
                }

                // NumerPorzadkowyLokalu
                foreach (ReferenceRecord areaItem in CompareValues(firstUnit?.NumerPorzadkowyLokalu, secondUnit?.NumerPorzadkowyLokalu))
                {
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text154(), Reference = areaItem.Reference, Key = areaItem.Key, Payload = firstUnit, Tag = secondUnit };
                }

                // RodzajLokalu
                foreach (ReferenceRecord descriptionItem in CompareValues(firstUnit?.RodzajLokalu, secondUnit?.RodzajLokalu))
                {
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text155(), Reference = descriptionItem.Reference, Key = descriptionItem.Key, Payload = firstUnit, Tag = secondUnit };
                }
                
                foreach (ReferenceRecord buildingIdItem in CompareValues(firstUnit?.DokumentWlasnosci, secondUnit?.DokumentWlasnosci))
                {
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text117(), Reference = buildingIdItem.Reference, Key = buildingIdItem.Key, Payload = firstUnit, Tag = secondUnit };
                }

                foreach (ReferenceRecord buildingItem in CompareValues(firstUnit?.NumerKW, secondUnit?.NumerKW))
                {
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text118(), Reference = buildingItem.Reference, Key = buildingItem.Key, Payload = firstUnit, Tag = secondUnit };
                }

                // Area differences keep the helper's Note and append it after the label. For
                // example, a label "A" and a helper note "B" give "AB", because no separator is
                // inserted here.
                foreach (ReferenceRecord sectionItem in DiffAreas(firstUnit?.PowUzytkowaLokalu, secondUnit?.PowUzytkowaLokalu))
                {
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text156() + sectionItem.Note, Reference = sectionItem.Reference, Key = sectionItem.Key, Payload = firstUnit, Tag = secondUnit };
                }

                foreach (ReferenceRecord ownerItem in CompareValues(firstUnit?.LiczbaPomieszczenPrzynaleznych, secondUnit?.LiczbaPomieszczenPrzynaleznych))
                {
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text157(), Reference = ownerItem.Reference, Key = ownerItem.Key, Payload = firstUnit, Tag = secondUnit };
                }

                // This applies the same label-plus-note joining as the first area field above,
                // here to the second area field.
                foreach (ReferenceRecord rentalItem in DiffAreas(firstUnit?.PowPomieszczenPrzynaleznychDoLokalu, secondUnit?.PowPomieszczenPrzynaleznychDoLokalu))
                {
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text158() + rentalItem.Note, Reference = rentalItem.Reference, Key = rentalItem.Key, Payload = firstUnit, Tag = secondUnit };
                }

                foreach (ReferenceRecord contractItem in CompareValues(firstUnit?.NrKondygnacji, secondUnit?.NrKondygnacji))
                {
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text159(), Reference = contractItem.Reference, Key = contractItem.Key, Payload = firstUnit, Tag = secondUnit };
                }

                foreach (ReferenceRecord additionalInfoItem in CompareValues(firstUnit?.DodatkoweInformacje, secondUnit?.DodatkoweInformacje))
                {
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text75(), Reference = additionalInfoItem.Reference, Key = additionalInfoItem.Key, Payload = firstUnit, Tag = secondUnit };
                }

                foreach (ReferenceRecord meterItem in CompareValues(firstUnit?.PomPrzynalezne, secondUnit?.PomPrzynalezne))
                {
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text160(), Reference = meterItem.Reference, Key = meterItem.Key, Payload = firstUnit, Tag = secondUnit };
                }

                foreach (ReferenceRecord registerUnitItem in CompareValues(firstUnit?.JrDlaLokalu, secondUnit?.JrDlaLokalu))
                {
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text161(), Reference = registerUnitItem.Reference, Key = registerUnitItem.Key, Payload = firstUnit, Tag = secondUnit };
                }

                foreach (ReferenceRecord accessItem in CompareValues(firstUnit?.BudynekZWyodrebnionymLokalem, secondUnit?.BudynekZWyodrebnionymLokalem))
                {
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text162(), Reference = accessItem.Reference, Key = accessItem.Key, Payload = firstUnit, Tag = secondUnit };
                }

                foreach (ReferenceRecord addressItem in CompareValues(firstUnit?.AdresLokalu, secondUnit?.AdresLokalu))
                {
                    // The address is compared last, so its differences always come after all
                    // others for the pair.
                    yield return new ReferenceRecord { Name = firstLocalId, ShortName = entryKind, Description = importDate, Note = StringDecoder.Text163(), Reference = addressItem.Reference, Key = addressItem.Key, Payload = firstUnit, Tag = secondUnit };
                }
            }
    }
}
