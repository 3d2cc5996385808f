/*
 * Models a GML surface as a list of patches, and supports geometry queries only for PolygonPatch
 * patches. Exterior and Interiors work only when there is exactly one PolygonPatch, and then
 * return that patch's rings. Both setters throw, so rings must be changed through the patch
 * itself. Coordinates and AllCoordinates walk every patch, while Bound uses only the first. The
 * XML constructor reads a patches child into a Patches collection, and FromWKT adds one
 * PolygonPatch parsed from WKT to the current patches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{

    /// <summary>
    /// A surface is a 2-dimensional geometric object with a non-zero area.A surface may include its boundary.
    /// A surface consists of surface patches. The set of surface patch together with the boundaries of the set must form a complex.The surface patches must touch each other tangent.The maximum interpolation for surfaces is just quadratic.
    /// 
    /// Examples for surfaces could be a state (administrative unit), a contour interval of a terrain model, or a lake
    /// </summary>
    public class Surface : GM_Surface
    {
        /// <summary>
        /// Starts empty so the PolygonPatch and WKT constructors can add to it straight away.
        /// </summary>
        private Patches patches = new Patches();

        public Patches Patches
        {
            get { return patches; }
            // The value is stored as given, including null. CheckConstraints reports a null value,
            // and ToXml then leaves the patches element out.
            set { patches = value; }
        }

        public override Exterior Exterior
        {
            get
            {
                // Exactly one patch is required: zero or several patches throw, and so does a
                // single patch of another type.
                if (patches.Count == 1)
                {
                    if (patches[0] is PolygonPatch)
                        return ((PolygonPatch)patches[0]).Exterior;
                    throw new NotImplementedException("brak implementacji exterior dla surface dla tego typu patch");
                }

                throw new NotImplementedException("brak implementacji exterior dla surface dla tego typu patch");
            }
            set { throw new Exception("Nie można ustawić exterior dla patches"); }
        }

        public override List<Interior> Interiors
        {
            get
            {
                // Same rule as Exterior. The patch's own list is returned, so changes to it change
                // the patch.
                if (patches.Count == 1)
                {
                    if (patches[0] is PolygonPatch)
                        return ((PolygonPatch)patches[0]).Interiors;
                    throw new NotImplementedException("brak implementacji interiors dla surface dla tego typu patch");
                }

                throw new NotImplementedException("brak implementacji exterior dla surface dla tego typu patch");
            }
            set { throw new Exception("Nie można ustawić interiors dla patches"); }
        }


        public override DirectPositionList Coordinates
        {
            get
            {
                DirectPositionList directPositionList = new DirectPositionList();
                foreach (Patch patch in patches)
                {
                    // For each patch the exterior comes first, then its interiors. For two patches
                    // with 5 and 4 exterior positions and no holes, the result has 9 positions
                    // with the first patch's first. A non-polygon patch throws, even after earlier
                    // patches were gathered.
                    if (patch is PolygonPatch)
                    {
                        var polygonPatch = (PolygonPatch)patch;
                        if (polygonPatch.Exterior != null)
                            directPositionList.AddRange(polygonPatch.Exterior.Coordinates);
                        if (polygonPatch.Interiors != null && polygonPatch.Interiors.Count > 0)
                            foreach (AbstractRing interior in polygonPatch.Interiors)
                                directPositionList.AddRange(interior.Coordinates);
                    }
                    else
                    {
                        throw new NotImplementedException("brak implementacji Coordinates dla tego typu patch-a");
                    }
                }

                return directPositionList;
            }
        }

        public override DirectPositionList AllCoordinates
        {
            get
            {
                DirectPositionList directPositionList = new DirectPositionList();
                foreach (Patch patch in patches)
                {
                    // Same walk as Coordinates, using AllCoordinates of each ring.
                    if (patch is PolygonPatch)
                    {
                        var polygonPatch = (PolygonPatch)patch;
                        if (polygonPatch.Exterior != null)
                            directPositionList.AddRange(polygonPatch.Exterior.AllCoordinates);
                        if (polygonPatch.Interiors != null && polygonPatch.Interiors.Count > 0)
                            foreach (AbstractRing interior in polygonPatch.Interiors)
                                directPositionList.AddRange(interior.AllCoordinates);
                    }
                    else
                    {
                        throw new NotImplementedException("brak implementacji Coordinates dla tego typu patch-a");
                    }
                }

                return directPositionList;
            }
        }

        public override Envelope Bound
        {
            get
            {
                double minx = Double.MaxValue, miny = Double.MaxValue, maxx = Double.MinValue, maxy = Double.MinValue;
                // The method returns inside the first iteration, so only the exterior of
                // patches[0] sets the envelope. For its points (1,1), (3,1), (3,4), (1,1) the
                // envelope is (1,1)-(3,4). A first patch of another type throws, and with no
                // patches the result is null.
                foreach (Patch patch in patches)
                {
                    if (patch is PolygonPatch)
                    {
                        var polygonPatch = (PolygonPatch)patch;
                        if (polygonPatch.Exterior != null)
                        {
                            foreach (Pos pos in polygonPatch.Exterior.PosList)
                            {
                                minx = Math.Min(minx, pos.X);
                                miny = Math.Min(miny, pos.Y);
                                maxx = Math.Max(maxx, pos.X);
                                maxy = Math.Max(maxy, pos.Y);
                            }
                        }

                        // A PolygonPatch with no exterior reaches this point with the inverted
                        // MaxValue/MinValue start values unchanged.
                        return new Envelope(new Pos(minx, miny), new Pos(maxx, maxy));
                    }
                    throw new NotImplementedException("brak implementacji Coordinates dla tego typu patch-a");
                }

                return null;
            }
        }

        /// <summary>
        /// konstruktor Surface zainicjowany częścią stałą
        /// </summary>
        /// <param name="patches"></param>
        /// <param name="gmlId"></param>
        /// <param name="srsName"></param>
        /// <param name="srsDimension"></param>
        public Surface(Patches patches, string gmlId = null, string srsName = null, int? srsDimension = null)
            : base(gmlId, srsName, srsDimension)
        {
            // The given collection is used as is, in place of the initial empty one.
            this.patches = patches;
        }

        /// <summary>
        /// konstruktor Surface zainicjowany jedną klasą PolygonPatch
        /// </summary>
        /// <param name="polygonPatch"></param>
        /// <param name="gmlId"></param>
        /// <param name="srsName"></param>
        /// <param name="srsDimension"></param>
        public Surface(PolygonPatch polygonPatch, string gmlId = null, string srsName = null, int? srsDimension = null)
            : base(gmlId, srsName, srsDimension)
        {
            // Adds to the initial empty Patches collection, so the surface starts with exactly one
            // patch.
            patches.Add(polygonPatch);
        }

        /// <summary>
        /// konstruktor z elementu xml
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="bledy"></param>
        public Surface(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false,
            bool srsName = false, bool srsDimension = false)
            : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            // The patches parser gets this local nil reason, so the caller's nilReason is not
            // changed by it.
            NilReason? nilReason0 = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    case "patches":
                        // A repeated patches child replaces the earlier collection.
                        this.Patches =
                            new Patches(element, ref nilReason0, ref bledy);
                        break;
                    default:
                        // Any other child is logged with "patches" as context, and parsing
                        // continues.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy((int)EnumBledy.Surface_nieznanyElement), this,
                            "patches", element.Name));
                        break;
                }
            }
        }


        /// <summary>
        /// konstruktor nicjujący geometrią zapisaną w wkt
        /// </summary>
        /// <param name="wkt"></param>
        public Surface(string wkt) : base(null, null)
        {
            // The base gets null gmlId and srsName; only the patch comes from the text.
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // This appends rather than replaces, so calling FromWKT on a surface that already has
            // patches adds one more.
            patches.Add(WKTConverter.WKT2PolygonPatch(wkt));
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // Only a null patches collection is reported; an empty one passes.
            if (patches == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy((int)EnumBledy.Surface_brakObowiazkowegoElementu),
                    this, "patches", ""));
            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The node returned by RenameNode becomes gml:Surface in the GML 3.2 namespace, and
            // the patches element is appended to it after the base attributes.
            var gmlSurface = base.ToXml(xmlDocument, migrateMode);
            gmlSurface = (XmlElement)gmlSurface.RenameNode("gml:Surface",
                "http://www.opengis.net/gml/3.2");
            if (patches != null)
                gmlSurface.AppendChild(patches.ToXml(xmlDocument));
            return gmlSurface;
        }
    }
}
