/*
 * Declares a contract for objects carrying a local id, a namespace and an optional version
 * timestamp, with methods that return identifier and link-name forms.
 */
using System;
using GMLLib2.GML;
using System.Runtime.CompilerServices;
namespace App.Geometry
{
    public interface IIdentifiable
    {
        string LokalnyId { get; set; }

        string PrzestrzenNazw { get; set; }

        DateTime? WersjaId { get; set; }
        string ResolveLocalId(bool option);
        GMLLib2.GML.Identifier GetIdentifier(bool option);
        /// <summary>
        /// The default `new XLinkType?()` is null, so a caller that omits the argument passes no
        /// link type.
        /// </summary>
        string GetXLinkTypeName(XLinkType? linkType = new XLinkType?());
    }
}
