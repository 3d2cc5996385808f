/*
 * Compares two parcel objects field by field and streams one ReferenceRecord per difference. Each
 * field is handed to a helper from the rest of RelationQueries: DiffObjects for the objects as a
 * whole, DiffAreas for the area, DiffKlasouzytki for Klasouzytek, and CompareValues for every
 * other field. Each helper result is wrapped in a record that also carries both parcels and their
 * identifiers.
 */
using System.Collections.Generic;
using App.Strings;
using GMLLib2;
using GMLLib2.EGiB;
using GMLLib2.GML;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// This is an iterator, so nothing runs until the result is enumerated, and a caller that
        /// stops early skips the later field checks. Records come out in the fixed order of the
        /// loops below.
        /// </summary>
        public static IEnumerable<ReferenceRecord> CompareParcels(EGB_DzialkaEwidencyjna first, EGB_DzialkaEwidencyjna second)
        {
            // This is read once per enumeration and shared by every record as its Description, so
            // all records from one comparison fall under the same category.
            var category = StringDecoder.Text115();
            // Null-conditional access lets either parcel, or its IdIIP, be null. The matching
            // identifier then becomes null and enumeration carries on instead of failing.
            string firstId = first?.IdIIP?.LokalnyId,
                secondId = second?.IdIIP?.LokalnyId;
            // Only this loop keeps the helper's own Note. The field loops below replace the Note
            // with a fixed text naming the field, and keep only the helper's Reference and Key.
            foreach (var n in DiffObjects(first, second))
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = n.Note, Reference = n.Reference, Key = n.Key, Payload = first, Tag = second };
            foreach (var n in CompareValues(first?.IdDzialki, second?.IdDzialki))
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text116(), Reference = n.Reference, Key = n.Key, Payload = first, Tag = second };
            foreach (var n in CompareValues(first?.Geometria, second?.Geometria))
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text68(), Reference = n.Reference, Key = n.Key, Payload = first, Tag = second };
            foreach (var n in CompareValues(first?.DokumentWlasnosci, second?.DokumentWlasnosci))
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text117(), Reference = n.Reference, Key = n.Key, Payload = first, Tag = second };
            foreach (var n in CompareValues(first?.NumerKW, second?.NumerKW))
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text118(), Reference = n.Reference, Key = n.Key, Payload = first, Tag = second };
            // DiffAreas is the one field helper whose Note is kept, appended after a fixed prefix,
            // so its detail survives in the record.
            foreach (var n in DiffAreas(first?.PoleEwidencyjne, second?.PoleEwidencyjne))
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text119() + n.Note, Reference = n.Reference, Key = n.Key, Payload = first, Tag = second };
            foreach (var n in CompareValues(first?.DokladnoscReprezentacjiPola, second?.DokladnoscReprezentacjiPola))
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text120(), Reference = n.Reference, Key = n.Key, Payload = first, Tag = second };
            // Klasouzytek goes through its own DiffKlasouzytki helper rather than CompareValues,
            // but its Note is still replaced with a fixed text.
            foreach (var n in DiffKlasouzytki(first?.Klasouzytek, second?.Klasouzytek))
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text121(), Reference = n.Reference, Key = n.Key, Payload = first, Tag = second };
            foreach (var n in CompareValues(first?.DodatkoweInformacje, second?.DodatkoweInformacje))
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text75(), Reference = n.Reference, Key = n.Key, Payload = first, Tag = second };
            foreach (var n in CompareValues(first?.JRG2, second?.JRG2))
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text122(), Reference = n.Reference, Key = n.Key, Payload = first, Tag = second };
            foreach (var n in CompareValues(first?.AdresDzialki, second?.AdresDzialki))
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text123(), Reference = n.Reference, Key = n.Key, Payload = first, Tag = second };
            foreach (var n in CompareValues(first?.PunktGranicyDzialki, second?.PunktGranicyDzialki))
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text124(), Reference = n.Reference, Key = n.Key, Payload = first, Tag = second };
            // This is the last check, so records for this field always come after those for every
            // other field in the same comparison.
            foreach (var n in CompareValues(first?.LokalizacjaDzialki, second?.LokalizacjaDzialki))
                yield return new ReferenceRecord { Name = firstId, ShortName = secondId, Description = category, Note = StringDecoder.Text125(), Reference = n.Reference, Key = n.Key, Payload = first, Tag = second };
        }
    }
}
