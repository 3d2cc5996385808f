/*
 * Represents an object permanently attached to buildings, such as a terrace, stairs or a ramp. It
 * holds a geometry of any type, an optional kind, an optional direction polyline and a reference
 * to an OT_BudynekNiewykazanyWEGIB. The XML constructor fills these fields from child elements
 * matched by local name, and ToXmlElement appends them under a renamed element taken from the base
 * class's output. GetEntries adds two geometry-type checks that depend on the kind, while KodKarto
 * and Label derive display values from the kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Temporal;
using Point = Temporal.Point;
using App.Geometry;
using App.Localization;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
namespace GMLLib2.BDOT500
{
  public class OT_ObiektTrwaleZwiazanyZBudynkami : OT_ObiektBDOT500, IMapFeature, IDirectionLine
  {
    /// <summary>
    /// Accepts any Geometry2. Which geometry types fit each kind is checked only in GetEntries,
    /// never in the setters or constructors.
    /// </summary>
    private Geometry2 geometria;
    private OT_RodzajObiektuZwiazanegoZBudynkiem? rodzajObiektu;
    /// <summary>
    /// Optional line that is added to GeometryCollection after the base geometry and is serialised
    /// only when set.
    /// </summary>
    private CurveGeometry poliliniaKierunkowa;
    private Reference<OT_ObiektTrwaleZwiazanyZBudynkami, OT_BudynekNiewykazanyWEGIB> budynekZObiektami;
    #region properties
    public override string NazwaKlasy => StringTable.CachedText457();
    /// <summary>
    /// Maps each of the eight kinds to its cartographic code, for example Stairs gives OTBS. An
    /// unset kind or an unlisted value gives null.
    /// </summary>
    public KodKarto? KodKarto
    {
      get
      {
        OT_RodzajObiektuZwiazanegoZBudynkiem? obj = rodzajObiektu;
        if (obj.HasValue)
        {
          switch (obj.GetValueOrDefault())
          {
            case OT_RodzajObiektuZwiazanegoZBudynkiem.Terrace:
              return GMLLib2.GML.Geometry.KodKarto.OTBT;
            case OT_RodzajObiektuZwiazanegoZBudynkiem.Veranda:
              return GMLLib2.GML.Geometry.KodKarto.OTBW;
            case OT_RodzajObiektuZwiazanegoZBudynkiem.Vestibule:
              return GMLLib2.GML.Geometry.KodKarto.OTBI;
            case OT_RodzajObiektuZwiazanegoZBudynkiem.Stairs:
              return GMLLib2.GML.Geometry.KodKarto.OTBS;
            case OT_RodzajObiektuZwiazanegoZBudynkiem.BuildingSupport:
              return GMLLib2.GML.Geometry.KodKarto.OTBO;
            case OT_RodzajObiektuZwiazanegoZBudynkiem.BuildingRamp:
              return GMLLib2.GML.Geometry.KodKarto.OTBR;
            case OT_RodzajObiektuZwiazanegoZBudynkiem.BasementEntrance:
              return GMLLib2.GML.Geometry.KodKarto.OTBJ;
            case OT_RodzajObiektuZwiazanegoZBudynkiem.AccessibleRamp:
              return GMLLib2.GML.Geometry.KodKarto.OTBD;
          }
        }
        return new KodKarto?();
      }
    }

    public Geometry2 Geometry
    {
      get => geometria;
      set => geometria = value;
    }

    /// <summary>
    /// Adds the base geometry first and then the direction polyline, skipping whichever is null, so
    /// the collection holds zero, one or two entries.
    /// </summary>
    public GeometryCollection GeometryCollection
    {
      get
      {
        GeometryCollection objList = new GeometryCollection();
        if (geometria != null)
          objList.Add(geometria);
        if (poliliniaKierunkowa != null)
          objList.Add((Geometry2) poliliniaKierunkowa);
        return objList;
      }
    }

    /// <summary>
    /// Only the two ramp kinds get a label text. Every other kind, and an unset kind, yields null.
    /// </summary>
    public string Label
    {
      get
      {
        OT_RodzajObiektuZwiazanegoZBudynkiem? obj = rodzajObiektu;
        if (obj.HasValue)
        {
          switch (obj.GetValueOrDefault())
          {
            case OT_RodzajObiektuZwiazanegoZBudynkiem.BuildingRamp:
              return StringTable.CachedText954();
            case OT_RodzajObiektuZwiazanegoZBudynkiem.AccessibleRamp:
              return StringTable.CachedText955();
          }
        }
        return (string) null;
      }
    }
    /// <summary>
    /// The base geometry of the object
    /// </summary>
    public Geometry2 Geometria
    {
      get => geometria;
      set => geometria = value;
    }

    public OT_RodzajObiektuZwiazanegoZBudynkiem? RodzajObiektu
    {
      get => rodzajObiektu;
      set => rodzajObiektu = value;
    }

    public CurveGeometry PoliliniaKierunkowa
    {
      get => poliliniaKierunkowa;
      set => poliliniaKierunkowa = value;
    }
    /// <summary>
    /// Związek pomiędzy obiektem trwale związanym z budynkami i budynkiem niewykazanym w ewidencji gruntów i budynków.
    /// </summary>
    public Reference<OT_ObiektTrwaleZwiazanyZBudynkami, OT_BudynekNiewykazanyWEGIB> BudynekZObiektami
    {
      get => budynekZObiektami;
      set
      {
        // Detaches the previous reference, if any, before storing the new one.
        budynekZObiektami?.Detach();
        budynekZObiektami = value;
      }
    }
    #endregion

    #region constructors
    /// <summary>
    /// Trwale związany z budynkiem.
    /// </summary>
    /// <param name="waznyOd">Wartości z przedziału od [DataWprowadzenia] do [DataUsunięcia]</param>
    public OT_ObiektTrwaleZwiazanyZBudynkami(OT_IdentyfikatorIIP identyfikator, DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu, OT_Zrodlo? zrodlo, Geometry2 cT_Geometria_GE_PowierzchniaProsta, OT_RodzajObiektuZwiazanegoZBudynkiem? rodzajObiektu, Reference<OT_ObiektTrwaleZwiazanyZBudynkami, OT_BudynekNiewykazanyWEGIB> budynekZObiektami, DateTime? waznyOd = null, DateTime? waznyDo = null, DateTime? dataWprowadzenia = null, string lokalnyId = null, string przestrzenNazw = null, CurveGeometry poliliniaKierunkowa = null)
      : base(identyfikator, poczatekWersjiObiektu, koniecWersjiObiektu, zrodlo, waznyOd, waznyDo, dataWprowadzenia, lokalnyId, przestrzenNazw)
    {
      this.geometria = cT_Geometria_GE_PowierzchniaProsta;
      this.rodzajObiektu = rodzajObiektu;
      this.poliliniaKierunkowa = poliliniaKierunkowa;
      // Stored directly, without the Detach step that the BudynekZObiektami setter performs.
      this.budynekZObiektami = budynekZObiektami;
    }

    /// <summary>
    /// Reads the fields after the base constructor has run. A null element leaves only the state
    /// set by the base constructor.
    /// </summary>
    public OT_ObiektTrwaleZwiazanyZBudynkami(XmlElement element)
      : base(element)
    {
      if (element == null)
        return;
      foreach (XmlElement childNode in element.ChildNodes.OfType<XmlElement>())
      {
        string localName = childNode.LocalName;
        // The geometry and the polyline are both built from the child's first node, which has to
        // be an element. A repeated name overwrites the value read earlier.
        if (localName == StringTable.CachedText509())
          this.geometria = Geometry2.FromXmlElement((XmlElement) childNode.FirstChild);
        else if (localName == StringTable.CachedText1054())
          this.rodzajObiektu = (OT_RodzajObiektuZwiazanegoZBudynkiem?) GmlXmlExtensions.ParseEnumValue<OT_RodzajObiektuZwiazanegoZBudynkiem>(childNode);
        else if (localName == StringTable.CachedText956())
          this.poliliniaKierunkowa = CurveGeometry.FromXmlElement((XmlElement) childNode.FirstChild);
        else if (localName == StringTable.CachedText1101())
          this.budynekZObiektami = new Reference<OT_ObiektTrwaleZwiazanyZBudynkami, OT_BudynekNiewykazanyWEGIB>(childNode);
      }
    }
    #endregion

    #region methods
    public override IEnumerable<ValidationError> GetEntries()
    {
      foreach (ValidationError entry in base.GetEntries())
        yield return entry.WithSource((IGmlClassInfo) this);
      OT_RodzajObiektuZwiazanegoZBudynkiem? obj = rodzajObiektu;
      // For the seven kinds other than BuildingSupport, error 560 is raised when the geometry is
      // not a PolygonSurface. A null geometry fails the type test and is reported with a null key.
      // An unset kind compares unequal to every value, so it triggers neither this check nor the
      // next.
      if ((obj == OT_RodzajObiektuZwiazanegoZBudynkiem.Terrace || obj == OT_RodzajObiektuZwiazanegoZBudynkiem.Veranda || obj == OT_RodzajObiektuZwiazanegoZBudynkiem.Vestibule || obj == OT_RodzajObiektuZwiazanegoZBudynkiem.Stairs || obj == OT_RodzajObiektuZwiazanegoZBudynkiem.BuildingRamp || obj == OT_RodzajObiektuZwiazanegoZBudynkiem.BasementEntrance || obj == OT_RodzajObiektuZwiazanegoZBudynkiem.AccessibleRamp) && !(geometria is PolygonSurface))
        yield return new ValidationError(560, (IGmlClassInfo) this, StringTable.CachedText509(), geometria?.GetKey());
      obj = rodzajObiektu;
      // For BuildingSupport, error 561 is raised unless the geometry is a Point, SolidGeometry,
      // PolygonSurface or BuildingSurface. For example, a CurveGeometry or a null geometry raises
      // it.
      if (obj == OT_RodzajObiektuZwiazanegoZBudynkiem.BuildingSupport && !(geometria is Point) && !(geometria is SolidGeometry) && !(geometria is PolygonSurface) && !(geometria is BuildingSurface))
        yield return new ValidationError(561, (IGmlClassInfo) this, StringTable.CachedText509(), geometria?.GetKey());
    }

    /// <summary>
    /// Finds the first descendant of the base element with the given tag name and renames it. It
    /// then appends, in order, the geometry, the kind, the polyline when set, and the reference to
    /// the returned node.
    /// </summary>
    public override XmlElement ToXmlElement(XmlDocument doc)
    {
      XmlElement element = base.ToXmlElement(doc);
      XmlElement element2 = (XmlElement) element.GetElementsByTagName(StringTable.CachedText850())[0];
      element2 = (XmlElement) GmlXmlExtensions.RenameElement((XmlNode) element2, StringTable.CachedText1102(), StringTable.GetCachedText033());
      GmlXmlExtensions.AppendGmlElement(element2, StringTable.CachedText543(), (object) this.geometria, (string) null, (string) null, (string) null, (string) null, new NilReason?());
      XmlElement element3 = element2;
      string name1 = StringTable.CachedText1058();
      OT_RodzajObiektuZwiazanegoZBudynkiem? nullable = this.rodzajObiektu;
      // The kind element is appended even when the kind is unset, with a null value. Otherwise the
      // enum member's name is written.
      string str1 = nullable.HasValue ? nullable.GetValueOrDefault().ToString() : (string) null;
      NilReason? nilReason = new NilReason?();
      GmlXmlExtensions.AppendGmlElement(element3, name1, (object) str1, (string) null, (string) null, (string) null, (string) null, nilReason);
      if (this.poliliniaKierunkowa != null)
        GmlXmlExtensions.AppendGmlElement(element2, StringTable.CachedText1076(), (object) this.poliliniaKierunkowa, (string) null, (string) null, (string) null, (string) null, new NilReason?());
      GmlXmlExtensions.AppendReference<OT_ObiektTrwaleZwiazanyZBudynkami, OT_BudynekNiewykazanyWEGIB>(element2, StringTable.CachedText1103(), this.budynekZObiektami, new NilReason?());
      // Returns the outer base element, which contains the filled child.
      return element;
    }
    #endregion
  }
}
