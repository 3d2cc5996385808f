/*
 * Represents a GML ring made of curve members, each contributing its own positions, coordinates
 * and envelope. Coordinates, AllCoordinates and PosList concatenate the members in list order, and
 * Bound merges the members' envelopes. The setter and the non-WKT constructors never leave the
 * member list null. XML parsing accepts only curveMember children and logs the rest in bledy.
 * Positions are read-only through the ring because the PosList setter throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class Ring : GM_Object
    {
        public override DirectPositionList Coordinates
        {
            get
            {
                // Member coordinates are appended in list order; with no members the result is
                // empty.
                DirectPositionList directPositionList = new DirectPositionList();
                if (curveMembers != null && curveMembers.Count > 0)
                    foreach (CurveMember curveMember in curveMembers)
                        directPositionList.AddRange(curveMember.Coordinates);
                return directPositionList;
            }
        }

        public override DirectPositionList AllCoordinates
        {
            get
            {
                // Same as Coordinates, but uses each member's AllCoordinates.
                DirectPositionList directPositionList = new DirectPositionList();
                if (curveMembers != null && curveMembers.Count > 0)
                    foreach (CurveMember curveMember in curveMembers)
                        directPositionList.AddRange(curveMember.AllCoordinates);
                return directPositionList;
            }
        }

        public override Envelope Bound
        {
            get
            {
                // Lower corners give the minimums and upper corners the maximums. For members
                // bounded by (0,0)-(2,2) and (1,-1)-(3,1) the result is (0,-1)-(3,2). Members with
                // a null Bound are skipped; with none left, the envelope stays at (MaxValue,
                // MaxValue)-(MinValue, MinValue).
                double minx = Double.MaxValue, miny = Double.MaxValue, maxx = Double.MinValue, maxy = Double.MinValue;
                foreach (CurveMember curveMember in curveMembers)
                {
                    if (curveMember.Bound != null)
                    {
                        minx = Math.Min(minx, curveMember.Bound.LowerCorner.X);
                        miny = Math.Min(miny, curveMember.Bound.LowerCorner.Y);
                        maxx = Math.Max(maxx, curveMember.Bound.UpperCorner.X);
                        maxy = Math.Max(maxy, curveMember.Bound.UpperCorner.Y);
                    }
                }

                return new Envelope(new Pos(minx, miny), new Pos(maxx, maxy));
            }
        }

        /// <summary>
        /// Starts empty so the XML constructor can add members directly.
        /// </summary>
        private List<CurveMember> curveMembers = new List<CurveMember>();

        public List<CurveMember> CurveMembers
        {
            get { return curveMembers; }
            set
            {
                // Null is turned into an empty list, so the getters can iterate without a guard.
                if (value == null) value = new List<CurveMember>();
                curveMembers = value;
            }
        }

        public PosList PosList
        {
            get
            {
                // Builds a fresh list of each member's positions in order, so adding to the result
                // does not change the ring.
                PosList posList = new PosList();
                foreach (CurveMember curveMember in curveMembers)
                    posList.AddRange(curveMember.PosList);
                return posList;
            }
            // Positions can only be changed through the curve members, so any assignment throws.
            set { throw new Exception("nie można przypisać PosList do Ring"); }
        }


        /// <summary>
        /// konstruktor ze wszystkimi komponentami klasy
        /// </summary>
        /// <param name="curveeMembers"></param>
        /// <param name="gmlId"></param>
        /// <param name="srsName"></param>
        /// <param name="srsDimension"></param>
        public Ring(List<CurveMember> curveeMembers, string gmlId = null, string srsName = null,
            int? srsDimension = null)
            : base(gmlId, srsName, srsDimension)
        {
            // A null list is replaced by an empty one.
            if (curveeMembers != null)
                curveMembers = curveeMembers;
            else
                curveMembers = new List<CurveMember>();
        }

        /// <summary>
        /// konstruktor z elementu xml
        /// </summary>        
        /// <param name="xmlElement"></param>
        /// <param name="bledy"></param>
        public Ring(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false,
            bool srsName = false, bool srsDimension = false)
            : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            // Each curve member gets this separate nil reason, so values they set do not overwrite
            // the nilReason passed in by the ring's caller.
            NilReason? nilReason0 = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    case "curveMember":
                        // Only the gmlId flag reaches the members; srsName and srsDimension are
                        // not forwarded.
                        curveMembers.Add(new CurveMember(element, ref nilReason0, ref bledy, gmlId));
                        break;
                    default:
                        // An unknown child is recorded with "CurveMember" as context, and parsing
                        // continues.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy((int)EnumBledy.Ring_nieznanyElement), this,
                            "CurveMember", element.Name));
                        break;
                }
            }
        }


        /// <summary>
        /// konstruktor nicjujący geometrią zapisaną w wkt
        /// </summary>
        /// <param name="wkt"></param>
        public Ring(string wkt) : base(null, null)
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // Only the members of the parsed ring are taken; this ring's identifier and
            // reference-system values stay as they were.
            curveMembers = WKTConverter.WKT2Ring(wkt).CurveMembers;
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A null result from the base check is replaced by an empty list before the member
            // check adds to it.
            var bledy = base.CheckConstraints(xml) ?? new List<Blad>();
            if (curveMembers == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy((int)EnumBledy.Ring_brakObowiazkowegoElementu), this,
                    "curveMembers", ""));
            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var gmlRing = base.ToXml(xmlDocument, migrateMode);
            gmlRing = (XmlElement)gmlRing.RenameNode("gml:Ring",
                "http://www.opengis.net/gml/3.2");
            // Members are appended in list order after the base attributes, on the renamed
            // gml:Ring node.
            if (curveMembers.Count > 0)
                foreach (CurveMember curveMember in curveMembers)
                    gmlRing.AppendChild(curveMember.ToXml(xmlDocument));
            return gmlRing;
        }
    }
}
