/*
 * Intermediate RCW base that adds no data of its own: both constructors pass straight to
 * RCW_ObiektWersjonowany, and ToXml only renames the node the base produced. Subclasses such as
 * RCW_Nieruchomosc and RCW_OpisBudynku call this ToXml first and then look up
 * rcw:RCW_OgolnyObiekt, so this rename must happen before theirs.
 */
using System;
using System.Xml;

namespace GMLLib.RCW
{
    /// <summary>
    /// Alfa: Uogólnienie klasy obiektów wersjonowanych. Ta klasa nie dostarcza żadnych właściwości obiektu, 
    /// jest jedynie uogólnieniem wszystkich obiektów zawartych w GMLLib.RCW.
    /// </summary>
    public abstract class RCW_OgolnyObiekt : RCW_ObiektWersjonowany
    {
        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        public RCW_OgolnyObiekt(string gmlId,
                                  Identifier identifier,
                                  ModelPodstawowy.BT_Identyfikator idIIP,
                                  Nullable<DateTime> startObiekt,
                                  Nullable<DateTime> startWersjaObiekt,
                                  Nullable<DateTime> koniecObiekt = null,
                                  Nullable<DateTime> koniecWersjaObiekt = null)
            : base(gmlId,
                  identifier,
                  idIIP,
                  startObiekt,
                  startWersjaObiekt,
                  koniecObiekt,
                  koniecWersjaObiekt)
        {
        }

        public RCW_OgolnyObiekt(XmlElement xmlElement) : base(xmlElement) { }

        /// <summary>
        /// Patrz klasa bazowa GmlFile.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base output contains an rcw:RCW_ObiektWersjonowany node; the first one found is
            // renamed into the RCW namespace, and xmlElem, not the renamed node, is returned.
            XmlElement xmlElem = base.ToXml(xmlDocument, migrateMode);

            XmlElement objectElement = (XmlElement)xmlElem.GetElementsByTagName("rcw:RCW_ObiektWersjonowany")[0];
            objectElement = objectElement.RenameNode("rcw:RCW_OgolnyObiekt", "urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0");

            return xmlElem;
        }
    }
}
