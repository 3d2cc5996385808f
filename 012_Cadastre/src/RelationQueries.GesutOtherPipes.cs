/*
 * Compares two utility pipes of the same kind (heating, telecom, special or unidentified) and
 * turns each difference into a ReferenceRecord. Each method first passes on what DiffConduits
 * yields for the shared attributes. It then runs CompareValues over the kind's own attributes, one
 * loop per attribute. Every record carries the first pipe's local id as Name, the second's as
 * ShortName, a per-kind description, and both pipes as Payload and Tag. The methods are iterators,
 * so no lookup or comparison runs until the caller enumerates the result.
 */
using System.Collections.Generic;
using App.Strings;
using GMLLib2.GESUT;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Yields the shared-attribute records, then those for TypPrzewodu, then those for
        /// Srednica, always in that order. The total is the sum of the three enumerations: for
        /// example, 2 records from DiffConduits and 1 from each CompareValues call gives 4.
        /// </summary>
        private static IEnumerable<ReferenceRecord> HeatingPipeEntries(GES_PrzewodCieplowniczy firstPipe, GES_PrzewodCieplowniczy pipeB)
        {
            string description = StringDecoder.Text238();
            // The null-conditional chain gives a null Name instead of throwing when a pipe or its
            // IdIIP is missing; ShortName below follows the same rule for the second pipe.
            string name = firstPipe?.IdIIP?.LokalnyId;
            string shortName = pipeB?.IdIIP?.LokalnyId;

            // Attributes shared by every pipe kind come first and keep the note DiffConduits gave
            // them. The later loops set a fixed label naming the compared attribute instead.
            foreach (ReferenceRecord change in DiffConduits(firstPipe, pipeB))
            {
                // Only Note, Reference and Key come from the inner record. The identifying fields
                // are rebuilt, so every record from this method names the same pair of pipes.
                yield return new ReferenceRecord
                {
                    Name = name,
                    ShortName = shortName,
                    Description = description,
                    Note = change.Note,
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = firstPipe,
                    Tag = pipeB
                };
            }

            // The Note produced by CompareValues is dropped in favour of Text230. The same label
            // marks TypPrzewodu in the telecom and special methods, so this attribute reads the
            // same for every kind that has it.
            foreach (ReferenceRecord change in CompareValues(firstPipe?.TypPrzewodu, pipeB?.TypPrzewodu))
            {
                yield return new ReferenceRecord
                {
                    Name = name,
                    ShortName = shortName,
                    Description = description,
                    Note = StringDecoder.Text230(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = firstPipe,
                    Tag = pipeB
                };
            }

            // Text231 labels Srednica here and in the special and unidentified methods.
            foreach (ReferenceRecord change in CompareValues(firstPipe?.Srednica, pipeB?.Srednica))
            {
                yield return new ReferenceRecord
                {
                    Name = name,
                    ShortName = shortName,
                    Description = description,
                    Note = StringDecoder.Text231(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = firstPipe,
                    Tag = pipeB
                };
            }
        }

        /// <summary>
        /// Same pattern as the heating method, but the second kind-specific attribute is Wiazka
        /// instead of Srednica, and the description comes from Text239.
        /// </summary>
        private static IEnumerable<ReferenceRecord> TelecomPipeEntries(GES_PrzewodTelekomunikacyjny pipeA, GES_PrzewodTelekomunikacyjny pipeB)
        {
            string description = StringDecoder.Text239();
            string name = pipeA?.IdIIP?.LokalnyId;
            string shortName = pipeB?.IdIIP?.LokalnyId;

            foreach (ReferenceRecord change in DiffConduits(pipeA, pipeB))
            {
                yield return new ReferenceRecord
                {
                    Name = name,
                    ShortName = shortName,
                    Description = description,
                    Note = change.Note,
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = pipeA,
                    Tag = pipeB
                };
            }

            // Reuses Text230 so a TypPrzewodu difference on a telecom pipe carries the same note
            // as on the other kinds.
            foreach (ReferenceRecord change in CompareValues(pipeA?.TypPrzewodu, pipeB?.TypPrzewodu))
            {
                yield return new ReferenceRecord
                {
                    Name = name,
                    ShortName = shortName,
                    Description = description,
                    Note = StringDecoder.Text230(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = pipeA,
                    Tag = pipeB
                };
            }

            // Text240 appears only in this loop, since Wiazka is compared for telecom pipes alone.
            foreach (ReferenceRecord change in CompareValues(pipeA?.Wiazka, pipeB?.Wiazka))
            {
                yield return new ReferenceRecord
                {
                    Name = name,
                    ShortName = shortName,
                    Description = description,
                    Note = StringDecoder.Text240(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = pipeA,
                    Tag = pipeB
                };
            }
        }

        /// <summary>
        /// Compares the same attributes in the same order as the heating method; the records differ
        /// only in the description taken from Text241.
        /// </summary>
        private static IEnumerable<ReferenceRecord> SpecialPipeEntries(GES_PrzewodSpecjalny pipeA, GES_PrzewodSpecjalny pipeB)
        {
            string description = StringDecoder.Text241();
            string name = pipeA?.IdIIP?.LokalnyId;
            string shortName = pipeB?.IdIIP?.LokalnyId;

            foreach (ReferenceRecord change in DiffConduits(pipeA, pipeB))
            {
                yield return new ReferenceRecord
                {
                    Name = name,
                    ShortName = shortName,
                    Description = description,
                    Note = change.Note,
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = pipeA,
                    Tag = pipeB
                };
            }

            // Records for the conduit type follow all shared-attribute records, matching the order
            // the other methods use.
            foreach (ReferenceRecord change in CompareValues(pipeA?.TypPrzewodu, pipeB?.TypPrzewodu))
            {
                yield return new ReferenceRecord
                {
                    Name = name,
                    ShortName = shortName,
                    Description = description,
                    Note = StringDecoder.Text230(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = pipeA,
                    Tag = pipeB
                };
            }

            // Srednica comes last, so a caller reading records in order sees shared differences,
            // then type, then Srednica.
            foreach (ReferenceRecord change in CompareValues(pipeA?.Srednica, pipeB?.Srednica))
            {
                yield return new ReferenceRecord
                {
                    Name = name,
                    ShortName = shortName,
                    Description = description,
                    Note = StringDecoder.Text231(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = pipeA,
                    Tag = pipeB
                };
            }
        }

        /// <summary>
        /// Unidentified pipes get no TypPrzewodu comparison. Only the shared-attribute records and
        /// the Srednica records are yielded, under the description from Text242.
        /// </summary>
        private static IEnumerable<ReferenceRecord> UnidentifiedPipeEntries(GES_PrzewodNiezidentyfikowany pipeA, GES_PrzewodNiezidentyfikowany pipeB)
        {
            string description = StringDecoder.Text242();
            string name = pipeA?.IdIIP?.LokalnyId;
            string shortName = pipeB?.IdIIP?.LokalnyId;

            foreach (ReferenceRecord change in DiffConduits(pipeA, pipeB))
            {
                yield return new ReferenceRecord
                {
                    Name = name,
                    ShortName = shortName,
                    Description = description,
                    Note = change.Note,
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = pipeA,
                    Tag = pipeB
                };
            }

            // With no type loop before it, a Srednica record here directly follows the last
            // DiffConduits record.
            foreach (ReferenceRecord change in CompareValues(pipeA?.Srednica, pipeB?.Srednica))
            {
                yield return new ReferenceRecord
                {
                    Name = name,
                    ShortName = shortName,
                    Description = description,
                    Note = StringDecoder.Text231(),
                    Reference = change.Reference,
                    Key = change.Key,
                    Payload = pipeA,
                    Tag = pipeB
                };
            }
        }
    }
}
