using App.Geometry;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Localization;

namespace GMLLib2
{
    using GML;

    namespace EGiB
    {
        /// <summary>
        /// Bazowa klasa referencji w klastrze EGiB.
        /// </summary>
        public abstract class EGB_ObiektReferencyjnyIIP : EGB_ObiektReferencyjny, IGmlElement, IGmlReferenceable, IGmlClassInfo, IGmlObject, IEntrySource
        {
            #region Zmienne prywatne
            /// <summary>
            /// Opcjonalny identyfikator obiektu (<see cref="EGB_ObiektReferencyjnyIIP.Identifier"/>).
            /// </summary>
            /// <remarks>
            /// [0..1]
            /// </remarks>
            protected Identifier identifier;
            /// <summary>
            /// Identyfikator IIP obiektu.
            /// </summary>
            /// <remarks>
            /// [0..1]
            /// </remarks>
            protected EGB_IdentyfikatorIIP iipIdentifier;
            #endregion
            #region Właściwości z interfejsów
            /// <summary>
            /// Nazwa klasy GML.
            /// </summary>
            public override string NazwaKlasy => StringTable.CachedText728();
            /// <summary>
            /// Klucz referencji w postaci <see cref="EGB_ObiektReferencyjny.gmlId"/>.
            /// </summary>
            public override string Id => gmlId;
            /// <summary>
            /// Identyfikator obiektu <see cref="EGB_ObiektReferencyjny.gmlId"/> pozbawiony końcówki z wersją.
            /// </summary>
            public override string IdBezWersji => GmlXmlExtensions.StripTimeMarker(gmlId);
            /// <summary>
            /// Identyfikator IIP obiektu, przechowywany w <see cref="iipIdentifier"/>.
            /// </summary>
            public IIdentifiable IdIIP
            {
                get => iipIdentifier;
                // Only an EGB_IdentyfikatorIIP or null can be assigned; any other IIdentifiable
                // implementation throws InvalidCastException on the cast.
                set => iipIdentifier = (EGB_IdentyfikatorIIP)value;
            }
            /// <summary>
            /// Opcjonalny identyfikator obiektu.
            /// </summary>
            public Identifier Identifier
            {
                get => identifier;
                set => identifier = value;
            }
            #endregion Właściwości z interfejsów
            /// <summary>
            /// Konstruktor na podstawie identyfikatora IIP.
            /// </summary>
            /// <param name="idIIP"><see cref="iipIdentifier"/>.</param>
            /// <param name="ipi">Wartość <see langword="false"/> - nie tworzymy właściwości <see cref="Identifier"/>. 
            /// Wartość <see langword="true"/> - tworzymy właściwość <see cref="Identifier"/> na podstawie podanego w <paramref name="idIIP"/> identyfikatora.</param>
            public EGB_ObiektReferencyjnyIIP(EGB_IdentyfikatorIIP idIIP, bool ipi = false) : base(idIIP.ResolveLocalId(true))
            {
                // idIIP must not be null, because its local id is resolved for the base
                // constructor before this body runs. With ipi false, identifier stays null and
                // ToXmlElement writes no identifier element.
                if (ipi) identifier = new Identifier(idIIP, true);

                iipIdentifier = idIIP;
            }
            /// <summary>
            /// Konstruktor na podstawie pliku GML.
            /// </summary>
            /// <param name="e">Dane źródłowe GML.</param>
            public EGB_ObiektReferencyjnyIIP(XmlElement e) : base(e)
            {
                // A null element skips parsing here and leaves both identifiers null.
                if (e != null)
                {
                    foreach (XmlElement XMLCecha in e.ChildNodes.OfType<XmlElement>())
                    {
                        // Unrecognised children are ignored. If a recognised child repeats, the
                        // last occurrence wins.
                        switch (XMLCecha.LocalName)
                        {
                            case var @case when @case == StringTable.CachedText478():
                                {
                                    Identifier = new Identifier(XMLCecha);
                                    break;
                                }

                            case var case1 when case1 == StringTable.CachedText710():
                                {
                                    // An empty wrapper element leaves iipIdentifier unchanged.
                                    if (XMLCecha.FirstChild != null) iipIdentifier = new EGB_IdentyfikatorIIP((XmlElement)XMLCecha.FirstChild);
                                    break;
                                }
                        }
                    }
                }
            }
            #region Operacje umożliwiające obsługę właściwości wymaganych przez model INSPIRE
            /// <summary>
            /// Lista błędów identyfikatora IIP.
            /// </summary>
            /// <returns>Kolekcja z opisem błędów.</returns>
            public virtual IEnumerable<ValidationError> GetEntries()
            {
                // Only the IIP identifier is validated here, and a missing one yields no errors.
                // Each error is passed through WithSource with this object before it is returned.
                if (iipIdentifier != null) foreach (ValidationError BladIdIIP in iipIdentifier.GetEntries()) yield return BladIdIIP.WithSource(this);
                yield break;
            }
            #endregion Operacje umożliwiające obsługę właściwości wymaganych przez model INSPIRE
            /// <summary>
            /// Wartość odnośnika XLink wyznaczana na podstawie identyfikatora IIP.
            /// </summary>
            /// <param name="formatXLink">Format odnośnika XLink.</param>
            public override string BuildXLinkValue(XLinkType? formatXLink = null)
            {
                // The link comes from the IIP identifier; without one it comes from gmlId.
                return iipIdentifier?.GetXLinkTypeName(formatXLink) ?? base.BuildXLinkValue(formatXLink);
            }

            /// <summary>
            /// Wygenerowanie node'a XML na podstawie danych klasy.
            /// </summary>
            /// <param name="xmlDoc">Właściwy dokument XML.</param>
            /// <returns>Wygenerowany node XML.</returns>
            public override XmlElement ToXmlElement(XmlDocument xmlDoc)
            {
                XmlElement xmlColl = base.ToXmlElement(xmlDoc);

                // Takes the first matching element from the base serializer's output.
                XmlElement Id2 = (XmlElement)xmlColl.GetElementsByTagName(StringTable.CachedText600())[(0)];
                // The result of RenameElement is kept so that the following appends go into the
                // renamed element.
                Id2 = (XmlElement)Id2.RenameElement(StringTable.CachedText729(), StringTable.GetCachedText029());
                // Identifier is written before the IIP identifier, which fixes their order in the
                // output.
                if (identifier != null) Id2.AppendChild(identifier.ToXmlElement(xmlDoc));
                Id2.AppendGmlElement(StringTable.CachedText730(), IdIIP);

                return xmlColl;
            }
        }
    }
}
