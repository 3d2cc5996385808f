/*
 * Holds one curve segment, which the constructor makes exactly one of three kinds: a line string
 * segment, an arc string or a circle given by a centre point. Each accessor checks the three
 * fields in that fixed order, forwards to the first one set, and returns null when none is. The
 * XML constructor picks the kind from the element's local name. For any other name it leaves all
 * three unset without recording an error.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class Segment : IToXml
    {
        private LineStringSegment lineStringSegment;
        private ArcString arcString;

        private CircleByCenterPoint circleByCenterPoint;

        /// <summary>
        /// Returns the positions of whichever kind is set, or null when none is.
        /// </summary>
        public PosList PosList
        {
            get
            {
                if (lineStringSegment != null)
                    return lineStringSegment.PosList;
                if (arcString != null)
                    return arcString.PosList;
                if (circleByCenterPoint != null)
                    return circleByCenterPoint.PosList;

                return null;
            }
            set
            {
                // Writing positions works for line and arc segments. A circle throws, and a
                // segment with no kind set ignores the value.
                if (lineStringSegment != null)
                    lineStringSegment.PosList = value;
                else if (arcString != null)
                    arcString.PosList = value;
                else if (circleByCenterPoint != null)
                    throw new NotImplementedException("nie można zdefiniować PosList dla CircleByCenterPoint");
            }
        }

        public DirectPositionList Coordinates
        {
            get
            {
                if (lineStringSegment != null)
                    return lineStringSegment.Coordinates;
                if (arcString != null)
                    return arcString.Coordinates;
                if (circleByCenterPoint != null)
                    return circleByCenterPoint.Coordinates;

                return null;
            }
        }

        public DirectPositionList AllCoordinates
        {
            get
            {
                if (lineStringSegment != null)
                    return lineStringSegment.AllCoordinates;
                if (arcString != null)
                    return arcString.AllCoordinates;
                if (circleByCenterPoint != null)
                    return circleByCenterPoint.AllCoordinates;

                return null;
            }
        }

        /// <summary>
        /// Reports the kind held as a Type so callers can branch on it; null when no kind is set.
        /// </summary>
        public Type SegmentGeometryType
        {
            get
            {
                if (lineStringSegment != null)
                    return typeof(LineStringSegment);
                if (arcString != null)
                    return typeof(ArcString);
                if (circleByCenterPoint != null)
                    return typeof(CircleByCenterPoint);

                return null;
            }
        }

        public Segment(PosList posList)
        {
            // A bare position list gives a line segment, as a LineString does below.
            this.lineStringSegment = new LineStringSegment(posList);
        }

        public Segment(LineStringSegment lineStringSegment)
        {
            this.lineStringSegment = lineStringSegment;
        }

        public Segment(ArcString arcString)
        {
            this.arcString = arcString;
        }

        /// <summary>
        /// A LineString is turned into a LineStringSegment, so it reports the same type as a plain
        /// line segment.
        /// </summary>
        public Segment(LineString lineString)
        {
            this.lineStringSegment = new LineStringSegment(lineString);
        }

        public Segment(CircleByCenterPoint circleByCenterPoint)
        {
            this.circleByCenterPoint = circleByCenterPoint;
        }

        public Segment(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // Matching is by local name, so the namespace prefix does not matter.
            switch (xmlElement.LocalName)
            {
                case "LineStringSegment":
                    lineStringSegment = new LineStringSegment(xmlElement, ref bledy);
                    break;
                case "ArcString":
                    arcString = new ArcString(xmlElement, ref bledy);
                    break;
                case "CircleByCenterPoint":
                    circleByCenterPoint = new CircleByCenterPoint(xmlElement, ref bledy);
                    break;
            }
        }

        public override string ToString()
        {
            // Needs one of the three kinds to be set, because PosList is null otherwise.
            return this.PosList.ToString();
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Each kind writes its own element; with none set, null is returned.
            if (lineStringSegment != null)
                return lineStringSegment.ToXml(xmlDocument);
            if (arcString != null)
                return arcString.ToXml(xmlDocument);
            if (circleByCenterPoint != null)
                return circleByCenterPoint.ToXml(xmlDocument);

            return null;
        }
    }
}
