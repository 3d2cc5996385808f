/*
 * Defines two BDOT500 feature classes, OT_Wody and OT_Skarpa. Each can be built from constructor
 * arguments or read from a GML XmlElement, then checked through GetEntries and written back with
 * ToXmlElement. Both hold a main geometry plus the optional PoczatekGorySkarpy and
 * KoniecGorySkarpy points, and GeometryCollection hands all three out together. The kind enum
 * chooses the cartographic code and the label, and for OT_Wody it also chooses which geometry
 * types validation accepts. ToXmlElement needs the base class to produce an element containing a
 * descendant whose tag comes from StringTable; that descendant is renamed and then filled with the
 * class's own fields.
 */
namespace GMLLib2.BDOT500;

using App.Geometry;
using App.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Temporal;
using Point = Temporal.Point;

/// <summary>
/// OT_Woda
/// Obiekt przestrzenny, który zawiera informacje na temat każdego obszaru wód płynących i powierzchniowych stojących.
/// </summary>
public class OT_Wody : OT_ObiektBDOT500, IMapFeature
{   

    /// <summary>
    /// Nazwa modelu pojęciowego.
    /// </summary>
    public override string NazwaKlasy { get => "OT_Wody"; }

    /// <summary>
    /// Kod kartograficzny obiektu.
    /// </summary>
    public GML.Geometry.KodKarto? KodKarto { 
        // Maps each listed kind to its cartographic code. A null kind, or any value not listed,
        // falls to default and gives null.
        get
        {
            switch (rodzajObiektu)
            {
                case OT_RodzajWody.FlowingWater:
                    return GML.Geometry.KodKarto.OTWP;
                case OT_RodzajWody.StandingWater:
                    return GML.Geometry.KodKarto.OTWS;
                case OT_RodzajWody.FloodEmbankment:
                    return GML.Geometry.KodKarto.OTWW;
                case OT_RodzajWody.DrainageDitch:
                    return GML.Geometry.KodKarto.OTWM;
                case OT_RodzajWody.Weir: 
                    return GML.Geometry.KodKarto.OTWJ;
                case OT_RodzajWody.Lock:
                    return GML.Geometry.KodKarto.OTWL;
                case OT_RodzajWody.Dyke:
                    return GML.Geometry.KodKarto.OTWG;
                case OT_RodzajWody.Dam:
                    return GML.Geometry.KodKarto.OTWZ;
                case OT_RodzajWody.Groyne:
                    return GML.Geometry.KodKarto.OTWT;
                case OT_RodzajWody.Pier:
                    return GML.Geometry.KodKarto.OTWO;
                case OT_RodzajWody.OtherWaterObject:
                    return GML.Geometry.KodKarto.OTWI;
                default:    return null;
            }
        }
    }

    /// <summary>
    /// Backing field shared by Geometry and Geometria, so setting either property replaces the same
    /// geometry. It takes any Geometry2, and GetEntries checks the concrete type against the kind.
    /// </summary>
    private Geometry2 geometria;

    
    public Geometry2 Geometry
    {
        get
        {   
            return geometria;
        }

        set {
            geometria = value;
        }
    }

    /// <summary>
    /// Builds a new collection on every read, in a fixed order: main geometry, then
    /// PoczatekGorySkarpy, then KoniecGorySkarpy, skipping nulls. For example, with only geometria
    /// and koniecGorySkarpy set, it holds two items with the geometry first. Adding to or removing
    /// from the returned collection does not change the object's fields.
    /// </summary>
    public GeometryCollection GeometryCollection { 
        get {
            GeometryCollection r = new GeometryCollection();

            if (geometria != null) r.Add(geometria);
            if (poczatekGorySkarpy != null) r.Add((Geometry2)poczatekGorySkarpy);
            if (koniecGorySkarpy != null) r.Add((Geometry2)koniecGorySkarpy);

            return r;

        }
    }

    /// <summary>
    /// FlowingWater, StandingWater, DrainageDitch and Lock all share "WT". Dam, Groyne,
    /// FloodEmbankment, Dyke, OtherWaterObject and a null kind have no case here, so they give
    /// null.
    /// </summary>
    public string Label { get
        {
            switch (rodzajObiektu)
            {
                case OT_RodzajWody.FlowingWater:
                    return "WT";
                case OT_RodzajWody.StandingWater:
                    return "WT";
                case OT_RodzajWody.DrainageDitch:
                    return "WT";
                case OT_RodzajWody.Weir:
                    return "WS";
                case OT_RodzajWody.Lock:
                    return "WT";
                case OT_RodzajWody.Pier:
                    return "KS";
                default:
                    return null;
            }
        } 
    }

