using App.Geometry;
using App.Localization;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Temporal;
using Point = Temporal.Point;

namespace GMLLib2.GESUT
{
    /// <summary>
    /// Urządzenia związane z przewodami.
    /// </summary>
    public abstract class GES_UrzadzenieZwiazaneZPrzewodami
        : GES_ObiektGESUT,
        IMapFeature
    {
        /// <summary>
        /// Geometria powierzchniowa lub punktowa  urządzenia
        /// </summary>
        protected Geometry2 geometria;

        /// <summary>
        /// Kształt urządzenia
        /// </summary>
        protected GES_KsztaltUrzadz? ksztaltUrzadzenia;

        /// <summary>
        /// Nazwa klasy wg klasyfikacji GESUT.
        /// </summary>
        public override string NazwaKlasy
        {
            get
            {
                return StringTable.CachedText1139();
            }
        }

        /// <summary>
        /// Właściwość abstrajcyjna Kod Karto dla obiektu.
        /// </summary>
        public abstract KodKarto? KodKarto { get; }

        /// <summary>
        /// Geometria powierzchniowa lub punktowa urządzenia
        /// </summary>
        public Geometry2 Geometry
        {
            get
            {
                return geometria;
            }
            set
            {
                geometria = value;
            }
        }

        /// <summary>
        /// Kolekcja geometrii urządzenia
        /// </summary>
        public GeometryCollection GeometryCollection
        {
            get
            {
                // A new collection is built on every call, and it is empty when there is no
                // geometry. Adding to it never changes this object.
                GeometryCollection result;
                if (geometria == null)
                    result = new GeometryCollection();
                else
                {
                    result = new GeometryCollection();
                    result.Add(geometria);
                }
                return result;

            }
        }

        /// <summary>
        /// Etykieta dla obiektu.
        /// </summary>
        public virtual string Label
        {
            get
            {
                string result = StringTable.GetCachedText000();
                // For an unset shape the null-conditional gives null. The label is then the cached
                // text alone.
                if (!string.IsNullOrEmpty(ksztaltUrzadzenia?.ToString()))
                    result += ksztaltUrzadzenia.ToString();
                return result;
            }
        }

        /// <summary>
        /// Geometria powierzchniowa lub punktowa  urządzenia
        /// </summary>
        public Geometry2 Geometria
        {
            // Geometria and Geometry share one field, so a value set through either is seen
            // through both.
            get
            {
                return geometria;
            }
            set
            {
                geometria = value;
            }
        }

        /// <summary>
        /// Kształt urządzenia
        /// </summary>
        public GES_KsztaltUrzadz? KsztaltUrzadzenia
        {
            get
            {
                return ksztaltUrzadzenia;
            }
            set
            {
                ksztaltUrzadzenia = value;
            }
        }

        /// <summary>
        /// Konstruuje (jeden z dwóu) konstruktor z parametrami.
        /// </summary>
        /// <param name="identyfikatorGESUT">Unikatowy identyfikator zarządcy.</param>
        /// <param name="poczatekWersjiObiektu">Data rozpoczęcia wersji obiektu.</param>
        /// <param name="poczatekWGESUT">Data przyjęcia do GESUT.</param>
        /// <param name="zrodlo">Źródło informacji o obiekcie.</param>
        /// <param name="status">Status aktualności informacji o obiekcie.</param>
        /// <param name="geometria">Geometria powierzchniowa przekazana od złożenia wniosku do zatwierdzenia przez PODGiK.</param>
        /// <param name="koniecWersjiObiektu">Data zakończenia wersji obiektu.</param>
        /// <param name="koniecWGESUT">Data zdjęcia obiektu z ewidencji GESUT.</param>
        /// <param name="poczatekGeometrii">Data rozpoczęcia obowiązywania geometrii obiektu.</param>
        /// <param name="kodKarto">Dodatkowa kontrolna informacja oznaczająca, że obiekt nie jest ujawniony w mapie zasadniczej mimo, że został do niej zakwalifikowany..</param>
        /// <param name="eksploatacja">Status eksploatacji</param>
        /// <param name="pochodzenieStatus">Status pochodzenia geometrii:</param>
        /// <param name="poczatkowaStrukturaDanych">Struktura pierwotnego załadowania danych – ETRS-89 / PL-2000.</param>
        /// <param name="koncowaStrukturaDanych">Struktura końcowego załadowania danych – ETRS-89 / PL-2000.</param>
        /// <param name="rzedne">Kolekja rzędnych przypiętych wysokościowo do punktów obiektach GES_UzbrojeniePodziemne (ale <i>nie</i> GES_UzbrojeniePodziemneLiniowe).</param>
        /// <param name="ksztaltUrzadzenia">Opisuje kształt urządzenia.</param>
        public GES_UrzadzenieZwiazaneZPrzewodami
        (
            GES_IdentyfikatorIIP identyfikatorGESUT,
            DateTime? poczatekWersjiObiektu,
            DateTime? poczatekWGESUT,
            GES_Zrodlo? zrodlo,
            GES_Status? status,
            Geometry2 geometria,
            DateTime? koniecWersjiObiektu = null,
            DateTime? koniecWGESUT = null,
            DateTime? poczatekGeometrii = null,
            string kodKarto = null,
            GES_Eksploatacja? eksploatacja = null,
            string pochodzenieStatus = null,
            string poczatkowaStrukturaDanych = null,
            string koncowaStrukturaDanych = null,
            ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzedne = null,
            GES_KsztaltUrzadz? ksztaltUrzadzenia = null
        ) : base(identyfikatorGESUT, poczatekWersjiObiektu, poczatekWGESUT, zrodlo, status, koniecWersjiObiektu, koniecWGESUT, poczatekGeometrii, kodKarto, eksploatacja, pochodzenieStatus, poczatkowaStrukturaDanych, koncowaStrukturaDanych, rzedne)
        {
            // The shape may be left null here. Validation still rejects that when the geometry is
            // a point.
            this.geometria = geometria;
            this.ksztaltUrzadzenia = ksztaltUrzadzenia;
        }

        /// <see cref = "GES_ObiektGESUT" />
        public GES_UrzadzenieZwiazaneZPrzewodami(XmlElement hostNode)
            : base(hostNode)
        {
            if (hostNode != null)
            {
                // The base constructor has already read its own children. This pass handles only
                // the geometry and shape elements and ignores the rest. If an element is repeated,
                // the last one wins.
                foreach (var node in hostNode.ChildNodes.OfType<XmlElement>())
                {
                    switch (node.LocalName)
                    {
                        case var @case when @case == StringTable.CachedText509():
                            {
                                // The geometry is parsed from the element's first child, not from
                                // the element itself.
                                geometria = Geometry2.FromXmlElement((XmlElement)node.FirstChild);
                                break;
                            }

                        case var case1 when case1 == StringTable.CachedText1125():
                            {
                                ksztaltUrzadzenia = (GES_KsztaltUrzadz?)GmlXmlExtensions.ParseEnumValue<GES_KsztaltUrzadz>(node);
                                break;
                            }
                    }
                }
            }
        }

        /// <inheritdoc cref="GES_ObiektGESUT"/>
        public override IEnumerable<ValidationError> GetEntries()
        {
            // Errors from the base are re-sourced to this object before the shape rule is added.
            foreach (var errorMessage in base.GetEntries())
                yield return errorMessage.WithSource(this);

            // Only point geometry requires a shape. Surface geometry, or no geometry at all,
            // passes this check without one. Error 220 is reported against the shape attribute.
            if (geometria is Point && !ksztaltUrzadzenia.HasValue)
                yield return new ValidationError(220, this, StringTable.CachedText1125(), StringTable.CachedText1141());
        }

        /// <inheritdoc cref="GES_ObiektGESUT"/>
        public override XmlElement ToXmlElement(XmlDocument document)
        {
            var result = base.ToXmlElement(document);
            // The base output names its root after the parent class. It is found by that name and
            // renamed to this class's element name. A subclass repeats the same step against the
            // new name, so each level must use the name the level below gave it.
            var root = (XmlElement)result.GetElementsByTagName(StringTable.CachedText861())[0];
            root = (XmlElement)GmlXmlExtensions.RenameElement(root, StringTable.CachedText1140(), StringTable.GetCachedText031());
            // The geometry is written unconditionally. The shape element is emitted only when a
            // shape is set.
            GmlXmlExtensions.AppendGmlElement(root, StringTable.CachedText515(), geometria);
            if (ksztaltUrzadzenia.HasValue)
                GmlXmlExtensions.AppendGmlElement(root, StringTable.CachedText1129(), ksztaltUrzadzenia.ToString());
            return result;
        }
    }
}
