/*
 * Represents one building block of the BDOT500 model: a polygon outline, an optional block kind, a
 * designation, the highest and lowest storey numbers, and a reference to an
 * OT_BudynekNiewykazanyWEGIB. The XML constructor fills these fields from the child elements of a
 * GML element. ToXmlElement writes them back under a renamed element taken from the base class's
 * output. KodKarto and Label derive map-display values from the kind and the storey numbers.
 * GetEntries only passes on the base class's validation entries, tagged with this block as their
 * source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Temporal;
using App.Geometry;
using App.Localization;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
namespace GMLLib2.BDOT500
{
  public class OT_BlokBudynku : OT_ObiektBDOT500, IMapFeature
  {
    /// <summary>
    /// Holds only a PolygonSurface, so the Geometry setter has to cast whatever Geometry2 it is
    /// given down to this type.
    /// </summary>
    private PolygonSurface geometria;
    private OT_RodzajBloku? rodzajBloku;
    private string oznaczenieBloku;
    private int? numerNajwyzszejKondygnacji;
    private int? numerNajnizszejKondygnacji;
    /// <summary>
    /// Link to the related building. Replace it through BlokZBudynkiem so the previous reference is
    /// detached first.
    /// </summary>
    private Reference<OT_BlokBudynku, OT_BudynekNiewykazanyWEGIB> blokZBudynkiem;
    #region properties
    public override string NazwaKlasy => StringTable.CachedText456();
    /// <summary>
    /// Maps each block kind to its cartographic code, for example Bridgeway gives OTBL. With no
    /// kind set, or an enum value outside the six listed cases, the result is null.
    /// </summary>
    public KodKarto? KodKarto
    {
      get
      {
        OT_RodzajBloku? obj = rodzajBloku;
        if (obj.HasValue)
        {
          switch (obj.GetValueOrDefault())
          {
            case OT_RodzajBloku.AboveGroundStoreys:
              return GMLLib2.GML.Geometry.KodKarto.OTBN;
            case OT_RodzajBloku.UndergroundStoreys:
              return GMLLib2.GML.Geometry.KodKarto.OTBP;
            case OT_RodzajBloku.Bridgeway:
              return GMLLib2.GML.Geometry.KodKarto.OTBL;
            case OT_RodzajBloku.Overhang:
              return GMLLib2.GML.Geometry.KodKarto.OTBA;
            case OT_RodzajBloku.DriveThrough:
              return GMLLib2.GML.Geometry.KodKarto.OTBZ;
            case OT_RodzajBloku.OtherBlock:
              return GMLLib2.GML.Geometry.KodKarto.OTBY;
          }
        }
        return new KodKarto?();
      }
    }

    /// <summary>
    /// IMapFeature view of the outline. The setter's cast accepts null but throws
    /// InvalidCastException for any non-null geometry that is not a PolygonSurface.
    /// </summary>
    public Geometry2 Geometry
    {
      get => geometria;
      set => geometria = (PolygonSurface) value;
    }

    /// <summary>
    /// Gives an empty collection when no outline is set, otherwise a collection holding just the
    /// outline.
    /// </summary>
    public GeometryCollection GeometryCollection => geometria == null ? new GeometryCollection() : new GeometryCollection
    {
      (Geometry2) geometria
    };

    public string Label
    {
      get
      {
        string str = StringTable.GetCachedText000();
        OT_RodzajBloku? obj = rodzajBloku;
        // Bridgeway and Overhang put both numbers into the format string, highest first. Every
        // other kind shows a single value: the highest number, unless the lowest is above zero and
        // the highest is unset or zero, in which case a prefix text followed by the lowest is
        // used. For example, highest 3 and lowest -1 give "3", highest 0 and lowest 2 give the
        // prefix plus "2", and both unset give null.
        if (obj == OT_RodzajBloku.Bridgeway || obj == OT_RodzajBloku.Overhang)
          str = string.Format(StringTable.CachedText963(), (object) numerNajwyzszejKondygnacji, (object) numerNajnizszejKondygnacji);
        else
          str = !numerNajnizszejKondygnacji.HasValue || numerNajnizszejKondygnacji.GetValueOrDefault() <= 0 || numerNajwyzszejKondygnacji.HasValue && numerNajwyzszejKondygnacji.GetValueOrDefault() != 0 ? numerNajwyzszejKondygnacji?.ToString() : StringTable.GetCachedText366() + numerNajnizszejKondygnacji;
        return str;
      }
    }
    /// <summary>
    /// Geometria bloku budynku
    /// </summary>
    public PolygonSurface Geometria
    {
      get => geometria;
      set => geometria = value;
    }
    /// <summary>
    /// Klasyfikacja bloku bydynku
    /// </summary>
    public OT_RodzajBloku? RodzajBloku
    {
      get => rodzajBloku;
      set => rodzajBloku = value;
    }
    /// <summary>
    /// Symbol identyfikujący budynek, powiązany z dokumentacją techniczną.
    /// </summary>
    public string OznaczenieBloku
    {
      get => oznaczenieBloku;
      set => oznaczenieBloku = value;
    }
    /// <summary>
    /// Blok budynku, którego najwyższa kondygnacja jest określona tym numerem. Obiekt wymagany jeżeli zdefiniowano wartość atrybutu „rodzajBloku”.
    /// </summary>
    public int? NumerNajwyzszejKondygnacji
    {
      get => numerNajwyzszejKondygnacji;
      set => numerNajwyzszejKondygnacji = value;
    }

    /// <summary>
    /// Blok budynku, którego najniższa kondygnacja jest określona tym numerem. Obiekt wymagany jeżeli zdefiniowano wartość atrybutu „rodzajBloku”.
    /// </summary>
    public int? NumerNajnizszejKondygnacji
    {
      get => numerNajnizszejKondygnacji;
      set => numerNajnizszejKondygnacji = value;
    }
    /// <summary>
    /// Związek pomiędzy blokiem budynku i budynkiem niewykazanym w ewidencji gruntów i budynków.
    /// </summary>
    public Reference<OT_BlokBudynku, OT_BudynekNiewykazanyWEGIB> BlokZBudynkiem
    {
      get => blokZBudynkiem;
      // Detaches the previous reference, if any, before storing the new one. Assigning null
      // therefore detaches and clears the link.
      set
      {
        blokZBudynkiem?.Detach();
        blokZBudynkiem = value;
      }
    }
    #endregion

    #region constructors
    /// <summary>
    /// Uproszczony obrys części budynku mającej dach stanowiący integralną całość z jego bryłą.  [Rodzaj obiektu: powiązane].
    /// </summary>
    /// <param name="rodzajBloku">Klasyfikacja bloku bydynku</param>
    /// <param name="blokZBudynkiem">Związek pomiędzy uproszczonym obrysem budynku i budynkiem niewykazanym w ewidencji gruntów i budynków.</param>
    /// <param name="waznyOd">Wartości z przedziału od [DataWprowadzenia] do [DataUsunięcia]</param>
    /// <param name="oznaczenieBloku">Symbol identyfikujący budynek, powiązany z dokumentacją techniczną.</param>
    /// <param name="numerNajwyzszejKondygnacji">Blok budynku, którego najwyższa kondygnacja jest określona tym numerem. Obiekt wymagany jeżeli zdefiniowano wartość atrybutu „rodzajBloku”.</param>
    /// <param name="numerNajnizszejKondygnacji">Blok budynku, którego najniższa kondygnacja jest określona tym numerem. Obiekt wymagany jeżeli zdefiniowano wartość atrybutu „rodzajBloku”.</param>
    public OT_BlokBudynku(OT_IdentyfikatorIIP identyfikator, DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu, OT_Zrodlo? zrodlo, PolygonSurface geometria, OT_RodzajBloku? rodzajBloku, Reference<OT_BlokBudynku, OT_BudynekNiewykazanyWEGIB> blokZBudynkiem, DateTime? waznyOd = null, DateTime? waznyDo = null, DateTime? dataWprowadzenia = null, string lokalnyId = null, string przestrzenNazw = null, string oznaczenieBloku = null, int? numerNajwyzszejKondygnacji = null, int? numerNajnizszejKondygnacji = null)
      : base(identyfikator, poczatekWersjiObiektu, koniecWersjiObiektu, zrodlo, waznyOd, waznyDo, dataWprowadzenia, lokalnyId, przestrzenNazw)
    {
      this.geometria = geometria;
      this.rodzajBloku = rodzajBloku;
      this.oznaczenieBloku = oznaczenieBloku;
      this.numerNajwyzszejKondygnacji = numerNajwyzszejKondygnacji;
      this.numerNajnizszejKondygnacji = numerNajnizszejKondygnacji;
      // Stores the reference directly, without the Detach step that the BlokZBudynkiem setter
      // performs.
      this.blokZBudynkiem = blokZBudynkiem;
    }

    /// <summary>
    /// Reads the block fields after the base constructor has read the common ones. A null element
    /// leaves only the state set by the base constructor.
    /// </summary>
    public OT_BlokBudynku(XmlElement element)
      : base(element)
    {
      if (element == null)
        return;
      // Matches child elements by local name, so their namespace prefixes do not matter. Unknown
      // names are skipped, and a repeated name overwrites the value read earlier.
      foreach (XmlElement childNode in element.ChildNodes.OfType<XmlElement>())
      {
        string localName = childNode.LocalName;
        // The outline is parsed from the child's first node, which has to be an element for the
        // cast to succeed.
        if (localName == StringTable.CachedText509())
          this.geometria = PolygonSurface.FromXmlElement((XmlElement) childNode.FirstChild);
        else if (localName == StringTable.CachedText964())
          this.rodzajBloku = (OT_RodzajBloku?) GmlXmlExtensions.ParseEnumValue<OT_RodzajBloku>(childNode);
        else if (localName == StringTable.CachedText965())
          this.oznaczenieBloku = GmlXmlExtensions.InnerTextOrEmpty(childNode);
        else if (localName == StringTable.CachedText966())
          this.numerNajwyzszejKondygnacji = GmlXmlExtensions.InnerTextAsInt(childNode);
        else if (localName == StringTable.CachedText967())
          this.numerNajnizszejKondygnacji = GmlXmlExtensions.InnerTextAsInt(childNode);
        else if (localName == StringTable.CachedText1104())
          this.blokZBudynkiem = new Reference<OT_BlokBudynku, OT_BudynekNiewykazanyWEGIB>(childNode);
      }
    }
    #endregion

    #region methods
    /// <summary>
    /// Adds no block-specific checks and re-tags each base entry with this object as its source.
    /// The sequence is lazy, so the base checks run only when it is enumerated.
    /// </summary>
    public override IEnumerable<ValidationError> GetEntries()
    {
      foreach (ValidationError entry in base.GetEntries())
        yield return entry.WithSource((IGmlClassInfo) this);
    }

    /// <summary>
    /// Starts from the base element and finds the first descendant with the given tag name. It then
    /// renames that descendant and appends the block fields to it in a fixed order: geometry, kind,
    /// designation, highest storey, lowest storey, reference.
    /// </summary>
    public override XmlElement ToXmlElement(XmlDocument doc)
    {
      XmlElement element = base.ToXmlElement(doc);
      XmlElement element2 = (XmlElement) element.GetElementsByTagName(StringTable.CachedText850())[0];
      // All later appends go to the node returned by RenameElement rather than the one found
      // above.
      element2 = (XmlElement) GmlXmlExtensions.RenameElement((XmlNode) element2, StringTable.CachedText1105(), StringTable.GetCachedText033());
      GmlXmlExtensions.AppendGmlElement(element2, StringTable.CachedText543(), (object) this.geometria, (string) null, (string) null, (string) null, (string) null, new NilReason?());
      XmlElement element3 = element2;
      string name1 = StringTable.CachedText1106();
      OT_RodzajBloku? nullable = this.rodzajBloku;
      // The kind element is appended even when the kind is unset, with a null value. When it is
      // set, the enum member's name is written.
      string str1 = nullable.HasValue ? nullable.GetValueOrDefault().ToString() : (string) null;
      NilReason? nilReason = new NilReason?();
      GmlXmlExtensions.AppendGmlElement(element3, name1, (object) str1, (string) null, (string) null, (string) null, (string) null, nilReason);
      // The designation and the two storey numbers are written only when present.
      if (this.oznaczenieBloku != null)
        GmlXmlExtensions.AppendGmlElement(element2, StringTable.CachedText1107(), (object) this.oznaczenieBloku, (string) null, (string) null, (string) null, (string) null, new NilReason?());
      if (this.numerNajwyzszejKondygnacji.HasValue)
        GmlXmlExtensions.AppendGmlElement(element2, StringTable.CachedText1108(), (object) this.numerNajwyzszejKondygnacji, (string) null, (string) null, (string) null, (string) null, new NilReason?());
      if (this.numerNajnizszejKondygnacji.HasValue)
        GmlXmlExtensions.AppendGmlElement(element2, StringTable.CachedText1109(), (object) this.numerNajnizszejKondygnacji, (string) null, (string) null, (string) null, (string) null, new NilReason?());
      GmlXmlExtensions.AppendReference<OT_BlokBudynku, OT_BudynekNiewykazanyWEGIB>(element2, StringTable.CachedText1110(), this.blokZBudynkiem, new NilReason?());
      // Returns the outer base element, which now contains the renamed and filled child.
      return element;
    }
    #endregion
  }
}
