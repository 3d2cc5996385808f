/*
 * Compares two versions of a GESUT linked device, elevation or water pipe and yields one
 * ReferenceRecord per difference found. Each method first runs the diff for the object's base
 * type, then compares the fields of its own type, so records come out base first and then in the
 * order of the field comparisons. Every record carries the start object's local id in Name and the
 * end object's in ShortName, with the two objects themselves in Payload and Tag. The methods are
 * iterators, so no comparison runs until the caller enumerates. A null object on either side
 * leaves its id and field values null, and those nulls are handed on to the comparers.
 */
using App.Geometry;
using System;
using System.Collections.Generic;
using App.Strings;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Unlike the elevation and pipe diffs, these records set no Description, so only Note
        /// tells what changed.
        /// </summary>
        static IEnumerable<ReferenceRecord> DiffLinkedDevices(GMLLib2.GESUT.GES_UrzadzenieZwiazaneZPrzewodami startDevice, GMLLib2.GESUT.GES_UrzadzenieZwiazaneZPrzewodami endDevice)
        {
            // Each id is read once and reused in every record; it is null when the device or its
            // IdIIP is null.
            string startLocalId = startDevice?.IdIIP?.LokalnyId;
            string endLocalId = endDevice?.IdIIP?.LokalnyId;

            // The cast selects the diff for the shared base type, and that diff's own Note is kept
            // as it is.
            foreach (var item in DiffUtilityObjects((GMLLib2.GESUT.GES_ObiektGESUT)startDevice, (GMLLib2.GESUT.GES_ObiektGESUT)endDevice))
                yield return new ReferenceRecord
                { Name = startLocalId, ShortName = endLocalId, Note = item.Note, Reference = item.Reference, Key = item.Key, Payload = startDevice, Tag = endDevice };
            // Geometry differences get the Note from Text68, the same note used for elevation
            // geometry.
            foreach (var item in CompareValues(startDevice?.Geometria, endDevice?.Geometria))
                yield return new ReferenceRecord
                { Name = startLocalId, ShortName = endLocalId, Note = StringDecoder.Text68(), Reference = item.Reference, Key = item.Key, Payload = startDevice, Tag = endDevice };
            // The shape value is cast to Enum so that the Enum overload of CompareValues compares
            // it.
            foreach (var item in CompareValues((Enum)startDevice?.KsztaltUrzadzenia, (Enum)endDevice?.KsztaltUrzadzenia))
                yield return new ReferenceRecord
                { Name = startLocalId, ShortName = endLocalId, Note = StringDecoder.Text224(), Reference = item.Reference, Key = item.Key, Payload = startDevice, Tag = endDevice };
        }

        /// <summary>
        /// Each record also gets a Description label, which the linked-device records lack.
        /// </summary>
        static IEnumerable<ReferenceRecord> DiffNetworkElevations(GMLLib2.GESUT.GES_Rzedna startElevation, GMLLib2.GESUT.GES_Rzedna endElevation)
        {
            // The label is decoded once and shared by every record this call yields.
            string itemLabel = StringDecoder.Text225();
            string startLocalId = startElevation?.IdIIP?.LokalnyId;
            string endLocalId = endElevation?.IdIIP?.LokalnyId;

            // Differences in the general-object base come first, with that diff's Note kept.
            foreach (var item in DiffGeneralObjects((GMLLib2.GESUT.GES_OgolnyObiekt)startElevation, (GMLLib2.GESUT.GES_OgolnyObiekt)endElevation))
                yield return new ReferenceRecord
                { Name = startLocalId, ShortName = endLocalId, Description = itemLabel, Note = item.Note, Reference = item.Reference, Key = item.Key, Payload = startElevation, Tag = endElevation };
            // The Geometry2 casts hand CompareValues the geometries, which it compares by their
            // coordinate text.
            foreach (var item in CompareValues((Geometry2)startElevation?.Geometria, (Geometry2)endElevation?.Geometria))
                yield return new ReferenceRecord
                { Name = startLocalId, ShortName = endLocalId, Description = itemLabel, Note = StringDecoder.Text68(), Reference = item.Reference, Key = item.Key, Payload = startElevation, Tag = endElevation };
            // The top, bottom and point elevations are compared one after another through the
            // NumericValue overload, each with its own note, so a change in one does not hide a change
            // in another.
            foreach (var item in DiffAreas((NumericValue)startElevation?.RzednaGory, (NumericValue)endElevation?.RzednaGory))
                yield return new ReferenceRecord
                { Name = startLocalId, ShortName = endLocalId, Description = itemLabel, Note = StringDecoder.Text226(), Reference = item.Reference, Key = item.Key, Payload = startElevation, Tag = endElevation };
            // The bottom elevation uses the Note from Text227.
            foreach (var item in DiffAreas((NumericValue)startElevation?.RzednaDolu, (NumericValue)endElevation?.RzednaDolu))
                yield return new ReferenceRecord
                { Name = startLocalId, ShortName = endLocalId, Description = itemLabel, Note = StringDecoder.Text227(), Reference = item.Reference, Key = item.Key, Payload = startElevation, Tag = endElevation };
            // The point elevation uses the Note from Text228.
            foreach (var item in DiffAreas((NumericValue)startElevation?.Rzedna, (NumericValue)endElevation?.Rzedna))
                yield return new ReferenceRecord
                { Name = startLocalId, ShortName = endLocalId, Description = itemLabel, Note = StringDecoder.Text228(), Reference = item.Reference, Key = item.Key, Payload = startElevation, Tag = endElevation };
        }

        /// <summary>
        /// Yields conduit-level differences first, then pipe type, then diameter.
        /// </summary>
        static IEnumerable<ReferenceRecord> DiffWaterPipes(GMLLib2.GESUT.GES_PrzewodWodociagowy startPipe, GMLLib2.GESUT.GES_PrzewodWodociagowy endPipe)
        {
            string itemLabel = StringDecoder.Text229();
            string startLocalId = startPipe?.IdIIP?.LokalnyId;
            string endLocalId = endPipe?.IdIIP?.LokalnyId;

            // DiffConduits supplies each Note, which is passed through unchanged.
            foreach (var item in DiffConduits((GMLLib2.GESUT.GES_Przewod)startPipe, (GMLLib2.GESUT.GES_Przewod)endPipe))
                yield return new ReferenceRecord
                { Name = startLocalId, ShortName = endLocalId, Description = itemLabel, Note = item.Note, Reference = item.Reference, Key = item.Key, Payload = startPipe, Tag = endPipe };
            // PipeType goes through the Enum overload, with the Note from Text230.
            foreach (var item in CompareValues((Enum)startPipe?.PipeType, (Enum)endPipe?.PipeType))
                yield return new ReferenceRecord
                { Name = startLocalId, ShortName = endLocalId, Description = itemLabel, Note = StringDecoder.Text230(), Reference = item.Reference, Key = item.Key, Payload = startPipe, Tag = endPipe };
            // The diameter is passed without a cast, so the overload is chosen by its declared
            // type; the Note comes from Text231.
            foreach (var item in CompareValues(startPipe?.Srednica, endPipe?.Srednica))
                yield return new ReferenceRecord
                { Name = startLocalId, ShortName = endLocalId, Description = itemLabel, Note = StringDecoder.Text231(), Reference = item.Reference, Key = item.Key, Payload = startPipe, Tag = endPipe };
        }
    }
}
