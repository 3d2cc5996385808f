/*
 * Extends a referenced object that has an IIP identifier with two optional system dates: when the
 * object started and when it was archived. Both dates come either from the constructor or from
 * direct child elements of an XML node. They are written back after the base class has produced
 * its XML. The object counts as current while no archiving date is set, and validation entries
 * from the base chain are re-tagged with this instance as their source.
 */
using App.Geometry;
using App.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Temporal;

namespace GMLLib2.GESUT
{
    /// <summary>
    /// Obiekt archiwizowany.
    /// </summary>
    public abstract class GES_ObiektArchiwizowany
        : GES_ObiektReferencyjnyIIP,
        ITemporalObject,
        IGmlElement,
        IGmlReferenceable,
        IGmlClassInfo,
        IGmlObject,
        IEntrySource
    {
        /// <summary>
        /// Data uruchomienia obiektu w systemie.
        /// </summary>
        protected DateTime? startObiekt;

        /// <summary>
        /// Data archiwizacji obiektu w systemie.
        /// </summary>
        protected DateTime? koniecObiekt;

        /// <summary>
        /// Nazwa klasy wg klasyfikacji GESUT.
        /// </summary>
        public override string NazwaKlasy
        {
            get
            {
                return StringTable.CachedText759();
            }
        }

        /// <summary>
        /// Data uruchomienia obiektu w systemie.
        /// </summary>
        public DateTime? StartObiekt
        {
            get
            {
                return startObiekt;
            }
            set
            {
                startObiekt = value;
            }
        }

        /// <summary>
        /// Data archiwizacji obiektu w systemie.
        /// </summary>
        public DateTime? KoniecObiekt
        {
            get
            {
                return koniecObiekt;
            }
            set
            {
                koniecObiekt = value;
            }
        }

        /// <summary>
        /// Czy obiekt nie został zarchiwizowany.
        /// </summary>
        public virtual Boolean Aktualny
        {
            get
            {
                // Only the presence of an end date matters, so any value, even one in the future,
                // makes the object no longer current.
                return !koniecObiekt.HasValue;
            }
        }

        /// <summary>
        /// Konstruuje obiekt z parametrami
        /// </summary>
        /// <param name="identyfikatorIIP">Opis wersji obiektu.</param>
        /// <param name="startObiektu">Data urchomienia obiektu w systemie.</param>
        /// <param name="koniecObiektu">Data archiwizacji obiektu w systemie.</param>
        public GES_ObiektArchiwizowany
        (
            GES_IdentyfikatorIIP identyfikatorIIP,
            DateTime? startObiektu,
            DateTime? koniecObiektu = null
        ) : base(identyfikatorIIP)
        {
            // Dates are stored as given, and nothing checks that the start comes before the end.
            this.startObiekt = startObiektu;
            this.koniecObiekt = koniecObiektu;
        }

        /// <see cref = "GES_ObiektReferencyjnyIIP" />
        public GES_ObiektArchiwizowany(XmlElement hostNode)
            : base(hostNode)
        {
            if (hostNode != null)
            {
                // Only element children are scanned, and a repeated element overwrites the earlier
                // value. Unknown names are left for other constructors in the chain, and with a
                // null node both dates stay null.
                foreach (var node in hostNode.ChildNodes.OfType<XmlElement>())
                {
                    switch (node.LocalName)
                    {
                        case var @case when @case == StringTable.CachedText760():
                            {
                                startObiekt = GmlXmlExtensions.InnerTextAsDateTime(node);
                                break;
                            }

                        case var case1 when case1 == StringTable.CachedText561():
                            {
                                koniecObiekt = GmlXmlExtensions.InnerTextAsDateTime(node);
                                break;
                            }
                    }
                }
            }
        }

        /// <inheritdoc cref="GES_ObiektReferencyjnyIIP"/>
        public override IEnumerable<ValidationError> GetEntries()
        {
            // As an iterator, this runs nothing until the sequence is enumerated.
            foreach (var errorMessage in base.GetEntries())
                yield return errorMessage.WithSource(this);
        }

        /// <inheritdoc cref="GES_ObiektReferencyjnyIIP"/>
        public override XmlElement ToXmlElement(XmlDocument document)
        {
            var result = base.ToXmlElement(document);
            // GetElementsByTagName searches only the descendants of the result. The tag looked up
            // is the name the IIP base class gives its element, so the two must change together.
            var root = (XmlElement)result.GetElementsByTagName(StringTable.CachedText711())[0];
            // Root is replaced by what RenameElement returns, so the appends below go to that
            // node. The new name is the tag the versioned subclass searches for.
            root = (XmlElement)GmlXmlExtensions.RenameElement(root, StringTable.CachedText761(), StringTable.GetCachedText031());
            GmlXmlExtensions.AppendGmlElement(root, StringTable.CachedText762(), startObiekt);
            // The end element is written only when set. The versioned subclass removes it and
            // appends it again after its own version dates.
            if (koniecObiekt.HasValue)
                GmlXmlExtensions.AppendGmlElement(root, StringTable.CachedText763(), koniecObiekt);
            return result;
        }
    }
}
