namespace Cadastre {
    using App.Strings;
    using GMLLib2.GESUT;

    using System.Collections.Generic;


    /// <summary>
    /// Provides utilities for generating difference-describing collections of representative points between two instances of GML objects.
    /// </summary>
    public static partial class RelationQueries {

        /// <summary>
        /// Generates difference-describing list of ReferenceRecord for pair of GES_UrzadzeniaSiecTelekomunikacyjna.
        /// </summary>
        /// <param name="firstDevice">Initial state of object.</param>
        /// <param name="secondDevice">Final state of object.</param>
        /// <returns>List of ReferenceRecord with difference-describing points</returns>
        public static IEnumerable<ReferenceRecord> CompareFeatures(GES_UrzadzeniaSiecTelekomunikacyjna firstDevice, GES_UrzadzeniaSiecTelekomunikacyjna secondDevice) {
            // Because this is an iterator, nothing below runs until the caller enumerates, and
            // each new enumeration runs it again. The description is read once per enumeration and
            // shared by every record it yields.
            string sessionKey = StringDecoder.Text253();
            // Either device may be null, for an object present in only one dataset. The
            // null-conditional chain then gives a null id rather than throwing, and a null
            // device's attributes reach the diff helpers as null.
            string firstLocalId = firstDevice?.IdIIP?.LokalnyId;
            string secondLocalId = secondDevice?.IdIIP?.LokalnyId;
            // Geometry records carry the Note produced by the geometry diff. Name holds the first
            // id, ShortName the second, and Payload and Tag keep both objects so a consumer can
            // reach the full pair.
            foreach (var firstItem in DiffLinkedDevices(firstDevice, secondDevice)) yield return new ReferenceRecord() { Description = sessionKey, Name = firstLocalId, ShortName = secondLocalId, Note = firstItem.Note, Reference = firstItem.Reference, Key = firstItem.Key, Payload = firstDevice, Tag = secondDevice };
            // Attribute records get a fixed Note naming the device-kind attribute, because the
            // helper result supplies only Reference and Key. Geometry records always come before
            // attribute records.
            foreach (var secondItem in CompareValues(firstDevice?.RodzajUrzadzenia, secondDevice?.RodzajUrzadzenia)) yield return new ReferenceRecord() { Description = sessionKey, Name = firstLocalId, ShortName = secondLocalId, Note = StringDecoder.Text244(), Reference = secondItem.Reference, Key = secondItem.Key, Payload = firstDevice, Tag = secondDevice };
        }

        /// <summary>
        /// Generates difference-describing list of ReferenceRecord for pair of GES_UrzadzeniaTechniczneSieciSpecjalnej.
        /// </summary>
        /// <param name="sourceDevice">Initial state of object.</param>
        /// <param name="targetDevice">Final state of object.</param>
        /// <returns>List of ReferenceRecord with difference-describing points</returns>
        public static IEnumerable<ReferenceRecord> CompareFeatures(GES_UrzadzeniaTechniczneSieciSpecjalnej sourceDevice, GES_UrzadzeniaTechniczneSieciSpecjalnej targetDevice) {
            string category = StringDecoder.Text254();
            string sourceLocalId = sourceDevice?.IdIIP?.LokalnyId;
            string targetLocalId = targetDevice?.IdIIP?.LokalnyId;
            // Same record layout as the telecom overload, so consumers can treat both device types
            // alike.
            foreach (var cableCurrent in DiffLinkedDevices(sourceDevice, targetDevice)) yield return new ReferenceRecord() { Description = category, Name = sourceLocalId, ShortName = targetLocalId, Note = cableCurrent.Note, Reference = cableCurrent.Reference, Key = cableCurrent.Key, Payload = sourceDevice, Tag = targetDevice };
            foreach (var kindCurrent in CompareValues(sourceDevice?.RodzajUrzadzenia, targetDevice?.RodzajUrzadzenia)) yield return new ReferenceRecord() { Description = category, Name = sourceLocalId, ShortName = targetLocalId, Note = StringDecoder.Text244(), Reference = kindCurrent.Reference, Key = kindCurrent.Key, Payload = sourceDevice, Tag = targetDevice };
        }

