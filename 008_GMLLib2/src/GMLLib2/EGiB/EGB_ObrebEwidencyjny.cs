/*
 * Models two levels of the land register: the register unit, and the precinct that points to its
 * unit through LokalizacjaObrebu. Both classes follow the same pattern. The base EGB_OgolnyObiekt
 * handles the shared parts. The XML constructor scans child elements by local name, keeping the
 * last value of a single property and adding one reference per repeated boundary-point element.
 * ToXmlElement renames the base's EGB_OgolnyObiekt element to the class name in the egb namespace
 * and appends the properties. Each class reports its id as IdTeryt and uses the name, falling back
 * to the id, as its label. Only the precinct adds a validation check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using Temporal;

namespace GMLLib2.EGiB
{
    /// <summary>
    /// Jednostka ewidencyjna: the unit of the register (a gmina or a town part) that precincts
    /// belong to.
    /// </summary>
    public class EGB_JednostkaEwidencyjna : EGB_OgolnyObiekt, IMapFeature, ITerytHolder
    {
        private string idJednostkiEwid;
        private string nazwaWlasna;
        private BuildingSurface geometria;
        /// <summary>
        /// Readonly and created with the object, so constructors add to it instead of replacing it.
        /// A null argument leaves the list empty.
        /// </summary>
        private readonly ReferenceList<EGB_JednostkaEwidencyjna, EGB_PunktGraniczny> punktGranicyJednEwid = new ReferenceList<EGB_JednostkaEwidencyjna, EGB_PunktGraniczny>();

        public override string NazwaKlasy => "EGB_JednostkaEwidencyjna";

        public string IdJednostkiEwid { get => idJednostkiEwid; set => idJednostkiEwid = value; }

        public string NazwaWlasna { get => nazwaWlasna; set => nazwaWlasna = value; }

        public BuildingSurface Geometria { get => geometria; set => geometria = value; }

        public Geometry2 Geometry { get => geometria; set => geometria = (BuildingSurface)value; }

        public GeometryCollection GeometryCollection => geometria == null ? new GeometryCollection() : new GeometryCollection { geometria };

        /// <summary>
        /// ?? only replaces null, so a name that is present but empty still wins over the id.
        /// </summary>
        public string Label => nazwaWlasna ?? idJednostkiEwid;

        /// <summary>
        /// The unit has no map code, while the precinct always returns EGOE.
        /// </summary>
        public KodKarto? KodKarto => null;

        public ReferenceList<EGB_JednostkaEwidencyjna, EGB_PunktGraniczny> PunktGranicyJednEwid => punktGranicyJednEwid;

        /// <summary>
        /// Answers ITerytHolder with the register id itself.
        /// </summary>
        public string IdTeryt => idJednostkiEwid;

        public EGB_JednostkaEwidencyjna(EGB_IdentyfikatorIIP identyfikatorIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, string idJednostkiEwid, ReferenceList<EGB_JednostkaEwidencyjna, EGB_PunktGraniczny> punktGranicyJednEwid,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokument = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechniczny = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaUtworzenia = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWygaszenia = null,
            BuildingSurface geometria = null, string nazwaWlasna = null)
            : base(identyfikatorIIP, startObiekt, startWersjaObiekt, koniecWersjaObiekt, koniecObiekt, dokument, operatTechniczny, zmianaUtworzenia, zmianaWygaszenia)
        {
            // Copies the given references into the object's own list, so later changes to the
            // passed list do not reach it.
            this.punktGranicyJednEwid.AddRangeIfNotNull(punktGranicyJednEwid);
            this.idJednostkiEwid = idJednostkiEwid;
            this.nazwaWlasna = nazwaWlasna;
            this.geometria = geometria;
        }

        public EGB_JednostkaEwidencyjna(XmlElement element) : base(element)
        {
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "idJednostkiEwid":
                            // A repeated element keeps only the last value read.
                            idJednostkiEwid = child.InnerTextOrEmpty();
                            break;
                        case "nazwaWlasna":
                            nazwaWlasna = child.InnerTextOrEmpty();
                            break;
                        case "geometria":
                            geometria = BuildingSurface.FromXmlElement(child.FirstChild as XmlElement);
                            break;
                        case "punktGranicyJednEwid":
                            // Each occurrence adds one reference, keeping document order.
                            punktGranicyJednEwid.Add(new Reference<EGB_JednostkaEwidencyjna, EGB_PunktGraniczny>(child));
                            break;
                    }
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement element = base.ToXmlElement(document);
            XmlElement dane = (XmlElement)element.GetElementsByTagName("EGB_OgolnyObiekt")[0];
            // The unit has no GetEntries override, so only the base checks apply to it.
            dane = (XmlElement)dane.RenameElement("egb:EGB_JednostkaEwidencyjna", Resources.NS);
            dane.AppendGmlElement("egb:idJednostkiEwid", idJednostkiEwid);
            // Written even when null here, whereas the precinct writes its name only when one is
            // set.
            dane.AppendGmlElement("egb:nazwaWlasna", nazwaWlasna);
            if (geometria != null)
                dane.AppendGmlElement("egb:geometria", geometria);
            // One element per reference, in list order, so the document order read in is kept on
            // output.
            foreach (Reference<EGB_JednostkaEwidencyjna, EGB_PunktGraniczny> punkt in punktGranicyJednEwid)
                dane.AppendReference("egb:punktGranicyJednEwid", punkt);
            return element;
        }
    }

    /// <summary>
    /// Obręb ewidencyjny: a precinct of a register unit, in which the parcels lie.
    /// </summary>
    public class EGB_ObrebEwidencyjny : EGB_OgolnyObiekt, IMapFeature, ITerytHolder
    {
        private string idObrebu;
        private string nazwaWlasna;
        private BuildingSurface geometria;
        private readonly ReferenceList<EGB_ObrebEwidencyjny, EGB_PunktGraniczny> punktGranicyObrebu = new ReferenceList<EGB_ObrebEwidencyjny, EGB_PunktGraniczny>();
        /// <summary>
        /// The single link from a precinct up to its unit. Its setter detaches the old reference.
        /// </summary>
        private Reference<EGB_ObrebEwidencyjny, EGB_JednostkaEwidencyjna> lokalizacjaObrebu;

        public override string NazwaKlasy => "EGB_ObrebEwidencyjny";

        public string IdObrebu { get => idObrebu; set => idObrebu = value; }

        public string NazwaWlasna { get => nazwaWlasna; set => nazwaWlasna = value; }

        public BuildingSurface Geometria { get => geometria; set => geometria = value; }

        public Geometry2 Geometry { get => geometria; set => geometria = (BuildingSurface)value; }

        public GeometryCollection GeometryCollection => geometria == null ? new GeometryCollection() : new GeometryCollection { geometria };

        /// <summary>
        /// The name, or the id when the precinct has no name.
        /// </summary>
        public string Label => nazwaWlasna ?? idObrebu;

        /// <summary>
        /// Every precinct gets the same map code, whatever its data.
        /// </summary>
        public KodKarto? KodKarto => GML.Geometry.KodKarto.EGOE;

        public ReferenceList<EGB_ObrebEwidencyjny, EGB_PunktGraniczny> PunktGranicyObrebu => punktGranicyObrebu;

        public string IdTeryt => idObrebu;

        /// <summary>
        /// Wskazuje jednostkę ewidencyjną, do której należy obręb.
        /// </summary>
        public Reference<EGB_ObrebEwidencyjny, EGB_JednostkaEwidencyjna> LokalizacjaObrebu
        {
            get => lokalizacjaObrebu;
            // Detaches the old reference before storing the new one. The constructors set the
            // field directly, as there is nothing to detach yet.
            set { lokalizacjaObrebu?.Detach(); lokalizacjaObrebu = value; }
        }

        public EGB_ObrebEwidencyjny(EGB_IdentyfikatorIIP identyfikatorIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, string idObrebu, ReferenceList<EGB_ObrebEwidencyjny, EGB_PunktGraniczny> punktGranicyObrebu, Reference<EGB_ObrebEwidencyjny, EGB_JednostkaEwidencyjna> lokalizacjaObrebu,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokument = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechniczny = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaUtworzenia = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWygaszenia = null,
            BuildingSurface geometria = null, string nazwaWlasna = null)
            : base(identyfikatorIIP, startObiekt, startWersjaObiekt, koniecWersjaObiekt, koniecObiekt, dokument, operatTechniczny, zmianaUtworzenia, zmianaWygaszenia)
        {
            this.punktGranicyObrebu.AddRangeIfNotNull(punktGranicyObrebu);
            this.idObrebu = idObrebu;
            this.nazwaWlasna = nazwaWlasna;
            this.geometria = geometria;
            // Stored as given; null is allowed here and is only handled when writing.
            this.lokalizacjaObrebu = lokalizacjaObrebu;
        }

        public EGB_ObrebEwidencyjny(XmlElement element) : base(element)
        {
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "idObrebu":
                            idObrebu = child.InnerTextOrEmpty();
                            break;
                        case "nazwaWlasna":
                            nazwaWlasna = child.InnerTextOrEmpty();
                            break;
                        case "geometria":
                            geometria = BuildingSurface.FromXmlElement(child.FirstChild as XmlElement);
                            break;
                        case "punktGranicyObrebu":
                            // One reference per element, in document order, added to the readonly
                            // list.
                            punktGranicyObrebu.Add(new Reference<EGB_ObrebEwidencyjny, EGB_PunktGraniczny>(child));
                            break;
                        case "lokalizacjaObrebu":
                            // Assigned directly without Detach. A second occurrence replaces the
                            // first.
                            lokalizacjaObrebu = new Reference<EGB_ObrebEwidencyjny, EGB_JednostkaEwidencyjna>(child);
                            break;
                    }
        }

        public override IEnumerable<ValidationError> GetEntries()
        {
            foreach (ValidationError error in base.GetEntries())
                yield return error.WithSource(this);
            // Both null and "" give error 90. An id of only spaces passes.
            if (string.IsNullOrEmpty(idObrebu))
                yield return new ValidationError(90, this, nameof(IdObrebu), "Brak identyfikatora obrębu.");
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement element = base.ToXmlElement(document);
            XmlElement dane = (XmlElement)element.GetElementsByTagName("EGB_OgolnyObiekt")[0];
            dane = (XmlElement)dane.RenameElement("egb:EGB_ObrebEwidencyjny", Resources.NS);
            // The id is always written, unlike the optional name and geometry below.
            dane.AppendGmlElement("egb:idObrebu", idObrebu);
            if (nazwaWlasna != null)
                dane.AppendGmlElement("egb:nazwaWlasna", nazwaWlasna);
            if (geometria != null)
                dane.AppendGmlElement("egb:geometria", geometria);
            foreach (Reference<EGB_ObrebEwidencyjny, EGB_PunktGraniczny> punkt in punktGranicyObrebu)
                dane.AppendReference("egb:punktGranicyObrebu", punkt);
            // A missing unit is written as a placeholder reference, so the lokalizacjaObrebu
            // element is always present.
            dane.AppendReference("egb:lokalizacjaObrebu", lokalizacjaObrebu ?? new Reference<EGB_ObrebEwidencyjny, EGB_JednostkaEwidencyjna>(new XLink(EGB_LicznoscStrings.XLink_Href)));
            return element;
        }
    }
}
