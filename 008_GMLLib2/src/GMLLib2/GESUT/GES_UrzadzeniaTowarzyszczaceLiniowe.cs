/*
 * Models a linear accompanying device, such as a technological channel or a protective casing,
 * directly on the general object base. It therefore keeps its own geometry alongside the kind, a
 * list of network kinds, a diameter and horizontal and vertical dimensions. Values arrive through
 * the full constructor or from an XML element, are checked in GetEntries after the base checks,
 * and are written back in ToXmlElement into the device data element the base produces. The map
 * code, label and geometry collection are derived on demand from the kind and geometry fields.
 */
using App.Geometry;
using App.Localization;
using GMLLib2.GML.Geometry;
using GMLLib2.GML;
using Temporal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GMLLib2.GESUT
{
    public class GES_UrzadzeniaTowarzyszczaceLiniowe : GES_ObiektGESUT, IMapFeature
    {
        public override string NazwaKlasy { get { return Wspolne.nazwaKlasySIUUrzadzTLin; } }

        /// <summary>
        /// Only the two listed kinds have cartographic codes; null or any other kind returns null.
        /// </summary>
        public KodKarto? KodKarto
        {
            get
            {
                switch (rodzajUrzadzenia)
                {
                    case GES_RodzUrzadzTowLiniowe.TechnologicalChannel: return GMLLib2.GML.Geometry.KodKarto.SULL;
                    case GES_RodzUrzadzTowLiniowe.ProtectiveCasing: return GMLLib2.GML.Geometry.KodKarto.SULO;
                    default: return null;
                }
            }
        }

        /// <summary>
        /// Shared by Geometry and Geometria, which read and write the same field, so setting either
        /// one changes both.
        /// </summary>
        private Geometry2 geometria;
        public Geometry2 Geometry { get { return geometria; } set { geometria = value; } }

        public App.Geometry.GeometryCollection GeometryCollection
        {
            get
            {
                // A new collection is built on each read, holding the single geometry or nothing
                // when it is null. Changes to the collection do not reach this object.
                App.Geometry.GeometryCollection collection = new App.Geometry.GeometryCollection();
                if (geometria != null) collection.Add(geometria);
                return collection;
            }
        }

        public string Label
        {
            get
            {
                // Only a technological channel has a label; protective casings and a null kind get
                // null.
                switch (rodzajUrzadzenia)
                {
                    case GES_RodzUrzadzTowLiniowe.TechnologicalChannel: return Podpis.GES_RUTL_l;
                    default: return null;
                }
            }
        }

        public Geometry2 Geometria { get { return geometria; } set { geometria = value; } }

        private GES_RodzUrzadzTowLiniowe? rodzajUrzadzenia;
        /// <summary>
        /// 8.1.8.1.1.1.1.1. rodzaj obiektu sieci towarzyszącej liniowej JO1.1 GG
        /// </summary>
        public GES_RodzUrzadzTowLiniowe? RodzajUrzadzenia { get { return rodzajUrzadzenia; } set { rodzajUrzadzenia = value; } }

        /// <summary>
        /// Readonly and created here, so the list is never null. Callers change its contents
        /// through RodzajSieci instead of replacing it.
        /// </summary>
        private readonly List<GES_RodzajSieci?> rodzajSieci = new List<GES_RodzajSieci?>();
        /// <summary>
        /// 8.1.8.1.1.1.1.2. JO1.2 GG
        /// </summary>
        public List<GES_RodzajSieci?> RodzajSieci { get { return rodzajSieci; } }

        private int? srednica;
        /// <summary>
        /// 8.1.8.1.1.1.1.3. JO1.3V GG
        /// </summary>
        public int? Srednica { get { return srednica; } set { srednica = value; } }

        private int? wymiarPoziomy;
        /// <summary>
        /// 8.1.8.1.1.1.1.4. Wymiar wzdłuż osi OX. [mm] JO1.4 GG
        /// </summary>
        public int? WymiarPoziomy { get { return wymiarPoziomy; } set { wymiarPoziomy = value; } }

        private int? wymiarPionowy;
        /// <summary>
        /// 8.1.8.1.1.1.1.5. Wymiar wzdłuż osi OZ. [mm] JO1.5 GG
        /// </summary>
        public int? WymiarPionowy { get { return wymiarPionowy; } set { wymiarPionowy = value; } }

        public GES_UrzadzeniaTowarzyszczaceLiniowe(GES_IdentyfikatorIIP id, DateTime? beginLifespanVersion, DateTime? endLifespanVersion,
            GES_Zrodlo? zrodloDanychGESUT, GES_Status? statusObiektuSIU, Geometry2 geometria, GES_RodzUrzadzTowLiniowe? rodzajUrzadzenia,
            DateTime? dokladnoscXY = null, DateTime? dokladnoscZ = null, DateTime? dataWdrozenia = null, string nazwaWlasna = null,
            GES_Eksploatacja? eksploatacja = null, string informacjaSieciach = null, string informacjaUrzadzeniach = null, string informacjaDodatkowa = null,
            ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzednaZlokalizowanyNaSiecie = null, List<GES_RodzajSieci?> rodzajSieci = null, int? srednica = null, int? wymiarPoziomy = null, int? wymiarPionowy = null) :
            base(id, beginLifespanVersion, endLifespanVersion, zrodloDanychGESUT, statusObiektuSIU, dokladnoscXY, dokladnoscZ, dataWdrozenia, nazwaWlasna, eksploatacja, informacjaSieciach, informacjaUrzadzeniach, informacjaDodatkowa, rzednaZlokalizowanyNaSiecie)
        {
            this.geometria = geometria;
            this.rodzajUrzadzenia = rodzajUrzadzenia;
            // The given list is not stored as the field; its entries go into the object's own
            // list, and a null argument leaves that list empty.
            GmlXmlExtensions.AddRangeIfNotNull(this.rodzajSieci, rodzajSieci);
            this.srednica = srednica;
            this.wymiarPoziomy = wymiarPoziomy;
            this.wymiarPionowy = wymiarPionowy;
        }

        public GES_UrzadzeniaTowarzyszczaceLiniowe(System.Xml.XmlElement element) :
            base(element)
        {
            if (element != null)
            {
                foreach (System.Xml.XmlElement node in element.ChildNodes.OfType<System.Xml.XmlElement>())
                {
                    switch (node.LocalName)
                    {
                        // The geometry is read from the first child node of the wrapper element.
                        case Wspolne.aplikacjaGeometriaLiniowa: geometria = Geometry2.FromXmlElement((System.Xml.XmlElement)node.FirstChild); break;
                        case Wspolne.aplikacjaRodzajUrzadzenia: rodzajUrzadzenia = GmlXmlExtensions.ParseEnumValue<GES_RodzUrzadzTowLiniowe>(node); break;
                        // Repeated network-kind children accumulate in document order, and an
                        // empty element with no child is skipped.
                        case Wspolne.aplikacjaRodzajSieci: if (node.FirstChild != null) rodzajSieci.Add(GmlXmlExtensions.ParseEnumValue<GES_RodzajSieci>(node)); break;
                        // Single-valued children overwrite earlier ones, so the last occurrence
                        // wins.
                        case Wspolne.aplikacjaSrednica: srednica = GmlXmlExtensions.InnerTextAsInt(node); break;
                        case Wspolne.aplikacjaWymiarPoziomy: wymiarPoziomy = GmlXmlExtensions.InnerTextAsInt(node); break;
                        case Wspolne.aplikacjaWymiarPionowy: wymiarPionowy = GmlXmlExtensions.InnerTextAsInt(node); break;
                    }
                }
            }
        }

        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base errors are relayed first with this object as their source. Checks run lazily,
            // again on each enumeration.
            foreach (var item in base.GetEntries()) yield return item.WithSource(this);
            // A zero diameter is accepted only when both dimensions equal 1. Diameter 0 with
            // dimensions 1 and 1 passes, while diameter 0 with vertical 2 and horizontal 1 yields
            // error 230 with 2 and 1 in the message. A null diameter never matches zero.
            if (srednica == 0 && !(wymiarPionowy == 1 && wymiarPoziomy == 1))
                yield return new ValidationError(230, this, Podpis.GES_UTL_18, string.Format(Komunikaty.GES_UTL_18, wymiarPionowy, wymiarPoziomy));
            // Error 231 is raised only when all three sizes are null; setting any one of them is
            // enough.
            if (wymiarPionowy == null && wymiarPoziomy == null && srednica == null)
                yield return new ValidationError(231, this, Wspolne.aplikacjaSrednica, Komunikaty.GES_UTL_3);
            // Both known kinds require curve geometry of either curve type. Null geometry fails as
            // well and is reported with a null key.
            if ((rodzajUrzadzenia == GES_RodzUrzadzTowLiniowe.TechnologicalChannel || rodzajUrzadzenia == GES_RodzUrzadzTowLiniowe.ProtectiveCasing) &&
                !(geometria is Temporal.CurveGeometry || geometria is CurveGeometry))
                yield return new ValidationError(232, this, Wspolne.aplikacjaGeometriaLiniowa, geometria?.GetKey());
        }

        public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc)
        {
            var result = base.ToXmlElement(doc);
            // Takes the first accompanying-device element the base wrote and renames it. This
            // class's fields are then appended in a fixed order: geometry, kind, network kinds,
            // then sizes.
            var element = (System.Xml.XmlElement)result.GetElementsByTagName(Wspolne.GUPUrzadzeniaTowarzyszaceLiniowe).Item(0);
            element = (System.Xml.XmlElement)element.RenameElement(Wspolne.aplikacjaDaneUrzadzenia, Wspolne.nsSIUUrzadzenia);
            element.AppendGmlElement(StringTable.CachedText515(), geometria);
            element.AppendGmlElement(Wspolne.aplikacjaRodzajUrzadzenia, rodzajUrzadzenia?.ToString());
            // One element is written per list entry, so the number of elements equals the list
            // length.
            foreach (var item in rodzajSieci) element.AppendGmlElement(Wspolne.aplikacjaRodzajSieci, item?.ToString());
            // Sizes are written only when set, so a null value leaves no element, and reading the
            // XML back gives null again.
            if (srednica != null) element.AppendGmlElement(Wspolne.aplikacjaSrednica, srednica);
            if (wymiarPoziomy != null) element.AppendGmlElement(Wspolne.aplikacjaWymiarPoziomy, wymiarPoziomy);
            if (wymiarPionowy != null) element.AppendGmlElement(Wspolne.aplikacjaWymiarPionowy, wymiarPionowy);
            return result;
        }

    }
}
