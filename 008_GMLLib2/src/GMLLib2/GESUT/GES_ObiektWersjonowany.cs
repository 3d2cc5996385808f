using System;
using System.Collections.Generic;
using System.Linq;
using App.Geometry;
using App.Localization;
using System.Xml;
using Temporal;

namespace GMLLib2.GESUT
{
    /// <summary>
    /// Obiekt odwzorujący informację i obiektu ewidencji systemu GESUT.
    /// </summary>
    public abstract class GES_ObiektWersjonowany
        : GES_ObiektArchiwizowany,
        ITemporalVersion,
        ITemporalObject,
        IGmlElement,
        IGmlReferenceable,
        IGmlClassInfo,
        IGmlObject,
        IEntrySource
    {
        /// <summary>
        /// Data uruchomienia wersji obiektu w systemie.
        /// </summary>
        protected DateTime? startWersjaObiekt;

        /// <summary>
        /// Data archiwizacji wersji obiektu w systemie.
        /// </summary>
        protected DateTime? koniecWersjaObiekt;

        /// <summary>
        /// Nazwa klasy wg klasyfikacji GESUT.
        /// </summary>
        public override string NazwaKlasy
        {
            get
            {
                return StringTable.CachedText772();
            }
        }

        /// <summary>
        /// Data uruchomienia wersji obiektu w systemie.
        /// </summary>
        public DateTime? StartWersjaObiekt
        {
            get
            {
                return startWersjaObiekt;
            }
            set
            {
                startWersjaObiekt = value;
            }
        }

        /// <summary>
        /// Data archiwizacji wersji obiektu w systemie.
        /// </summary>
        public DateTime? KoniecWersjaObiekt
        {
            get
            {
                return koniecWersjaObiekt;
            }
            set
            {
                koniecWersjaObiekt = value;
            }
        }

        /// <summary>
        /// Czy ani obiekt, ani jego wersja nie zostały zarchiwizowane.
        /// </summary>
        public override Boolean Aktualny
        {
            get
            {
                // The object counts as current only while neither end date is set. A version end
                // date alone makes it non-current even when the object itself is not archived.
                // Dates are not compared with the present.
                return !koniecObiekt.HasValue && !koniecWersjaObiekt.HasValue;
            }
        }

        /// <summary>
        /// Konstruuje instancję obiektu z parametrami
        /// </summary>
        /// <param name="identyfikatorIIP">Opis wersji obiektu.</param>
        /// <param name="startObiektu">Data uruchomienia obiektu w systemie.</param>
        /// <param name="startWersjiObiektu">Data uruchomienia wersji obiektu w systemie.</param>
        /// <param name="koniecWersjiObiektu">Data archiwizacji wersji obiektu w systemie.</param>
        /// <param name="koniecObiektu">Data archiwizacji obiektu w systemie.</param>
        public GES_ObiektWersjonowany
        (
            GES_IdentyfikatorIIP identyfikatorIIP,
            DateTime? startObiektu,
            DateTime? startWersjiObiektu,
            DateTime? koniecWersjiObiektu = null,
            DateTime? koniecObiektu = null
        ) : base (identyfikatorIIP, startObiektu, koniecObiektu)
        {
            // The object end date comes last in this signature but goes to the parent as its third
            // argument.
            this.startWersjaObiekt = startWersjiObiektu;
            this.koniecWersjaObiekt = koniecWersjiObiektu;
        }

        /// <see cref = "GES_ObiektArchiwizowany" />
        public GES_ObiektWersjonowany(XmlElement hostNode)
            : base(hostNode)
        {
            if (hostNode != null)
            {
                // Only the version start and end elements are read here. All other children belong
                // to the parent levels.
                foreach (var node in hostNode.ChildNodes.OfType<XmlElement>())
                {
                    switch (node.LocalName)
                    {
                        case var @case when @case == StringTable.CachedText556():
                            {
                                startWersjaObiekt = GmlXmlExtensions.InnerTextAsDateTime(node);
                                break;
                            }

                        case var case1 when case1 == StringTable.CachedText773():
                            {
                                koniecWersjaObiekt = GmlXmlExtensions.InnerTextAsDateTime(node);
                                break;
                            }
                    }
                }
            }
        }

        /// <inheritdoc cref="GES_ObiektArchiwizowany"/>
        public override IEnumerable<ValidationError> GetEntries()
        {
            // No checks of its own are added; the inherited errors are only re-sourced.
            foreach (var errorMessage in base.GetEntries())
                 yield return errorMessage.WithSource(this);
        }

        /// <inheritdoc cref="GES_ObiektReferencyjnyIIP"/>
        public override XmlElement ToXmlElement(XmlDocument document)
        {
            var result = base.ToXmlElement(document);
            // The root is found by the name the archived level gave it, then renamed to this
            // class's element name.
            var root = (XmlElement)result.GetElementsByTagName(StringTable.CachedText761())[0];
            root = (XmlElement)GmlXmlExtensions.RenameElement(root, StringTable.CachedText774(), StringTable.GetCachedText031());
            // The parent has already appended the object end date ahead of the version dates. It
            // is removed here and appended again last, so it follows them in the output. Without
            // the removal it would appear twice whenever it is set.
            GmlXmlExtensions.RemoveElementsByName(root, StringTable.CachedText763());
            GmlXmlExtensions.AppendGmlElement(root, StringTable.CachedText775(), startWersjaObiekt);
            if (koniecWersjaObiekt.HasValue)
                GmlXmlExtensions.AppendGmlElement(root, StringTable.CachedText776(), koniecWersjaObiekt);
            if (koniecObiekt.HasValue)
                GmlXmlExtensions.AppendGmlElement(root, StringTable.CachedText763(), koniecObiekt);
            return result;
        }
    }
}
