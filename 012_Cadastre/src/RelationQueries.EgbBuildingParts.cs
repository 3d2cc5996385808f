/*
 * Compares two versions of a building-attached object, or two building blocks, and reports each
 * difference as a ReferenceRecord. Both methods first pass the pair to DiffObjects, then run
 * CompareValues on each specific property in a fixed order. Every result is wrapped with the same
 * identifying fields: both local ids and both original objects. Both are iterators, so no
 * comparison runs until the caller enumerates the result, and each new enumeration repeats the
 * work.
 */
using System;
using System.Collections.Generic;

using GMLLib2;
using GMLLib2.GML;
using GMLLib2.EGiB;

using App.Strings;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Either argument may be null: every member access is null-conditional, so a missing side
        /// reaches DiffObjects and CompareValues as null rather than throwing here.
        /// </summary>
        private static IEnumerable<ReferenceRecord> DiffBuildingAttachments(EGB_ObiektTrwaleZwiazanyZBudynkiem firstObject, EGB_ObiektTrwaleZwiazanyZBudynkiem secondObject)
        {
            // Set once before the loops so every yielded record shares the same Description, Name
            // (first local id) and ShortName (second local id); with a null object or IdIIP the
            // matching id is null.
            string relationType = StringDecoder.Text144(), firstId = firstObject?.IdIIP?.LokalnyId, secondId = secondObject?.IdIIP?.LokalnyId;
            foreach (var objectRelation in DiffObjects(firstObject, secondObject))
            {
                // Object-level records keep the Note that DiffObjects supplied, while every later
                // loop sets a fixed decoded label for the property being compared.
                yield return new ReferenceRecord() { Note = objectRelation.Note, Reference = objectRelation.Reference, Key = objectRelation.Key, Description = relationType, Name = firstId, ShortName = secondId, Payload = firstObject, Tag = secondObject };
            }
            foreach (var geometryRelation in CompareValues(firstObject?.Geometria, secondObject?.Geometria))
            {
                // Payload and Tag hold the whole first and second objects, not just the values
                // that differ.
                yield return new ReferenceRecord() { Note = StringDecoder.Text68(), Reference = geometryRelation.Reference, Key = geometryRelation.Key, Description = relationType, Name = firstId, ShortName = secondId, Payload = firstObject, Tag = secondObject };
            }
            foreach (var directionRelation in CompareValues(firstObject?.PoliliniaKierunkowa, secondObject?.PoliliniaKierunkowa))
            {
                yield return new ReferenceRecord() { Note = StringDecoder.Text145(), Reference = directionRelation.Reference, Key = directionRelation.Key, Description = relationType, Name = firstId, ShortName = secondId, Payload = firstObject, Tag = secondObject };
            }
            // Enum
            foreach (var kindRelation in CompareValues((Enum)firstObject?.RodzajObiektuZwiazanegoZBudynkiem, (Enum)secondObject?.RodzajObiektuZwiazanegoZBudynkiem))
            {
                // The loop above casts each kind value to System.Enum, which boxes it; when an
                // object is null, the null-conditional result becomes a null Enum reference
                // instead of failing.
                yield return new ReferenceRecord() { Note = StringDecoder.Text146(), Reference = kindRelation.Reference, Key = kindRelation.Key, Description = relationType, Name = firstId, ShortName = secondId, Payload = firstObject, Tag = secondObject };
            }
            // BudynekZElementamiZwiazanymi (GML.Reference<,>)
            foreach (var storeyReference in CompareValues(firstObject?.BudynekZElementamiZwiazanymi, secondObject?.BudynekZElementamiZwiazanymi))
            {
                // Records come out in loop order, so for any pair this reference comparison is
                // always reported last.
                yield return new ReferenceRecord() { Note = StringDecoder.Text147(), Reference = storeyReference.Reference, Key = storeyReference.Key, Description = relationType, Name = firstId, ShortName = secondId, Payload = firstObject, Tag = secondObject };
            }
        }
        /// <summary>
        /// Follows the same pattern as DiffBuildingAttachments, applied to building blocks with a
        /// longer list of compared properties.
        /// </summary>
        private static IEnumerable<ReferenceRecord> DiffBuildingBlocks(EGB_BlokBudynku firstBlock, EGB_BlokBudynku secondBlock)
        {
            // Despite its name, firstBlockId holds a decoded label used as Description, and
            // categoryLabel holds the second block's local id used as ShortName.
            string firstBlockId = StringDecoder.Text138(), firstId = firstBlock?.IdIIP?.LokalnyId, categoryLabel = secondBlock?.IdIIP?.LokalnyId;
            foreach (var objectRelation in DiffObjects(firstBlock, secondBlock))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = categoryLabel, Description = firstBlockId, Note = objectRelation.Note, Reference = objectRelation.Reference, Key = objectRelation.Key, Payload = firstBlock, Tag = secondBlock };
            }
            foreach (var geometryRelation in CompareValues(firstBlock?.Geometria, secondBlock?.Geometria))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = categoryLabel, Description = firstBlockId, Note = StringDecoder.Text68(), Reference = geometryRelation.Reference, Key = geometryRelation.Key, Payload = firstBlock, Tag = secondBlock };
            }
            // Enum
            foreach (var kindRelation in CompareValues((Enum)firstBlock?.RodzajBloku, (Enum)secondBlock?.RodzajBloku))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = categoryLabel, Description = firstBlockId, Note = StringDecoder.Text139(), Reference = kindRelation.Reference, Key = kindRelation.Key, Payload = firstBlock, Tag = secondBlock };
            }
            // string
            foreach (var labelRelation in CompareValues(firstBlock?.OznaczenieBloku, secondBlock?.OznaczenieBloku))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = categoryLabel, Description = firstBlockId, Note = StringDecoder.Text140(), Reference = labelRelation.Reference, Key = labelRelation.Key, Payload = firstBlock, Tag = secondBlock };
            }
            // int
            foreach (var highestStoreyRelation in CompareValues(firstBlock?.NumerNajwyzszejKondygnacji, secondBlock?.NumerNajwyzszejKondygnacji))
            {
                // Highest and lowest storey numbers are compared in separate loops, highest first,
                // so each bound gets its own records under its own Note.
                yield return new ReferenceRecord() { Name = firstId, ShortName = categoryLabel, Description = firstBlockId, Note = StringDecoder.Text141(), Reference = highestStoreyRelation.Reference, Key = highestStoreyRelation.Key, Payload = firstBlock, Tag = secondBlock };
            }
            foreach (var lowestStoreyRelation in CompareValues(firstBlock?.NumerNajnizszejKondygnacji, secondBlock?.NumerNajnizszejKondygnacji))
            {
                yield return new ReferenceRecord() { Name = firstId, ShortName = categoryLabel, Description = firstBlockId, Note = StringDecoder.Text142(), Reference = lowestStoreyRelation.Reference, Key = lowestStoreyRelation.Key, Payload = firstBlock, Tag = secondBlock };
            }
            // Reference
            foreach (var partItem7 in CompareValues(firstBlock?.BudynekZBlokiemBud, secondBlock?.BudynekZBlokiemBud))
            {
                // As in the other method, the reference comparison runs last, after geometry,
                // kind, label and both storey numbers.
                yield return new ReferenceRecord() { Name = firstId, ShortName = categoryLabel, Description = firstBlockId, Note = StringDecoder.Text143(), Reference = partItem7.Reference, Key = partItem7.Key, Payload = firstBlock, Tag = secondBlock };
            }
        }
    }
}
