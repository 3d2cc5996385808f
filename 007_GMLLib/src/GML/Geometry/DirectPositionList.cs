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
    /// Klasa underlying DirectPosition składa się z:
    /// WW[0], WW[1], WW[2] … WW[Dimension-1] 
    /// Reprezentuje sekwencyjną listę współrzędnych zostających w relacji do odpowiedniego układu współrzędnych. Osie 
    /// tego układu określają faktyczną interpretację uporządkowanej sekwencji współrzędnych.
    /// </summary>
    public class DirectPositionList : List<DirectPosition>
    {
        public DirectPositionList() : base() { }
        public DirectPositionList(List<DirectPosition> directPositionList) {
            foreach (DirectPosition dp in directPositionList) {
                Add(dp);
            }
        }
        public DirectPositionList(XmlElement xmlElement, ref List<Blad> bledy) : base() {
            // Errors raised while reading the separator attributes are collected locally and
            // discarded.
            List<Blad> blady = new List<Blad>();
            switch (xmlElement.LocalName) {
                case "coordinates": {
                        string separatorDecimal = ".";
                        string separatorCS = ",";
                        string separatorTS = " ";
                        separatorDecimal = xmlElement.GetAttributeFromXml("decimal", ref blady);
                        if (xmlElement.HasAttribute("cs"))
                            separatorCS = xmlElement.GetAttributeFromXml("cs", ref blady);
                        if (xmlElement.HasAttribute("ts"))
                            separatorTS = xmlElement.GetAttributeFromXml("ts", ref blady);
                        if (xmlElement.InnerText != string.Empty) {
                            // Line breaks are treated as tuple separators before splitting.
                            string[] pos = xmlElement.InnerText.Trim().Replace("\r", "").Replace("\n", separatorTS).Split(new char[] { separatorTS[0] }, StringSplitOptions.RemoveEmptyEntries);
                            for (int i = 0; i < pos.Length; i++) {
                                // Each tuple is split on the first character of cs; the decimal
                                // attribute is ignored. An empty cs or ts value would make the
                                // index [0] throw.
                                string[] coordinates = pos[i].Split(separatorCS[0]);
                                if (coordinates.Count() > 1 && double.TryParse(coordinates[0], NumberStyles.Any, CultureInfo.InvariantCulture, out double x) && double.TryParse(coordinates[1], NumberStyles.Any, CultureInfo.InvariantCulture, out double y)) {
                                    Add(new DirectPosition(x, y));
                                    int decimalCoordInt = 0;
                                    int decimalCoordFloat = 0;
                                    string xs = x.ToString().Replace(",", ".");
                                    string ys = y.ToString().Replace(",", ".");
                                    if (xs.Contains('.'))
                                        decimalCoordInt = xs.Substring(xs.IndexOf('.') + 1).Length;
                                    if (ys.Contains('.'))
                                        decimalCoordFloat = ys.Substring(ys.IndexOf('.') + 1).Length;
                                    if (decimalCoordInt > 2)
                                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, "DirectPosition", xs));
                                    if (decimalCoordFloat > 2)
                                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, "DirectPosition", ys));
                                }
                                else {
                                    // A tuple that fails to parse is skipped. The error reports
                                    // the whole element text, not just the bad tuple.
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10907), this, "DirectPosition", xmlElement.InnerText));
                                }
                            }
                        }
                        else {
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10068), this, "DirectPositionList", ""));
                        }
                        break;
                    }
                default: {
                        if (xmlElement.InnerText != string.Empty) {
                            string[] coordinates = xmlElement.InnerText.Trim().Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                            // Values are read in x,y pairs. An odd count leaves the last value
                            // unread and an unparsable pair is skipped; both record an error.
                            for (int i = 0; i < coordinates.Length - 1; i += 2) {
                                if (double.TryParse(coordinates[i], NumberStyles.Any, CultureInfo.InvariantCulture, out double x) && double.TryParse(coordinates[i + 1], NumberStyles.Any, CultureInfo.InvariantCulture, out double y)) {
                                    Add(new DirectPosition(x, y));
                                    int decimalCoordInt = 0;
                                    int decimalCoordFloat = 0;
                                    // Decimal digits are counted on the parsed double. For
                                    // example, 1.50 parses to 1.5, which has 1 digit and raises no
                                    // error.
                                    string xs = x.ToString().Replace(",", ".");
                                    string ys = y.ToString().Replace(",", ".");
                                    if (xs.Contains('.'))
                                        decimalCoordInt = xs.Substring(xs.IndexOf('.') + 1).Length;
                                    if (ys.Contains('.'))
                                        decimalCoordFloat = ys.Substring(ys.IndexOf('.') + 1).Length;
                                    if (decimalCoordInt > 2)
                                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, "DirectPosition", xs));
                                    if (decimalCoordFloat > 2)
                                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10104), this, "DirectPosition", ys));
                                }
                                else {
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10907), this, "DirectPosition", xmlElement.InnerText));
                                }
                            }
                            if (coordinates.Length % 2 != 0)
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10907), this, "DirectPosition", xmlElement.InnerText));
                        }
                        else
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10068), this, "DirectPositionList", ""));
                        break;
                    }
            }
        }
        public override string ToString() {
            string wynik = "";
            foreach (DirectPosition dp in this)
                wynik += dp.ToString() + " ";
            return wynik.Trim();
        }
    }


}
