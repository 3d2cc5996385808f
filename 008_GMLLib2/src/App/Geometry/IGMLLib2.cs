/*
 * Declares contracts for GML objects that can write themselves into an XmlDocument, carry a GML
 * id, class name and ids, hold map geometry and a label, keep outgoing and incoming reference
 * lists, report validation entries and give an SRID. IGmlElement brings these together through
 * IGmlReferenceable, which inherits IGmlClassInfo, which in turn inherits IGmlObject.
 */
using System.Collections.Generic;
using System.Xml;
using GMLLib2;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;

namespace App.Geometry
{
    public interface ITerytHolder
    {
        string IdTeryt { get; }
    }

    public interface IXmlExportable
    {
        XmlElement ToXmlElement(XmlDocument document);
    }

    public interface IGmlObject
    {
        string GmlId { get; set; }


        /// <summary>
        /// Same signature as IXmlExportable.ToXmlElement, yet IGmlObject does not extend
        /// IXmlExportable, so a type meant to be used as both must list both interfaces.
        /// </summary>
        XmlElement ToXmlElement(XmlDocument document);
    }

    public interface IMapFeature
    {
        GeometryCollection GeometryCollection { get; }

        Geometry2 Geometry { get; set; }

        string Label { get; }
        
        KodKarto? KodKarto { get; }
    }

    public interface IGmlClassInfo : IGmlObject
    {
        string NazwaKlasy { get; }
            
            
        string Id { get; }

        string IdBezWersji { get; }
    }

    public interface IGmlReferenceable : IGmlClassInfo, IGmlObject
    {
        List<IGmlReferenceable> OutgoingReferences { get; }

        List<IGmlReferenceable> IncomingReferences { get; }

        /// <summary>
        /// When linkType is omitted it defaults to null.
        /// </summary>
        string BuildXLinkValue(XLinkType? linkType = null);
    }

    public interface IEntrySource
    {
        IEnumerable<ValidationError> GetEntries();
    }

    public interface IDirectionLine
    {
        Temporal.CurveGeometry PoliliniaKierunkowa { get; }
    }

    public interface ISridProvider
    {
        string GetKey();

        int Srid { get; }
    }

    public interface IGmlElement : IGmlReferenceable, IGmlClassInfo, IGmlObject
    {
        Identifier Identifier { get; set; }

        IIdentifiable IdIIP { get; set; }

    }
}
