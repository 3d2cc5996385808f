/*
 * Holds the two identifier forms of a GESUT object: an optional self-describing Identifier and an
 * IIP identifier whose resolved local id becomes the base object's id. An object is built either
 * from an IIP identifier or by scanning the element children of an XML node. The IIP identifier
 * also drives validation and XLink building, and the base class is used when it is absent. On
 * output the element produced by the base class is renamed and both identifiers are appended, and
 * subclasses then find that element by its new name.
 */
using App.Geometry;
using App.Localization;
using GMLLib2.GML;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib2.GESUT
{
    /// <summary>
    /// Okisuje obiekt ewidencji systemu GESUT.
    /// </summary>
    public abstract class GES_ObiektReferencyjnyIIP
        : GES_ObiektReferencyjny,
        IGmlElement,
        IGmlReferenceable,
        IGmlClassInfo,
        IGmlObject,
        IEntrySource
    {
        /// <summary>
        /// Globalny identyfikator obiektu w formacie identyfikatora wniosku z PODGiK.
        /// </summary>
        protected Identifier identifier;

        /// <summary>
        /// Globalny identyfikator obiektu w formacie identyfikatora wniosku z PODGiK.
        /// </summary>
        protected GES_IdentyfikatorIIP idIIP;

        /// <summary>
        /// Nazwa klasy wg klasyfikacji GESUT.
        /// </summary>
        public override string NazwaKlasy
        {
            get
            {
                return StringTable.CachedText709();
            }
        }

        /// <inheritdoc cref="GML_Obiekt"/>
        public override string Id
        {
            get
            {
                return gmlId;
            }
        }

        /// <inheritdoc cref="GML_Obiekt"/>
        public override string IdBezWersji
        {
            get
            {
                // The versionless id comes from the same stored id, with the time marker removed
                // by the helper.
                return GmlXmlExtensions.StripTimeMarker(gmlId);
            }
        }

        /// <summary>
        /// Globalny <b>persisted</b> identyfikator obiektu w formacie identyfikatora wniosku z PODGiK.
        /// </summary>
        public IIdentifiable IdIIP
        {
            get
            {
                return idIIP;
            }
            set
            {
                // The cast throws InvalidCastException for any IIdentifiable that is not a
                // GES_IdentyfikatorIIP, while null is accepted.
                idIIP = (GES_IdentyfikatorIIP)value;
            }
        }

        /// <summary>
        /// Identyfikator obiektu samoopisującego się - czyli zawiera XLink
        /// </summary>
        public Identifier Identifier
        {
            get
            {
                return identifier;
            }
            set
            {
                identifier = value;
            }
        }

        /// <summary>
        /// Tworzy instancję obiektu z parametrami.
        /// </summary>
        public GES_ObiektReferencyjnyIIP(GES_IdentyfikatorIIP identyfikatorIIP, bool populujIdentifier = false)
            : base(identyfikatorIIP.ResolveLocalId(true))
        {
            // Without the flag, identifier stays null and ToXmlElement writes no element for it.
            if (populujIdentifier)
                this.identifier = new Identifier(identyfikatorIIP, true);
            // The argument must not be null, because the base call already dereferences it.
            this.idIIP = identyfikatorIIP;
        }

        /// <see cref = "GES_ObiektReferencyjny" />
        public GES_ObiektReferencyjnyIIP(XmlElement hostNode)
            : base(hostNode)
        {
            if (hostNode != null)
            {
                // Only element children are scanned, and a repeated element overwrites the earlier
                // value. A null node leaves both identifiers null.
                foreach (var node in hostNode.ChildNodes.OfType<XmlElement>())
                {
                    switch (node.LocalName)
                    {
                        case var @case when @case == StringTable.CachedText478():
                            {
                                Identifier = new Identifier(node);
                                break;
                            }

                        case var case1 when case1 == StringTable.CachedText710():
                            {
                                // An empty wrapper leaves idIIP unset. Otherwise its first child
                                // is cast to XmlElement, so that child must be an element and not
                                // text.
                                if (node.FirstChild != null)
                                    idIIP = new GES_IdentyfikatorIIP((XmlElement)node.FirstChild);
                                break;
                            }
                    }
                }
            }
        }

        /// <inheritdoc cref="GES_ObiektReferencyjny"/>
        public virtual IEnumerable<ValidationError> GetEntries()
        {
            // A null idIIP yields an empty sequence. Each entry is re-tagged with this instance,
            // and subclasses re-tag it again.
            foreach (var errorMessage in idIIP?.GetEntries() ?? Enumerable.Empty<ValidationError>())
                yield return errorMessage.WithSource(this);
        }

        /// <inheritdoc cref="IGmlReferenceable"/>
        public override string BuildXLinkValue(XLinkType? linkType = null)
        {
            // Falls back to the base value when idIIP is null or returns null for the requested
            // link type.
            return idIIP?.GetXLinkTypeName(linkType) ?? base.BuildXLinkValue(linkType);
        }

        /// <inheritdoc cref="GES_ObiektReferencyjny"/>
        public override XmlElement ToXmlElement(XmlDocument document)
        {
            var elem = base.ToXmlElement(document);
            var root = (XmlElement)elem.GetElementsByTagName(StringTable.CachedText598())[0];
            // The new name is the tag GES_ObiektArchiwizowany.ToXmlElement searches for, so the
            // two must change together.
            root = (XmlElement)GmlXmlExtensions.RenameElement(root, StringTable.CachedText711(), StringTable.GetCachedText031());
            if (identifier != null)
                root.AppendChild(identifier.ToXmlElement(document));
            // Appended after the optional Identifier, and called whether or not IdIIP is null.
            GmlXmlExtensions.AppendGmlElement(root, StringTable.CachedText712(), IdIIP);
            return elem;
        }
    }
}
