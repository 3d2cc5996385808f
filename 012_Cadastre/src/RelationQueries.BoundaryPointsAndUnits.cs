/*
 * Builds lazily enumerated lists of ReferenceRecord differences between two versions of an
 * EGB_PunktGraniczny or of an EGB_JednostkaEwidencyjna. Each method first yields the changes
 * DiffObjects reports for the whole objects, then the changes CompareValues reports for each
 * listed property, in a fixed order. Every record carries both LokalnyId values, one shared
 * Description label, a Note and both input objects as Payload and Tag. Nothing runs until the
 * result is enumerated, and enumerating it again repeats every comparison.
 */
using System.Collections.Generic;
using App.Strings;
using GMLLib2.EGiB;
using GMLLib2.GML;


namespace Cadastre
{
  public static partial class RelationQueries
  {
    /// <summary>
    /// Arguments are not checked here. A null point or IdIIP gives a null id, and a null point
    /// sends null property values on to the comparers. Record order follows the blocks below: if
    /// DiffObjects yields one change and Geometria two, those three records come first, in that
    /// order.
    /// </summary>
    public static IEnumerable<ReferenceRecord> CompareBoundaryPoints(EGB_PunktGraniczny startPoint, EGB_PunktGraniczny endPoint)
    {
      // The label is read once per enumeration, so every record from this call shares the same
      // Description.
      var label = StringDecoder.Text67();
      var startId = startPoint?.IdIIP?.LokalnyId;
      var endId = endPoint?.IdIIP?.LokalnyId;
      // Whole-object changes keep the Note supplied by the change itself. The property blocks
      // below replace Note with a fixed text that names the compared property.
      foreach (var change in DiffObjects(startPoint, endPoint))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = change.Note,
          Reference = change.Reference, Key = change.Key, Payload = startPoint, Tag = endPoint
        };
      // Geometry uses Text68, the same note as the geometry block in CompareUnits, so geometry
      // changes from both kinds of object carry identical notes.
      foreach (var change in CompareValues(startPoint?.Geometria, endPoint?.Geometria))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = StringDecoder.Text68(),
          Reference = change.Reference, Key = change.Key, Payload = startPoint, Tag = endPoint
        };
      // From here on, each property gets its own Text69 to Text75 note. A new compared property
      // needs a new block with its own note to stay distinguishable.
      foreach (var change in CompareValues(startPoint?.IdPunktu, endPoint?.IdPunktu))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = StringDecoder.Text69(),
          Reference = change.Reference, Key = change.Key, Payload = startPoint, Tag = endPoint
        };
      foreach (var change in CompareValues(startPoint?.SposobPozyskania, endPoint?.SposobPozyskania))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = StringDecoder.Text70(),
          Reference = change.Reference, Key = change.Key, Payload = startPoint, Tag = endPoint
        };
      foreach (var change in CompareValues(startPoint?.SpelnienieWarunkowDokl, endPoint?.SpelnienieWarunkowDokl))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = StringDecoder.Text71(),
          Reference = change.Reference, Key = change.Key, Payload = startPoint, Tag = endPoint
        };
      foreach (var change in CompareValues(startPoint?.RodzajStabilizacji, endPoint?.RodzajStabilizacji))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = StringDecoder.Text72(),
          Reference = change.Reference, Key = change.Key, Payload = startPoint, Tag = endPoint
        };
      foreach (var change in CompareValues(startPoint?.OznWMaterialeZrodlowym, endPoint?.OznWMaterialeZrodlowym))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = StringDecoder.Text73(),
          Reference = change.Reference, Key = change.Key, Payload = startPoint, Tag = endPoint
        };
      foreach (var change in CompareValues(startPoint?.NumerOperatuTechnicznego, endPoint?.NumerOperatuTechnicznego))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = StringDecoder.Text74(),
          Reference = change.Reference, Key = change.Key, Payload = startPoint, Tag = endPoint
        };
      foreach (var change in CompareValues(startPoint?.DodatkoweInformacje, endPoint?.DodatkoweInformacje))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = StringDecoder.Text75(),
          Reference = change.Reference, Key = change.Key, Payload = startPoint, Tag = endPoint
        };
    }

    /// <summary>
    /// Follows the same pattern and null behaviour as CompareBoundaryPoints, with its own label and
    /// four compared properties. Payload and Tag hold the start and end unit, so consumers can
    /// reach both versions from any record.
    /// </summary>
    public static IEnumerable<ReferenceRecord> CompareUnits(EGB_JednostkaEwidencyjna startUnit, EGB_JednostkaEwidencyjna endUnit)
    {
      var label = StringDecoder.Text76();
      var startId = startUnit?.IdIIP?.LokalnyId;
      var endId = endUnit?.IdIIP?.LokalnyId;
      foreach (var change in DiffObjects(startUnit, endUnit))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = change.Note,
          Reference = change.Reference, Key = change.Key, Payload = startUnit, Tag = endUnit
        };
      // Shares Text68 with the boundary-point geometry block. Only Description, taken from Text76,
      // tells the two kinds of record apart.
      foreach (var change in CompareValues(startUnit?.Geometria, endUnit?.Geometria))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = StringDecoder.Text68(),
          Reference = change.Reference, Key = change.Key, Payload = startUnit, Tag = endUnit
        };
      foreach (var change in CompareValues(startUnit?.IdJednostkiEwid, endUnit?.IdJednostkiEwid))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = StringDecoder.Text77(),
          Reference = change.Reference, Key = change.Key, Payload = startUnit, Tag = endUnit
        };
      foreach (var change in CompareValues(startUnit?.NazwaWlasna, endUnit?.NazwaWlasna))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = StringDecoder.Text78(),
          Reference = change.Reference, Key = change.Key, Payload = startUnit, Tag = endUnit
        };
      // Compares the PunktGranicyJednEwid values as a whole, through CompareValues. It does not
      // call CompareBoundaryPoints on each point, so these records carry the unit ids rather than
      // point ids.
      foreach (var change in
        CompareValues(startUnit?.PunktGranicyJednEwid, endUnit?.PunktGranicyJednEwid))
        yield return new ReferenceRecord
        {
          Name = startId, ShortName = endId, Description = label, Note = StringDecoder.Text79(),
          Reference = change.Reference, Key = change.Key, Payload = startUnit, Tag = endUnit
        };
    }
  }
}
