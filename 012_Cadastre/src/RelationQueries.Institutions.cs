/*
 * Compares two cadastral GML entities of the same kind, one from each input file, and yields a
 * ReferenceRecord for every difference found. Each method first runs the shared DiffObjects check
 * on the whole pair. It then runs CompareValues on one property after another and wraps each
 * result in a record that carries both local ids, a section description, a per-property note and
 * both original objects. The methods are iterators, so nothing is compared until the caller
 * enumerates, and records come out in the fixed order of the steps.
 */
using App.Strings;
using GMLLib2;
using GMLLib2.EGiB;
using System.Collections.Generic;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        #region Porównania EGiB Instytucja

        /// <summary>
        /// Porównuje EGB_Instytucja
        /// </summary>
        /// <param name="x">Obiekt pierwszego pliku</param>
        /// <param name="y">Obiekt drugiego pliku</param>
        public static IEnumerable<ReferenceRecord> DiffInstitutions(GMLLib2.EGiB.EGB_Instytucja x, GMLLib2.EGiB.EGB_Instytucja y)
        {
            // Decoded once and reused, so every record from this method shares one Description
            // string; DiffGroupSubjects instead decodes its description anew for each record.
            string source = StringDecoder.Text180();
            // Each id is null when its object or that object's IdIIP is null. Name always holds
            // the first file's id and ShortName the second's, so a consumer can tell the sides
            // apart even when one side is absent.
            string idx = x?.IdIIP?.LokalnyId, idy = y?.IdIIP?.LokalnyId;

            //Porównanie identyfiaktora globalnego
            foreach (var res in DiffObjects(x, y))
            {
                // Unlike the property steps below, Note is copied from the DiffObjects result
                // rather than decoded here. Payload and Tag keep references to both compared
                // objects so the consumer can reach the full entities.
                yield return new ReferenceRecord()
                {
                    Name = idx,
                    ShortName = idy,
                    Description = source,
                    Note = res.Note,
                    Reference = res.Reference,
                    Key = res.Key,
                    Payload = x,
                    Tag = y
                };
            }

            //Nazwa pełna
            foreach (var res in CompareValues(x?.NazwaPelna, y?.NazwaPelna))
            {
                // From here on, Note is a decoded label naming the compared property, while
                // Reference and Key come from the CompareValues result.
                yield return new ReferenceRecord()
                {
                    Name = idx,
                    ShortName = idy,
                    Description = source,
                    Note = StringDecoder.Text181(),
                    Reference = res.Reference,
                    Key = res.Key,
                    Payload = x,
                    Tag = y
                };
            }

            //Nazwa skrócona
            foreach (var res in CompareValues(x?.NazwaSkrocona, y?.NazwaSkrocona))
            {
                // Same wrapping as the full-name step, with its own decoded label.
                yield return new ReferenceRecord()
                {
                    Name = idx,
                    ShortName = idy,
                    Description = source,
                    Note = StringDecoder.Text182(),
                    Reference = res.Reference,
                    Key = res.Key,
                    Payload = x,
                    Tag = y
                };
            }

            //Regon
            foreach (var res in CompareValues(x?.Regon, y?.Regon))
            {
                // Same wrapping for the Regon property, with its own decoded label.
                yield return new ReferenceRecord()
                {
                    Name = idx,
                    ShortName = idy,
                    Description = source,
                    Note = StringDecoder.Text183(),
                    Reference = res.Reference,
                    Key = res.Key,
                    Payload = x,
                    Tag = y
                };
            }

            //Status
            foreach (var res in CompareValues(x?.Status, y?.Status))
            {
                // This label, Text173, is also used for Status in DiffGroupSubjects, so a status
                // difference reads the same for both entity kinds.
                yield return new ReferenceRecord()
                {
                    Name = idx,
                    ShortName = idy,
                    Description = source,
                    Note = StringDecoder.Text173(),
                    Reference = res.Reference,
                    Key = res.Key,
                    Payload = x,
                    Tag = y
                };
            }

            //Członkowie zarządu
            foreach (var res in CompareValues(x?.CzlonekZarzaduWspolnoty, y?.CzlonekZarzaduWspolnoty))
            {
                // Only DiffInstitutions has this step; DiffGroupSubjects yields nothing for board
                // members.
                yield return new ReferenceRecord()
                {
                    Name = idx,
                    ShortName = idy,
                    Description = source,
                    Note = StringDecoder.Text184(),
                    Reference = res.Reference,
                    Key = res.Key,
                    Payload = x,
                    Tag = y
                };
            }

            //Adres Siedziby
            foreach (var res in CompareValues(x?.AdresSiedziby, y?.AdresSiedziby))
            {
                // Last step; once its results are exhausted the iterator ends, so address
                // differences always come after all other records of the pair.
                yield return new ReferenceRecord()
                {
                    Name = idx,
                    ShortName = idy,
                    Description = source,
                    Note = StringDecoder.Text185(),
                    Reference = res.Reference,
                    Key = res.Key,
                    Payload = x,
                    Tag = y
                };
            }
        }
        #endregion

        #region Porównania EGiB Podmiot Grupowy

        /// <summary>
        /// Porównuje EGiB_PodmiotGrupowy
        /// </summary>
        /// <param name="x">Obiekt pierwszego pliku</param>
        /// <param name="y">Obiekt drugiego pliku</param>
        public static IEnumerable<ReferenceRecord> DiffGroupSubjects(EGB_PodmiotGrupowy x, EGB_PodmiotGrupowy y)
        {
            // No description is cached here; each record below calls StringDecoder.Text0 itself.
            string idx = x?.IdIIP?.LokalnyId, idy = y?.IdIIP?.LokalnyId;

            //Porównanie identyfiaktora globalnego
            foreach (var res in DiffObjects(x, y))
            {
                // As in DiffInstitutions, the DiffObjects result supplies its own Note, while
                // Description comes from Text0 rather than Text180.
                yield return new ReferenceRecord()
                {
                    Name = idx,
                    ShortName = idy,
                    Description = StringDecoder.Text0(),
                    Note = res.Note,
                    Reference = res.Reference,
                    Key = res.Key,
                    Payload = x,
                    Tag = y
                };
            }

            //Nazwa pełna
            foreach (var res in CompareValues(x?.NazwaPelna, y?.NazwaPelna))
            {
                // Notes Text181 to Text185 are the same ones DiffInstitutions uses, so a given
                // property carries the same label in both methods.
                yield return new ReferenceRecord()
                {
                    Name = idx,
                    ShortName = idy,
                    Description = StringDecoder.Text0(),
                    Note = StringDecoder.Text181(),
                    Reference = res.Reference,
                    Key = res.Key,
                    Payload = x,
                    Tag = y
                };
            }

            //Nazwa skrócona
            foreach (var res in CompareValues(x?.NazwaSkrocona, y?.NazwaSkrocona))
            {
                yield return new ReferenceRecord()
                {
                    Name = idx,
                    ShortName = idy,
                    Description = StringDecoder.Text0(),
                    Note = StringDecoder.Text182(),
                    Reference = res.Reference,
                    Key = res.Key,
                    Payload = x,
                    Tag = y
                };
            }

            //Regon
            foreach (var res in CompareValues(x?.Regon, y?.Regon))
            {
                // Same wrapping for the Regon property, decoding the description again.
                yield return new ReferenceRecord()
                {
                    Name = idx,
                    ShortName = idy,
                    Description = StringDecoder.Text0(),
                    Note = StringDecoder.Text183(),
                    Reference = res.Reference,
                    Key = res.Key,
                    Payload = x,

                    Tag = y
                };
            }

            //Status
            foreach (var res in CompareValues(x?.Status, y?.Status))
            {
                // Same wrapping for Status, with the Text173 label shared with DiffInstitutions.
                yield return new ReferenceRecord()
                {
                    Name = idx,
                    ShortName = idy,
                    Description = StringDecoder.Text0(),
                    Note = StringDecoder.Text173(),
                    Reference = res.Reference,
                    Key = res.Key,
                    Payload = x,

                    Tag = y
                };
            }

            //Adres Siedziby
            foreach (var res in CompareValues(x?.AdresSiedziby, y?.AdresSiedziby))
            {
                // Final step for this entity kind. Unlike DiffInstitutions, no board-member
                // comparison follows.
                yield return new ReferenceRecord()
                {
                    Name = idx,
                    ShortName = idy,
                    Description = StringDecoder.Text0(),
                    Note = StringDecoder.Text185(),
                    Reference = res.Reference,
                    Key = res.Key,
                    Payload = x,

                    Tag = y
                };
            }
        }
        #endregion
    }
}
