using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    /// <summary>
    /// 4.2.2   Direct position and direct position lists
    /// Table 2—List of geometry property classes
    /// Geometry class name Description
    /// DirectPosition A direct position instance holds the coordinates for a position within some coordinate reference system (CRS). 
    /// Since it is usually used within a geometric aggregate such as line string, only the coordinate sequence is included and the 
    /// CRS is included in the aggregate, see E.1.2, example 1.
    /// Schema
    /// <xsd:element name="pos" type="gml:DirectPositionType" substitutionGroup="gml:AbstractGeometricPrimitive"/>
    /// 
    /// Table 4—List of composite geometry property classes
    /// XML Schema element Description
    /// DirectPositionList A list of direct positions, i.e. an unbounded group of the position element. All positions directly contained in the 
    /// list shall have the same coordinate reference system (CRS) and the same dimension. A coordinate operation may be included to enable 
    /// points to be transformed into an alternative coordinate reference system.
    /// Note:
    /// If a CRS with coordinateSystemAxis and a coordinateOperation are both present in the enclosing directPositionList, any internal crs may be 
    /// ignored or used for consistency checking.
    /// Schema
    /// <xsd:element name="posList" type="gml:DirectPositionListType" substitutionGroup="gml:AbstractGeometricPrimitive"/>
    /// 
    ///
    /// 
    /// Klasa underlying DirectPosition składa się z:
    /// WW[0], WW[1], WW[2] … WW[Dimension-1] 
    /// Reprezentuje sekwencyjną listę współrzędnych zostających w relacji do odpowiedniego układu współrzędnych. Osie 
    /// tego układu określają faktyczną interpretację uporządkowanej sekwencji współrzędnych.
    /// </summary>
    public class DirectPosition
    {

        private double x;
        public double X {
            get {
                return x;
            }
            set {
                x = value;
            }
        }
        private double y;
        public double Y {
            get {
                return y;
            }
            set {
                y = value;
            }
        }
        public DirectPosition(double x, double y) {
            this.x = x;
            this.y = y;
        }
        /// <summary>
        /// Errors raised while reading the separator attributes go into a local list and are not
        /// reported to the caller.
        /// </summary>
        public DirectPosition(XmlElement xmlElement, ref List<Blad> bledy) {
            double x = default, y = default;
            List<Blad> blady = new List<Blad>();
            switch (xmlElement.LocalName) {
                case "coordinates": {
                        string separatorDecimal = ".";
                        string separatorCS = ",";
                        string separatorTS = " ";
                        separatorDecimal = xmlElement.GetAttributeFromXml("decimal", ref blady);
                        if (xmlElement.HasAttribute("cs"))
                            separatorCS = xmlElement.GetAttributeFromXml("cs", ref blady);
                        separatorTS = xmlElement.GetAttributeFromXml("ts", ref blady);
                        if (xmlElement.InnerText != string.Empty) {
                            // Only cs is applied. The decimal and ts attributes are read but take
                            // no part in parsing, and an empty cs value would make the index [0]
                            // throw.
                            string[] coordinates = xmlElement.InnerText.Trim().Replace("  ", " ").Split(separatorCS[0]);
                            // The values are parsed with the invariant culture, so the decimal
                            // point must be '.'. Both x and y must parse; otherwise error 10906 is
                            // recorded and the position stays at (0, 0).
                            if (coordinates.Count() > 1 && double.TryParse(coordinates[0], NumberStyles.Any, CultureInfo.InvariantCulture, out x) && double.TryParse(coordinates[1], NumberStyles.Any, CultureInfo.InvariantCulture, out y)) {
                                this.x = x;
                                this.y = y;
                                int decimalCoordInt = 0;
                                int decimalCoordFloat = 0;
                                // The decimal count is taken from the current-culture text of the
                                // parsed double, with ',' normalised to '.'. For example, 12.345
                                // gives 3 digits, which is more than 2, so error 10104 is
                                // recorded.
                                string xs = x.ToString().Replace(",", ".");
                                string ys = y.ToString().Replace(",", ".");
                                if (xs.Contains('.'))
                                    decimalCoordInt = xs.Substring(xs.IndexOf('.') + 1).Length;
                                if (ys.Contains('.'))
                                    decimalCoordFloat = ys.Substring(ys.IndexOf('.') + 1).Length;
                                if (decimalCoordInt > 2)
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, "Pos", xs));
                                if (decimalCoordFloat > 2)
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, "Pos", ys));
                            }
                            else {
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10906), this, "Pos", xmlElement.InnerText));
                            }
                        }
                        else {
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10066), this, "Pos", ""));
                        }

                        break;
                    }
                default: {
                        if (xmlElement.InnerText != string.Empty) {
                            // pos and corner text is split on any run of whitespace, and empty
                            // entries are dropped.
                            string[] coordinates = xmlElement.InnerText.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                            // An unparsable coordinate leaves that axis at 0 and records no error.
                            // Text with a single value makes the index [1] throw.
                            if (double.TryParse(coordinates[0], NumberStyles.Any, CultureInfo.InvariantCulture, out double res1))
                                this.x = res1;
                            if (double.TryParse(coordinates[1], NumberStyles.Any, CultureInfo.InvariantCulture, out double res2))
                                this.y = res2;
                            int decimalCoordInt = 0;
                            int decimalCoordFloat = 0;
                            string xs = this.x.ToString().Replace(",", ".");
                            string ys = this.y.ToString().Replace(",", ".");
                            if (xs.Contains('.'))
                                decimalCoordInt = xs.Substring(xs.IndexOf('.') + 1).Length;
                            if (ys.Contains('.'))
                                decimalCoordFloat = ys.Substring(ys.IndexOf('.') + 1).Length;
                            if (decimalCoordInt > 2)
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, "DirectPosition", xs));
                            if (decimalCoordFloat > 2)
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, "DirectPosition", ys));
                        }
                        else
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10066), this, "DirectPosition", ""));
                        break;
                    }
            }
        }

        public override string ToString() {
            // The ',' to '.' replacement makes the output use '.' as the decimal point regardless
            // of the current culture's decimal comma.
            return (this.x.ToString() + " " + this.y.ToString()).Replace(',', '.');
        }

        public override bool Equals(object obj) {
            if (obj is DirectPosition dp) {
                return Equals(dp);
            }
            return base.Equals(obj);
        }
        private bool Equals(DirectPosition dp) {
            // Equality is exact on the double values, so positions differing only by rounding are
            // not equal.
            return
                this.x.Equals(dp.x) && this.y.Equals(dp.y);
        }
        public override int GetHashCode() {
            // The hash code is built from the same x and y fields that Equals uses.
            var hashCode = 1502939027;
            hashCode = hashCode * -1521134295 + x.GetHashCode();
            hashCode = hashCode * -1521134295 + y.GetHashCode();
            return hashCode;
        }
    }
}
