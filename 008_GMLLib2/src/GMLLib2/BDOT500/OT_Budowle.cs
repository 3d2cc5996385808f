/*
 * Represents a structure feature with a main geometry, an optional kind of structure and an
 * optional direction polyline. An instance is built either from arguments or by reading the child
 * elements of a GML feature element. `GetEntries` checks the geometry type against the kind.
 * `ToXmlElement` writes the same three fields into the element built by the base class. Map code
 * reads `KodKarto`, `Label` and `GeometryCollection`, which are all derived from these fields on
 * each access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;
using Temporal;
using Point = Temporal.Point;

namespace GMLLib2.BDOT500
{
    public class OT_Budowle : OT_ObiektBDOT500, IMapFeature, IDirectionLine
    {
        #region Fields

        /// <summary>
        /// Backing field for both the `Geometry` and `Geometria` properties, so a write through
        /// either one is seen by the other.
        /// </summary>
        private Geometry2 geometria;
        /// <summary>
        /// When this is null, `KodKarto` and `Label` return null and none of the kind-specific
        /// rules in `GetEntries` applies.
        /// </summary>
        private OT_RodzajBudowli? rodzajBudowli;
        /// <summary>
        /// Optional. It is added to `GeometryCollection` and written to XML only when it is not
        /// null.
        /// </summary>
        private CurveGeometry poliliniaKierunkowa;

        #endregion

        #region Properties

        public override string NazwaKlasy => StringTable.CachedText458();
        /// <summary>
        /// Maps each listed kind to one cartographic code, for example `WaterTower` gives `OTDC`. A
        /// null kind, or any kind not listed, gives null.
        /// </summary>
        public GMLLib2.GML.Geometry.KodKarto? KodKarto
        {
            get
            {
                switch (rodzajBudowli)
                {
                    case OT_RodzajBudowli.CoolingTower: return GMLLib2.GML.Geometry.KodKarto.OTDK;
                    case OT_RodzajBudowli.IndustrialChimney: return GMLLib2.GML.Geometry.KodKarto.OTDO;
                    case OT_RodzajBudowli.WaterTower: return GMLLib2.GML.Geometry.KodKarto.OTDC;
                    case OT_RodzajBudowli.FireTower: return GMLLib2.GML.Geometry.KodKarto.OTDZ;
                    case OT_RodzajBudowli.MineShaftTower: return GMLLib2.GML.Geometry.KodKarto.OTDS;
                    case OT_RodzajBudowli.ObservationTower: return GMLLib2.GML.Geometry.KodKarto.OTDW;
                    case OT_RodzajBudowli.TankOrSilo: return GMLLib2.GML.Geometry.KodKarto.OTDB;
                    case OT_RodzajBudowli.Canopy: return GMLLib2.GML.Geometry.KodKarto.OTDA;
                    case OT_RodzajBudowli.WasteBin: return GMLLib2.GML.Geometry.KodKarto.OTDM;
                    case OT_RodzajBudowli.Figure: return GMLLib2.GML.Geometry.KodKarto.OTDF;
                    case OT_RodzajBudowli.Fountain: return GMLLib2.GML.Geometry.KodKarto.OTDT;
                    case OT_RodzajBudowli.Monument: return GMLLib2.GML.Geometry.KodKarto.OTDP;
                    case OT_RodzajBudowli.HistoricRuin: return GMLLib2.GML.Geometry.KodKarto.OTDR;
                    case OT_RodzajBudowli.RetainingWall: return GMLLib2.GML.Geometry.KodKarto.OTDN;
                    case OT_RodzajBudowli.Support: return GMLLib2.GML.Geometry.KodKarto.OTDD;
                    case OT_RodzajBudowli.OtherStructure: return GMLLib2.GML.Geometry.KodKarto.OTDI;
                    default: return null;
                }
            }
        }
        public Geometry2 Geometry { get => geometria; set => geometria = value; }
 
        /// <summary>
        /// A new collection is built on every read, holding the main geometry first and then the
        /// direction polyline. It is empty when both are null.
        /// </summary>
        public GeometryCollection GeometryCollection
        {
            get
            {
                var ret = new GeometryCollection();
                if (geometria != null)
                    ret.Add(geometria);
                if (poliliniaKierunkowa != null)
                    ret.Add((Geometry2)poliliniaKierunkowa);

                return ret;
            }
        }

        /// <summary>
        /// Only eight kinds have a label. Others, such as `CoolingTower`, `Figure` or `Canopy`,
        /// return null, as does a null kind.
        /// </summary>
        public string Label
        {
            get
            {
                switch (rodzajBudowli)
                {
                    case OT_RodzajBudowli.WaterTower: return StringTable.KZ();
                    case OT_RodzajBudowli.FireTower: return StringTable.Kz();
                    case OT_RodzajBudowli.MineShaftTower: return StringTable.kA();
                    case OT_RodzajBudowli.ObservationTower: return StringTable.ka();
                    case OT_RodzajBudowli.TankOrSilo: return StringTable.kB();
                    case OT_RodzajBudowli.WasteBin: return StringTable.kb();
                    case OT_RodzajBudowli.HistoricRuin: return StringTable.kC();
                    case OT_RodzajBudowli.OtherStructure: return StringTable.kc();
                    default: return null;
                }
            }
        }
        public Geometry2 Geometria { get => geometria; set => geometria = value; }
        public OT_RodzajBudowli? RodzajBudowli { get => rodzajBudowli; set => rodzajBudowli = value; }
        public CurveGeometry PoliliniaKierunkowa { get => poliliniaKierunkowa; set => poliliniaKierunkowa = value; }

        #endregion

        /// <summary>
        /// Only the three fields of this class are stored here. The identifier, version dates,
        /// source and increment values go to the base constructor.
        /// </summary>
        public OT_Budowle(OT_IdentyfikatorIIP identyfikator, DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu, OT_Zrodlo? zrodloDanych, Geometry2 geometria, OT_RodzajBudowli? rodzajBudowli, DateTime? lifecycleWersjiObiektu = null, DateTime? beginLifespan = null, DateTime? endLifespan = null, string incrementNumber = null, string incrementMethod = null, CurveGeometry poliliniaKierunkowa = null)
            : base(identyfikator, poczatekWersjiObiektu, koniecWersjiObiektu, zrodloDanych, lifecycleWersjiObiektu, beginLifespan, endLifespan, incrementNumber, incrementMethod)
        {
            this.geometria = geometria;
            this.rodzajBudowli = rodzajBudowli;
            this.poliliniaKierunkowa = poliliniaKierunkowa;
        }

        /// <summary>
        /// Create feature from GML XML structure
        /// </summary>
        /// <param name="featureMemberChildElement">Child XML element of <c>gml:featureMember</c> element</param>
		public OT_Budowle(XmlElement featureMemberChildElement) : base(featureMemberChildElement)
        {
            // With a null element the fields keep their defaults. Any unmatched child element is
            // skipped, and if a property appears twice the later one overwrites the earlier.
            if (featureMemberChildElement != null)
            {
                foreach (XmlElement property in featureMemberChildElement.ChildNodes.OfType<XmlElement>())
                {
                    // Matching uses the local name, so the namespace prefix of the property
                    // element does not affect which field is set. Both geometries are read from
                    // the property's first child node.
                    string name = property.LocalName;
                    if (name == StringTable.CachedText509())
                        this.geometria = Geometry2.FromXmlElement((XmlElement)property.FirstChild);
                    else if (name == StringTable.kD())
                        this.rodzajBudowli = GmlXmlExtensions.ParseEnumValue<OT_RodzajBudowli>(property);
                    else if (name == StringTable.JK())
                        this.poliliniaKierunkowa = CurveGeometry.FromXmlElement((XmlElement)property.FirstChild);
                }
            }
        }

        /// <summary>
        /// Issues from the base class come first, each rebound to this feature through
        /// `WithSource`. After them come the geometry-type rules, which depend on the kind.
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            foreach (var issue in base.GetEntries())
                yield return issue.WithSource(this);

            // The kinds tested by these rules do not overlap, so at most one of them reports for a
            // given feature. A null geometry fails every `is` test, so a kind that has a rule but
            // no geometry still reports, with a null key. For example, a `Figure` with a
            // `PolygonSurface` yields error 510.
            if (this.rodzajBudowli == OT_RodzajBudowli.Figure && !(geometria is Point))
                yield return new ValidationError(510, this, StringTable.CachedText509(), geometria?.GetKey(), null, null, null, null);

            // `Support` accepts a point, a solid or a polygon surface. Anything else, such as a
            // curve, yields error 511.
            if (this.rodzajBudowli == OT_RodzajBudowli.Support && !(geometria is Point) && !(geometria is SolidGeometry) && !(geometria is PolygonSurface))
                yield return new ValidationError(511, this, StringTable.CachedText509(), geometria?.GetKey(), null, null, null, null);

            // `RetainingWall` accepts a curve or a polygon surface. A point yields error 512.
            if (this.rodzajBudowli == OT_RodzajBudowli.RetainingWall && !(geometria is CurveGeometry) && !(geometria is PolygonSurface))
                yield return new ValidationError(512, this, StringTable.CachedText509(), geometria?.GetKey(), null, null, null, null);

            // `Fountain` and `Monument` share one rule and one error code: each accepts a point or
            // a polygon surface.
            if ((this.rodzajBudowli == OT_RodzajBudowli.Fountain || this.rodzajBudowli == OT_RodzajBudowli.Monument) && !(geometria is Point) && !(geometria is PolygonSurface))
                yield return new ValidationError(513, this, StringTable.CachedText509(), geometria?.GetKey(), null, null, null, null);

            if (this.rodzajBudowli == OT_RodzajBudowli.OtherStructure && !(geometria is Point) && !(geometria is CurveGeometry) && !(geometria is PolygonSurface))
                yield return new ValidationError(514, this, StringTable.CachedText509(), geometria?.GetKey(), null, null, null, null);

            // These nine kinds accept only a `PolygonSurface`. A point or a curve for any of them
            // yields error 515.
            if ((this.rodzajBudowli == OT_RodzajBudowli.CoolingTower ||
                this.rodzajBudowli == OT_RodzajBudowli.IndustrialChimney ||
                this.rodzajBudowli == OT_RodzajBudowli.WaterTower ||
                this.rodzajBudowli == OT_RodzajBudowli.FireTower ||
                this.rodzajBudowli == OT_RodzajBudowli.MineShaftTower ||
                this.rodzajBudowli == OT_RodzajBudowli.ObservationTower ||
                this.rodzajBudowli == OT_RodzajBudowli.TankOrSilo ||
                this.rodzajBudowli == OT_RodzajBudowli.Canopy ||
                this.rodzajBudowli == OT_RodzajBudowli.WasteBin) && 
                !(geometria is PolygonSurface))
                yield return new ValidationError(515, this, StringTable.CachedText509(), geometria?.GetKey(), null, null, null, null);

            // `HistoricRuin` is the only kind that also accepts a `BuildingSurface`.
            if (this.rodzajBudowli == OT_RodzajBudowli.HistoricRuin && !(geometria is PolygonSurface) && !(geometria is BuildingSurface))
                yield return new ValidationError(516, this, StringTable.CachedText509(), geometria?.GetKey(), null, null, null, null);
        }

        /// <summary>
        /// Builds on the element produced by the base class and appends this class's properties
        /// after the base content.
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement featureMemberChildElement = base.ToXmlElement(doc);

            // Takes the first descendant with this tag name. The geometry and kind are appended
            // into that element, not directly into the feature element.
            XmlElement memberElement = (XmlElement)featureMemberChildElement.GetElementsByTagName(StringTable.CachedText850())[0];

            // The reference is replaced with the element returned by the rename, so the appends
            // below go to that element.
            memberElement = (XmlElement)GmlXmlExtensions.RenameElement(memberElement, StringTable.kd(), StringTable.GetCachedText033());

            GmlXmlExtensions.AppendGmlElement(memberElement, StringTable.CachedText543(), this.geometria, null, null, null, null, null);
            // The kind is written as its enum member name. A null kind passes a null value.
            GmlXmlExtensions.AppendGmlElement(memberElement, StringTable.kE(), this.rodzajBudowli?.ToString(), null, null, null, null, null);

            // The direction polyline is appended last, and only when it is set.
            if (poliliniaKierunkowa != null)
                GmlXmlExtensions.AppendGmlElement(memberElement, StringTable.KS(), this.poliliniaKierunkowa, null, null, null, null, null);

            // The feature-level element is returned, not the renamed member element it contains.
            return featureMemberChildElement;
        }
    }
}
