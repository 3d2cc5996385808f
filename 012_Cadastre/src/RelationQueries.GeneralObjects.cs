/*
 * Compares pairs of cadastral objects field by field and turns each difference into a
 * ReferenceRecord, produced lazily through iterators. DiffPurposes treats a whole list of nullable
 * purpose enums as one value. DiffObjects covers the identifier, document and technical operat
 * lists, and the bases for creating and deleting an object version. DiffOperats covers the
 * descriptive fields of a technical operat. Each record carries both local identifiers, a
 * StringDecoder note naming the compared field, the two differing values from CompareValues, and
 * the two compared objects as Payload and Tag.
 */
using System.Collections.Generic;
using System.Linq;
using App.Strings;
using EGB = GMLLib2.EGiB;
using GES = GMLLib2.GESUT;
using RCN = GMLLib2.RCN;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Yields at most one record: none when AreEqual finds the string forms of both lists
        /// equal, otherwise one whose Reference and Key hold each side's names joined with the
        /// Text28 separator. A null list gives a null text rather than a joined one. For example,
        /// [A, B] against [A] differs, so one record comes out with Payload [A, B] and Tag [A].
        /// </summary>
        internal static IEnumerable<ReferenceRecord> DiffPurposes(this List<RCN.RCN_PrzeznaczenieWMPZP?> purposes, List<RCN.RCN_PrzeznaczenieWMPZP?> otherPurposes)
        {
            // Values are compared as strings. A null entry becomes an empty string through
            // Nullable.ToString instead of throwing, and the ?. operator keeps a null list as
            // null.
            List<string> typeNames = purposes?.Select(purpose => purpose.ToString()).ToList();
            List<string> otherTypeNames = otherPurposes?.Select(purpose => purpose.ToString()).ToList();

            // yield break ends the iterator, so equal lists give an empty sequence, never null.
            if (AreEqual(typeNames, otherTypeNames)) yield break;

            // Payload and Tag keep the typed enum lists, so consumers get the original values
            // beside the joined text.
            yield return new ReferenceRecord
            {
                Reference = typeNames == null ? null : StringListExtensions.JoinNonEmpty(typeNames, StringDecoder.Text28()),
                Key = otherTypeNames == null ? null : StringListExtensions.JoinNonEmpty(otherTypeNames, StringDecoder.Text28()),
                Payload = purposes,
                Tag = otherPurposes
            };
        }
        /// <summary>
        /// The identifier is always compared. Document and operat lists are skipped while
        /// IgnoreDocuments is true, and the creation and deletion bases while IgnoreChanges is
        /// true. Both flags are read only when enumeration reaches their checks. Either argument
        /// may be null, because every field read goes through ?. and becomes null. Records come out
        /// in a fixed order: identifier, documents, operats, creation, deletion.
        /// </summary>
        internal static IEnumerable<ReferenceRecord> DiffObjects(this EGB.EGB_OgolnyObiekt obj, EGB.EGB_OgolnyObiekt otherObject)
        {
            // Every record below copies these identifiers into Name and ShortName, so a difference
            // in any field can be traced back to the two objects.
            var localId = obj?.IdIIP?.LokalnyId;
            var otherLocalId = otherObject?.IdIIP?.LokalnyId;

            // Each item CompareValues yields for this pair becomes one record, tagged with the
            // Text39 note.
            foreach (var identity in CompareValues(localId, otherLocalId))
            {
                yield return new ReferenceRecord
                {
                    Name = localId,
                    ShortName = otherLocalId,
                    Note = StringDecoder.Text39(),
                    Reference = identity.Reference,
                    Key = identity.Key,
                    Payload = obj,
                    Tag = otherObject
                };
            }

            // The documents and operats below are compared only when this flag is false.
            if (!IgnoreDocuments)
            {
                var documents = obj?.Dokument2;
                var otherDocuments = otherObject?.Dokument2;
                // The whole list gives one record when it differs, as the enum lists do.
                foreach (var document in CompareValues(documents, otherDocuments))
                {
                    yield return new ReferenceRecord
                    {
                        Name = localId,
                        ShortName = otherLocalId,
                        Note = StringDecoder.Text40(),
                        Reference = document.Reference,
                        Key = document.Key,
                        Payload = obj,
                        Tag = otherObject
                    };
                }

                // The operat lists are compared as whole values, just as the documents are, and
                // are tagged with the Text41 note.
                var operats = obj?.OperatTechniczny2;
                var otherOperats = otherObject?.OperatTechniczny2;
                foreach (var operat in CompareValues(operats, otherOperats))
                {
                    yield return new ReferenceRecord
                    {
                        Name = localId,
                        ShortName = otherLocalId,
                        Note = StringDecoder.Text41(),
                        Reference = operat.Reference,
                        Key = operat.Key,
                        Payload = obj,
                        Tag = otherObject
                    };
                }
            }

            // The creation and deletion bases are compared only when IgnoreChanges is false.
            if (!IgnoreChanges)
            {
                var creation = obj?.PodstawaUtworzeniaWersjiObiektu;
                var otherCreation = otherObject?.PodstawaUtworzeniaWersjiObiektu;
                foreach (var change in CompareValues(creation, otherCreation))
                {
                    yield return new ReferenceRecord
                    {
                        Name = localId,
                        ShortName = otherLocalId,
                        Note = StringDecoder.Text42(),
                        Reference = change.Reference,
                        Key = change.Key,
                        Payload = obj,
                        Tag = otherObject
                    };
                }

                // The deletion basis gets its own note, Text43, so a consumer can tell it from a
                // creation-basis difference.
                var deletion = obj?.PodstawaUsunieciaObiektu;
                var otherDeletion = otherObject?.PodstawaUsunieciaObiektu;
                foreach (var change in CompareValues(deletion, otherDeletion))
                {
                    yield return new ReferenceRecord
                    {
                        Name = localId,
                        ShortName = otherLocalId,
                        Note = StringDecoder.Text43(),
                        Reference = change.Reference,
                        Key = change.Key,
                        Payload = obj,
                        Tag = otherObject
                    };
                }
            }
        }
        /// <summary>
        /// Compares six operat fields in a fixed order: reception date, drafting date, identifier,
        /// creator name, description and network resource. No flag gates any of them, unlike in
        /// DiffObjects. Every record sets Description to the same Text44 value, which DiffObjects
        /// leaves unset, so consumers can tell operat records from general object records.
        /// </summary>
        internal static IEnumerable<ReferenceRecord> DiffOperats(this EGB.EGB_OperatTechniczny operat, EGB.EGB_OperatTechniczny otherOperat)
        {
            // Decoded once and shared by every record this call yields.
            var recordKind = StringDecoder.Text44();
            var localId = operat?.IdIIP?.LokalnyId;
            var otherLocalId = otherOperat?.IdIIP?.LokalnyId;
            var reception = operat?.DataPrzyjeciaDoPZGIK;
            var otherReception = otherOperat?.DataPrzyjeciaDoPZGIK;
            // Every field below follows the same pattern: one record per item CompareValues
            // yields, and a distinct note from Text45 to Text50.
            foreach (var item in CompareValues(reception, otherReception))
            {
                yield return new ReferenceRecord
                {
                    Name = localId,
                    ShortName = otherLocalId,
                    Description = recordKind,
                    Note = StringDecoder.Text45(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = operat,
                    Tag = otherOperat
                };
            }
            var drafting = operat?.DataSporzadzenia;
            var otherDrafting = otherOperat?.DataSporzadzenia;
            foreach (var item in CompareValues(drafting, otherDrafting))
            {
                yield return new ReferenceRecord
                {
                    Name = localId,
                    ShortName = otherLocalId,
                    Description = recordKind,
                    Note = StringDecoder.Text46(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = operat,
                    Tag = otherOperat
                };
            }
            // Identifiers are compared by value, alongside the local identifiers that name the
            // record.
            var identifier = operat?.IdentyfikatorOperatuWgPZGIK;
            var otherIdentifier = otherOperat?.IdentyfikatorOperatuWgPZGIK;
            foreach (var item in CompareValues(identifier, otherIdentifier))
            {
                yield return new ReferenceRecord
                {
                    Name = localId,
                    ShortName = otherLocalId,
                    Description = recordKind,
                    Note = StringDecoder.Text47(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = operat,
                    Tag = otherOperat
                };
            }
            var creator = operat?.NazwaTworcy;
            var otherCreator = otherOperat?.NazwaTworcy;
            foreach (var item in CompareValues(creator, otherCreator))
            {
                yield return new ReferenceRecord
                {
                    Name = localId,
                    ShortName = otherLocalId,
                    Description = recordKind,
                    Note = StringDecoder.Text48(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = operat,
                    Tag = otherOperat
                };
            }
            var description = operat?.OpisOperatu;
            var otherDescription = otherOperat?.OpisOperatu;
            foreach (var item in CompareValues(description, otherDescription))
            {
                yield return new ReferenceRecord
                {
                    Name = localId,
                    ShortName = otherLocalId,
                    Description = recordKind,
                    Note = StringDecoder.Text49(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = operat,
                    Tag = otherOperat
                };
            }
            // The network resource is the last field compared, so its records come after all the
            // others.
            var resource = operat?.ZasobSieciowy;
            var otherResource = otherOperat?.ZasobSieciowy;
            foreach (var item in CompareValues(resource, otherResource))
            {
                yield return new ReferenceRecord
                {
                    Name = localId,
                    ShortName = otherLocalId,
                    Description = recordKind,
                    Note = StringDecoder.Text50(),
                    Reference = item.Reference,
                    Key = item.Key,
                    Payload = operat,
                    Tag = otherOperat
                };
            }
        }
    }
}