        /// <summary>
        /// Generates difference-describing list of ReferenceRecord for pair of GES_UrzadzenieNiezidentyfikowane.
        /// </summary>
        /// <param name="sourceDevice">Initial state of object.</param>
        /// <param name="targetDevice">Final state of object.</param>
        /// <returns>List of ReferenceRecord with difference-describing points</returns>
        public static IEnumerable<ReferenceRecord> CompareFeatures(GES_UrzadzenieNiezidentyfikowane sourceDevice, GES_UrzadzenieNiezidentyfikowane targetDevice) {
            // Only geometry is compared for this type; no attribute of it is diffed here.
            string category = StringDecoder.Text255();
            string sourceLocalId = sourceDevice?.IdIIP?.LokalnyId;
            string targetLocalId = targetDevice?.IdIIP?.LokalnyId;
            foreach (var cableCurrent in DiffLinkedDevices(sourceDevice, targetDevice)) yield return new ReferenceRecord() { Description = category, Name = sourceLocalId, ShortName = targetLocalId, Note = cableCurrent.Note, Reference = cableCurrent.Reference, Key = cableCurrent.Key, Payload = sourceDevice, Tag = targetDevice };
        }

        /// <summary>
        /// Generates difference-describing list of ReferenceRecord for pair of PrezentacjaGraficzna.
        /// </summary>
        /// <param name="sourceGraphic">Initial state of object.</param>
        /// <param name="targetGraphic">Final state of object.</param>
        /// <returns>List of ReferenceRecord with difference-describing points</returns>
        public static IEnumerable<ReferenceRecord> CompareFeatures(PrezentacjaGraficzna sourceGraphic, PrezentacjaGraficzna targetGraphic) {
            // Graphic presentations are identified by GmlId rather than IdIIP.LokalnyId, so Name
            // and ShortName hold GML ids here.
            string category = StringDecoder.Text209();
            string sourceGmlId = sourceGraphic?.GmlId;
            string targetGmlId = targetGraphic?.GmlId;
            // Records are yielded in a fixed order: code, geometry, rotation, scale, label,
            // represented object. Each group is tagged with its own fixed Note.
            foreach (var codeCurrent in CompareValues(sourceGraphic?.KodObiektu, targetGraphic?.KodObiektu)) yield return new ReferenceRecord() { Description = category, Name = sourceGmlId, ShortName = targetGmlId, Note = StringDecoder.Text210(), Reference = codeCurrent.Reference, Key = codeCurrent.Key, Payload = sourceGraphic, Tag = targetGraphic };
            // Etykieta goes through DiffNetworkLabels rather than CompareValues.
            foreach (var geometryCurrent in CompareValues(sourceGraphic?.Geometria, targetGraphic?.Geometria)) yield return new ReferenceRecord() { Description = category, Name = sourceGmlId, ShortName = targetGmlId, Note = StringDecoder.Text68(), Reference = geometryCurrent.Reference, Key = geometryCurrent.Key, Payload = sourceGraphic, Tag = targetGraphic };
            foreach (var rotationCurrent in CompareValues(sourceGraphic?.KatObrotu, targetGraphic?.KatObrotu)) yield return new ReferenceRecord() { Description = category, Name = sourceGmlId, ShortName = targetGmlId, Note = StringDecoder.Text211(), Reference = rotationCurrent.Reference, Key = rotationCurrent.Key, Payload = sourceGraphic, Tag = targetGraphic };
            foreach (var scaleCurrent in CompareValues(sourceGraphic?.ParametrPrzeskalowania, targetGraphic?.ParametrPrzeskalowania)) yield return new ReferenceRecord() { Description = category, Name = sourceGmlId, ShortName = targetGmlId, Note = StringDecoder.Text212(), Reference = scaleCurrent.Reference, Key = scaleCurrent.Key, Payload = sourceGraphic, Tag = targetGraphic };
            foreach (var labelCurrent in DiffNetworkLabels(sourceGraphic?.Etykieta, targetGraphic?.Etykieta)) yield return new ReferenceRecord() { Description = category, Name = sourceGmlId, ShortName = targetGmlId, Note = StringDecoder.Text213(), Reference = labelCurrent.Reference, Key = labelCurrent.Key, Payload = sourceGraphic, Tag = targetGraphic };
            foreach (var representedCurrent in CompareValues(sourceGraphic?.ObiektPrzedstawiany, targetGraphic?.ObiektPrzedstawiany)) yield return new ReferenceRecord() { Description = category, Name = sourceGmlId, ShortName = targetGmlId, Note = StringDecoder.Text5(), Reference = representedCurrent.Reference, Key = representedCurrent.Key, Payload = sourceGraphic, Tag = targetGraphic };
        }
    }
}
