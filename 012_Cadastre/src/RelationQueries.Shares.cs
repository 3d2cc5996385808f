/*
 * Turns the differences between two ownership or possession share objects into a flat stream of
 * ReferenceRecord rows for display or reporting. Each overload first relays whatever DiffObjects
 * yields for the pair. The ownership overload then runs CompareValues over seven named properties
 * in a fixed order. Every emitted record carries both local identifiers, a common label, and the
 * two source objects, so a consumer can tell which pair produced a row. Both methods are
 * iterators, so nothing is read or compared until the caller enumerates the result.
 */
using System.Collections.Generic;
using GMLLib2.EGiB;
using GMLLib2.GML;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Yields DiffObjects rows first, then property rows in this order: RodzajPrawa, the
        /// numerator, the denominator, DataNabycia, PodmiotUdzialuWlasnosci,
        /// PrzedmiotUdzialuWlasnosci, UdzialWNieruchomosciWspolnej. For example, if DiffObjects
        /// yields one row and only the denominators differ with one row, the caller receives two
        /// records, the DiffObjects one first.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareFeatures(EGB_UdzialWeWlasnosci share, EGB_UdzialWeWlasnosci otherShare)
        {
            // Every record from this method shares this one label in Description, as does the
            // possession overload below.
            string shareLabel = App.Strings.StringDecoder.Text196();

            // The null-conditional chain leaves the identifier null rather than throwing when a
            // share or its IdIIP is null, and the comparisons still run.
            string firstOwnerId = share?.IdIIP?.LokalnyId;
            string secondOwnerId = otherShare?.IdIIP?.LokalnyId;

            // Keeps the inner record's Note, Reference and Key and only restamps the identifiers,
            // label and source objects.
            foreach (ReferenceRecord currentOwner in DiffObjects(share, otherShare))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = firstOwnerId;
                record.ShortName = secondOwnerId;
                record.Description = shareLabel;
                record.Note = currentOwner.Note;
                record.Reference = currentOwner.Reference;
                record.Key = currentOwner.Key;
                // Payload always holds the first argument and Tag the second, so a consumer can
                // reach the full objects behind any row.
                record.Payload = share;
                record.Tag = otherShare;

                yield return record;
            }

            // For this property and the next three, Note is replaced with a fixed text, so any
            // Note that CompareValues produced is dropped.
            foreach (ReferenceRecord currentRightType in CompareValues(share?.RodzajPrawa, otherShare?.RodzajPrawa))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = firstOwnerId;
                record.ShortName = secondOwnerId;
                record.Description = shareLabel;
                record.Note = App.Strings.StringDecoder.Text197();
                record.Reference = currentRightType.Reference;
                record.Key = currentRightType.Key;
                record.Payload = share;
                record.Tag = otherShare;

                yield return record;
            }
            // Numerator and denominator are compared separately, so a change to both parts of the
            // fraction yields rows from each loop, not one combined row.
            foreach (ReferenceRecord currentNumerator in CompareValues(share?.LicznikUlamkaOkreslajacegoWartoscUdzialu, otherShare?.LicznikUlamkaOkreslajacegoWartoscUdzialu))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = firstOwnerId;
                record.ShortName = secondOwnerId;
                record.Description = shareLabel;
                record.Note = App.Strings.StringDecoder.Text198();
                record.Reference = currentNumerator.Reference;
                record.Key = currentNumerator.Key;
                record.Payload = share;
                record.Tag = otherShare;

                yield return record;
            }
            foreach (ReferenceRecord currentDenominator in CompareValues(share?.MianownikUlamkaOkreslajacegoWartoscUdzialu, otherShare?.MianownikUlamkaOkreslajacegoWartoscUdzialu))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = firstOwnerId;
                record.ShortName = secondOwnerId;
                record.Description = shareLabel;
                record.Note = App.Strings.StringDecoder.Text199();
                record.Reference = currentDenominator.Reference;
                record.Key = currentDenominator.Key;
                record.Payload = share;
                record.Tag = otherShare;

                yield return record;
            }
            foreach (ReferenceRecord currentAcquisitionDate in CompareValues(share?.DataNabycia, otherShare?.DataNabycia))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = firstOwnerId;
                record.ShortName = secondOwnerId;
                record.Description = shareLabel;
                record.Note = App.Strings.StringDecoder.Text200();
                record.Reference = currentAcquisitionDate.Reference;
                record.Key = currentAcquisitionDate.Key;
                record.Payload = share;
                record.Tag = otherShare;

                yield return record;
            }
            // This loop and the next differ from the simple value comparisons because they keep
            // detail from the inner result.
            foreach (ReferenceRecord currentHolder in CompareValues(share?.PodmiotUdzialuWlasnosci, otherShare?.PodmiotUdzialuWlasnosci))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = firstOwnerId;
                record.ShortName = secondOwnerId;
                record.Description = shareLabel;
                // The fixed text is prefixed to the inner Note; in C# concatenating a null Note
                // adds nothing, so the prefix then stands alone.
                record.Note = App.Strings.StringDecoder.Text201() + currentHolder.Note;
                record.Reference = currentHolder.Reference;
                record.Key = currentHolder.Key;
                record.Payload = share;
                record.Tag = otherShare;

                yield return record;
            }
            foreach (ReferenceRecord currentSubject in CompareValues(share?.PrzedmiotUdzialuWlasnosci, otherShare?.PrzedmiotUdzialuWlasnosci))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = firstOwnerId;
                record.ShortName = secondOwnerId;
                record.Description = shareLabel;
                // Same prefixing as for the holder, with its own fixed text.
                record.Note = App.Strings.StringDecoder.Text202() + currentSubject.Note;
                record.Reference = currentSubject.Reference;
                record.Key = currentSubject.Key;
                record.Payload = share;
                record.Tag = otherShare;

                yield return record;
            }
            // Last comparison; enumeration of the result ends after this loop.
            foreach (ReferenceRecord currentProperty in CompareValues(share?.UdzialWNieruchomosciWspolnej, otherShare?.UdzialWNieruchomosciWspolnej))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = firstOwnerId;
                record.ShortName = secondOwnerId;
                record.Description = shareLabel;
                record.Note = App.Strings.StringDecoder.Text203();
                record.Reference = currentProperty.Reference;
                record.Key = currentProperty.Key;
                record.Payload = share;
                record.Tag = otherShare;

                yield return record;
            }
        }

        /// <summary>
        /// Overload for the possession share type; it reuses the same label text but compares no
        /// individual properties itself.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareFeatures(EGB_UdzialWeWladaniu oldShare, EGB_UdzialWeWladaniu newShare)
        {
            string changeType = App.Strings.StringDecoder.Text196();

            string oldId = oldShare?.IdIIP?.LokalnyId;
            string newId = newShare?.IdIIP?.LokalnyId;

            // Only the DiffObjects results are relayed here, restamped with the old and new
            // identifiers and with oldShare in Payload and newShare in Tag.
            foreach (ReferenceRecord currentOwner in DiffObjects(oldShare, newShare))
            {
                ReferenceRecord record = new ReferenceRecord();
                record.Name = oldId;
                record.ShortName = newId;
                record.Description = changeType;
                record.Note = currentOwner.Note;
                record.Reference = currentOwner.Reference;
                record.Key = currentOwner.Key;
                record.Payload = oldShare;
                record.Tag = newShare;

                yield return record;
            }
        }
    }
}
