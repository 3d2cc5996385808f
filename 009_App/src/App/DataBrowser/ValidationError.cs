/*
 * Wraps a validation error record as read-only properties for a data browser grid, where each
 * property's attributes set its column order, width, category and multiline display. Almost every
 * value is read straight from the model. The exceptions are a geometry parsed from the stored WKT
 * text, a version date taken from the erroneous object's temporal interfaces, and ordering by
 * error code.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using ExControls;

namespace App.DataBrowser {
  using App.Resources;
  using EgibReference;
  using GMLLib2.EGiB;

  /// <summary>
  /// Błędy walidacji
  /// </summary>
  [DisplayName("Błędy walidacji"),
   Category("Błędy")]
  public partial class ValidationError: IComparable {
    const string US = ";";
    /// <summary>
    /// Reprezentacja obiektem WKT
    /// </summary>
    [Browsable(false)]
    public NetTopologySuite.Geometries.Geometry IGeometry {
      get {
        NetTopologySuite.Geometries.Geometry
            geom = null;
        try {
          // Any exception from parsing is swallowed, so WKT that is null or malformed yields no
          // geometry instead of an error.
          geom = SharpMap.Converters.WellKnownText.GeometryFromWKT.Parse(model.WKT);
        }
        catch { }
        // Callers must handle null, which is returned whenever parsing failed.
        return geom;
      }
    }

    /// <summary>
    /// Kod błędu
    /// </summary>
    [Browsable(true), DisplayIndex(0),
     Category("Atrybuty"), DisplayName("KOD"),
     Description("Kod błędu"),
     ColumnWidth(60)]
    public int KodBledu
      => model.KodBledu;

    /// <summary>
    /// Błędny obiekt
    /// </summary>
    [Browsable(true), DisplayIndex(4),
     Category("Atrybuty"), DisplayName("OBIEKT"),
     Description("Identyfikator błędnego obiektu"),
     ColumnWidth(300)]
    public string BlednyObiekt
      => model.KodBledu == 1 ? StringTable.uz() : model.BlednyObiekt?.Id;

    /// <summary>
    /// Błędny atrybut
    /// </summary>
    [Browsable(true), DisplayIndex(6),
     Category("Atrybuty"), DisplayName("ATRYBUT"),
     Description("Błędny atrybut"),
     Multiline(true),
     ColumnWidth(250)]
    public string BlednyAtrybut
      => model.BlednyAtrybut;

    /// <summary>
    /// Opis błędu
    /// </summary>
    [Browsable(true), DisplayIndex(8),
     Category("Atrybuty"), DisplayName("OPIS"),
     Description("Opis błędu"),
     Multiline(true),
     ColumnWidth(400)]
    public string OpisBledu
      => model.OpisBledu;

    /// <summary>
    /// Uwagi do błędu
    /// </summary>
    [Browsable(true), DisplayIndex(9),
     Category("Atrybuty"), DisplayName("UWAGI"),
     Description("Uwagi do błędu"),
     Multiline(true),
     ColumnWidth(400)]
    public string Uwagi
      => model.Uwagi;

    /// <summary>
    /// Komentarz do błędu
    /// </summary>
    [Browsable(true), DisplayIndex(10),
     Category("Atrybuty"), DisplayName("KOMENTARZ"),
     Description("Komentarz do błędu"),
     Multiline(true),
     ColumnWidth(400)]
    public string Komentarz
      => model.Komentarz;

    /// <summary>
    /// Geometria WKT
    /// </summary>
    [Browsable(true), DisplayIndex(11),
     Category("Geometria"), DisplayName("GEOMETRIA"),
     Description("Geometria błędu"),
     ColumnWidth(400)]
    public string Geom
      => model.WKT;

    /// <summary>
    /// Data modyfikacji obiektu
    /// </summary>
    [Browsable(true), DisplayIndex(12),
     Category("Atrybuty"), DisplayName("DATA WERSJI OBIEKTU"),
     Description("Data aktualnej wersji (modyfikacji) obiektu"),
     ColumnWidth(120)]
    public string Data {
      get {
        // Only objects that implement the temporal interface and are current get a date; archived
        // or non-temporal objects show an empty cell.
        if((model.BlednyObiekt is Temporal.ITemporalObject archivable) && archivable.Aktualny) {
          // A versioned object reports the start of its current version rather than the start of
          // the object itself.
          if(model.BlednyObiekt is Temporal.ITemporalVersion
                         versioned)
            return versioned.StartWersjaObiekt.ToAlternateDateString();
          else
            return archivable.StartObiekt.ToAlternateDateString();
        }
        return null;
      }
    }

    [Browsable(true), Visible(false), DisplayIndex(13),
     Category("Atrybuty"), DisplayName("ID"),
     Description("Identyfikator błędu"),
     ColumnWidth(220)]
    public string Id
      => model.Id;

    /// <summary>
    /// Sorts errors by code ascending, so code 1 comes before code 5; obj must be a
    /// ValidationError, because the cast throws for any other type.
    /// </summary>
    public virtual int CompareTo(object obj) {
      return KodBledu.CompareTo(((ValidationError)obj).KodBledu);
    }

    public override string ToString() {
      // The null-conditional returns null instead of throwing when no model is set.
      return model?.ToString();
    }

  }

}