    #region GeometriaTmp
    public Geometry2 Geometria
    {
        get
        {
            return geometria;
        }

        set
        {
            geometria = value;
        }
    }
    #endregion

    #region SkladoweXmlUml
    /// <summary>
    /// Null when no kind was given or read. In that case KodKarto and Label give null, and
    /// GetEntries applies no geometry rule.
    /// </summary>
    private OT_RodzajWody? rodzajObiektu;

    public OT_RodzajWody? RodzajObiektu
    {
        get
        {
            return rodzajObiektu;
        }

        set
        {
            rodzajObiektu = value;
        }
    }

    /// <summary>
    /// Optional and left null when absent. A null point is neither added to GeometryCollection nor
    /// written by ToXmlElement.
    /// </summary>
    private Point poczatekGorySkarpy;

    public Point PoczatekGorySkarpy
    {
        get
        {
            return poczatekGorySkarpy;
        }

        set
        {
            poczatekGorySkarpy = value;
        }
    }

    private Point koniecGorySkarpy;

    public Point KoniecGorySkarpy
    {
        get
        {
            return koniecGorySkarpy;
        }

        set
        {
            koniecGorySkarpy = value;
        }
    }
    #endregion

    #region KonstruktoryIDyspozytory
    /// <summary>
    /// Stores the arguments without any checks; type and kind rules are applied only when
    /// GetEntries is enumerated.
    /// </summary>
    public OT_Wody(
            OT_IdentyfikatorIIP idObiektu,
            DateTime? poczatekWersjiObiektu,
            DateTime? koniecWersjiObiektu,
            OT_Zrodlo? pozyskanieDanych,

            Geometry2 geometria,
            OT_RodzajWody? rodzajObiektu,
            DateTime? informacjaOOdpowiedzialnosciZaDane = null,
            DateTime? dataWprowadzeniaDoBazyDanych = null,
            DateTime? dataUsunieciaZbioruDanych = null,
            String lokalnyId = null,
            String przestrzenNazw = null,
            Point poczatekGorySkarpy = null,
            Point koniecGorySkarpy = null
        ) : base(idObiektu, poczatekWersjiObiektu, koniecWersjiObiektu, pozyskanieDanych, informacjaOOdpowiedzialnosciZaDane, dataWprowadzeniaDoBazyDanych, dataUsunieciaZbioruDanych, lokalnyId, przestrzenNazw)
    {
        this.geometria = geometria; this.rodzajObiektu = rodzajObiektu; this.poczatekGorySkarpy = poczatekGorySkarpy; this.koniecGorySkarpy = koniecGorySkarpy;
    }

    /// <summary>
    /// The base constructor runs first with the same element. Children are matched by local name
    /// only, so their namespace is ignored and unknown children are skipped. A repeated name
    /// overwrites the value read earlier.
    /// </summary>
    public OT_Wody(XmlElement element) : base(element)
    {
        if (element != null)
        {
            foreach (var e in element.ChildNodes.OfType<XmlElement>())
            {
                switch (e.LocalName)
                {
                    // The geometry must be the first child node of geometria, because that node is
                    // cast to XmlElement before it is parsed.
                    case "geometria": geometria = Geometry2.FromXmlElement((XmlElement)e.FirstChild); break;
                    case "rodzajObiektu": rodzajObiektu = (OT_RodzajWody?)GmlXmlExtensions.ParseEnumValue<OT_RodzajWody>(e); break;
                    // An empty element leaves the point null instead of failing.
                    case "poczatekGorySkarpy": if (e.FirstChild != null) poczatekGorySkarpy = new Point((XmlElement)e.FirstChild); break;
                    case "koniecGorySkarpy": if (e.FirstChild != null) koniecGorySkarpy = new Point((XmlElement)e.FirstChild); break;
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Yields every error from the base class first, then at most one geometry error, chosen by the
    /// kind.
    /// </summary>
    public override IEnumerable<ValidationError> GetEntries()
    {
        foreach(var e in base.GetEntries())
            yield return e;

        // Each kind is checked by one rule only: the kinds that accept more than a polygon
        // surface (groyne, flood embankment, dyke, drainage ditch) have their own rule below. A
        // null geometry fails every check here, because the is test is false for null, and GetKey
        // is then passed null. When rodzajObiektu is null, no geometry rule applies.
        if (rodzajObiektu == OT_RodzajWody.FlowingWater
            || rodzajObiektu == OT_RodzajWody.StandingWater
            || rodzajObiektu == OT_RodzajWody.Weir
            || rodzajObiektu == OT_RodzajWody.Lock
            || rodzajObiektu == OT_RodzajWody.Dam
            || rodzajObiektu == OT_RodzajWody.Pier)
            if(!(geometria is PolygonSurface))
                yield return new ValidationError(550, this, "geometria", geometria?.GetKey());

        // Groyne accepts a point, a curve or a polygon surface.
        if (rodzajObiektu == OT_RodzajWody.Groyne)
            if (!(geometria is Point) && !(geometria is CurveGeometry) && !(geometria is PolygonSurface))
                yield return new ValidationError(551, this, "geometria", geometria?.GetKey());

        // FloodEmbankment and Dyke accept a polygon surface or a building surface.
        if (rodzajObiektu == OT_RodzajWody.FloodEmbankment
            || rodzajObiektu == OT_RodzajWody.Dyke)
            if(!(geometria is PolygonSurface) && !(geometria is BuildingSurface))
                yield return new ValidationError(552, this, "geometria", geometria?.GetKey());

        // DrainageDitch accepts a curve or a polygon surface. A point, or any other type including
        // null, gives error 553.
        if (rodzajObiektu == OT_RodzajWody.DrainageDitch)
            if (!(geometria is CurveGeometry) && !(geometria is CurveGeometry) && !(geometria is PolygonSurface))
                yield return new ValidationError(553, this, "geometria", geometria?.GetKey());
    }

    /// <summary>
    /// The first descendant tagged with the StringTable name is renamed to "wody". The fields are
    /// then appended to it in this order, after whatever the base already wrote.
    /// </summary>
    public override XmlElement ToXmlElement(XmlDocument document)
    {
        XmlElement result = base.ToXmlElement(document);

        var obiekt = (XmlElement)result.GetElementsByTagName(StringTable.CachedText850())[0];
        obiekt = (XmlElement)GmlXmlExtensions.RenameElement(obiekt, "wody", StringTable.GetCachedText031());

        GmlXmlExtensions.AppendGmlElement(obiekt, "geometria", geometria, null, null, null, null, null);
        // The kind is written as its enum member name, for example "FlowingWater". When the kind
        // is null, null is passed as the value.
        GmlXmlExtensions.AppendGmlElement(obiekt, "rodzajObiektu", rodzajObiektu?.ToString(), null, null, null, null, null);
        // The points are written only when set, so a missing point produces no element.
        if (poczatekGorySkarpy != null)
            GmlXmlExtensions.AppendGmlElement(obiekt, "poczatekGorySkarpy", poczatekGorySkarpy, null, null, null, null, null);
        if (koniecGorySkarpy != null)
            GmlXmlExtensions.AppendGmlElement(obiekt, "koniecGorySkarpy", koniecGorySkarpy, null, null, null, null, null);
        return result;
    }
}

/// <summary>
/// Feature whose geometry field is typed PolygonSurface. Unlike OT_Wody, it adds no validation
/// rules and has no label.
/// </summary>
public class OT_Skarpa : OT_ObiektBDOT500, IMapFeature
{
    public override string NazwaKlasy { get => "OT_Skarpa"; }

    /// <summary>
    /// Zwraca kod kartograficzny obiektu.
    /// </summary>
    public GML.Geometry.KodKarto? KodKarto
    {
        // Only ReinforcedSlope and UnreinforcedSlope have a code; null or any other value gives
        // null.
        get
        {
            switch (rodzajSkarpy)
            {
                case OT_RodzajSkarpy.ReinforcedSlope:
                    return GML.Geometry.KodKarto.OTRU;
                case OT_RodzajSkarpy.UnreinforcedSlope:
                    return GML.Geometry.KodKarto.OTRK;
                default: return null;
            }
        }
    }

    /// <summary>
    /// Because the field is typed PolygonSurface, the Geometria property and both constructors
    /// accept only that type, while the Geometry setter has to cast.
    /// </summary>
    private PolygonSurface geometria;

    
    public Geometry2 Geometry
    {
        get
        {
            return geometria;
        }

        set
        {
            // The cast throws InvalidCastException for any non-null Geometry2 that is not a
            // PolygonSurface. Null is accepted and clears the geometry.
            geometria = (PolygonSurface)value;
        }
    }


    /// <summary>
    /// Same order and null-skipping as in OT_Wody: geometry first, then the two points.
    /// </summary>
    public GeometryCollection GeometryCollection
    {
        get
        {
            GeometryCollection r = new GeometryCollection();

            if (geometria != null) r.Add((Geometry2)geometria);
            if (poczatekGorySkarpy != null) r.Add((Geometry2)poczatekGorySkarpy);
            if (koniecGorySkarpy != null) r.Add((Geometry2)koniecGorySkarpy);

            return r;

        }
    }

    /// <summary>
    /// Returns null for every kind of this class.
    /// </summary>
    public string Label { get { return null; } }

    #region GeometriaTmp
    public PolygonSurface Geometria
    {
        get
        {
            return geometria;
        }

        set
        {
            geometria = value;
        }
    }
    #endregion

    #region SkladoweXmlUml
    private OT_RodzajSkarpy? rodzajSkarpy;

    public OT_RodzajSkarpy? RodzajSkarpy
    {
        get
        {
            return rodzajSkarpy;
        }

        set
        {
            rodzajSkarpy = value;
        }
    }

    private Point poczatekGorySkarpy;

    public Point PoczatekGorySkarpy
    {
        get
        {
            return poczatekGorySkarpy;
        }

        set
        {
            poczatekGorySkarpy = value;
        }
    }

    private Point koniecGorySkarpy;

    public Point KoniecGorySkarpy
    {
        get
        {
            return koniecGorySkarpy;
        }

        set
        {
            koniecGorySkarpy = value;
        }
    }
    #endregion

    #region KonstruktoryIDyspozytory
    public OT_Skarpa(
            OT_IdentyfikatorIIP idObiektu,
            DateTime? poczatekWersjiObiektu,
            DateTime? koniecWersjiObiektu,
            OT_Zrodlo? pozyskanieDanych,

            PolygonSurface geometria,
            OT_RodzajSkarpy? rodzajSkarpy,
            DateTime? informacjaOOdpowiedzialnosciZaDane = null,
            DateTime? dataWprowadzeniaDoBazyDanych = null,
            DateTime? dataUsunieciaZbioruDanych = null,
            String lokalnyId = null,
            String przestrzenNazw = null,
            Point poczatekGorySkarpy = null,
            Point koniecGorySkarpy = null
        ) : base(idObiektu, poczatekWersjiObiektu, koniecWersjiObiektu, pozyskanieDanych, informacjaOOdpowiedzialnosciZaDane, dataWprowadzeniaDoBazyDanych, dataUsunieciaZbioruDanych, lokalnyId, przestrzenNazw)
    {
        this.geometria = geometria; this.rodzajSkarpy = rodzajSkarpy; this.poczatekGorySkarpy = poczatekGorySkarpy; this.koniecGorySkarpy = koniecGorySkarpy;
    }

    /// <summary>
    /// Same parsing scheme as in OT_Wody, except that geometria is read with
    /// PolygonSurface.FromXmlElement and the kind is read from rodzajSkarpy.
    /// </summary>
    public OT_Skarpa(XmlElement element) : base(element)
    {
        if (element != null)
        {
            foreach (var e in element.ChildNodes.OfType<XmlElement>())
            {
                switch (e.LocalName)
                {
                    case "geometria": geometria = PolygonSurface.FromXmlElement((XmlElement)e.FirstChild); break;
                    case "rodzajSkarpy": rodzajSkarpy = (OT_RodzajSkarpy?)GmlXmlExtensions.ParseEnumValue<OT_RodzajSkarpy>(e); break;
                    case "poczatekGorySkarpy": if (e.FirstChild != null) poczatekGorySkarpy = new Point((XmlElement)e.FirstChild); break;
                    case "koniecGorySkarpy": if (e.FirstChild != null) koniecGorySkarpy = new Point((XmlElement)e.FirstChild); break;
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Only forwards the base class errors; no geometry or kind rules are checked here.
    /// </summary>
    public override IEnumerable<ValidationError> GetEntries()
    {
        foreach(var e in base.GetEntries()) 
            yield return e;
    
    }

    /// <summary>
    /// Same layout as OT_Wody.ToXmlElement, except that the located element is renamed to "PTSO_S"
    /// and the kind is written under rodzajSkarpy.
    /// </summary>
    public override XmlElement ToXmlElement(XmlDocument document)
    {
        XmlElement result = base.ToXmlElement(document);

        var obiekt = (XmlElement)result.GetElementsByTagName(StringTable.CachedText850())[0];
        obiekt = (XmlElement)GmlXmlExtensions.RenameElement(obiekt, "PTSO_S", StringTable.GetCachedText031());

        // Written unconditionally, so a null geometria is still passed to AppendGmlElement, as is
        // a null rodzajSkarpy on the next line.
        GmlXmlExtensions.AppendGmlElement(obiekt, "geometria", geometria, null, null, null, null, null);
        GmlXmlExtensions.AppendGmlElement(obiekt, "rodzajSkarpy", rodzajSkarpy?.ToString(), null, null, null, null, null);
        if (poczatekGorySkarpy != null)
            GmlXmlExtensions.AppendGmlElement(obiekt, "poczatekGorySkarpy", poczatekGorySkarpy, null, null, null, null, null);
        if (koniecGorySkarpy != null)
            GmlXmlExtensions.AppendGmlElement(obiekt, "koniecGorySkarpy", koniecGorySkarpy, null, null, null, null, null);

        return result;
    }

}
