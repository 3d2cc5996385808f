/*
 * Three levels of GESUT object built one on another: a general object with data source, acceptance
 * date and survey number, a network object that adds status, operation, owner, branch id, a note
 * and references to elevation points, and an elevation point with a point geometry and three
 * elevations. Each XML constructor lets its base read first, then walks all child elements again
 * and picks only the local names it owns, ignoring the rest. GetEntries chains the same way,
 * passing base errors up with this object as source before adding the level's own check.
 * ToXmlElement lets the base build the whole element, then finds the innermost object element by
 * tag name, renames it to this level's name and appends this level's children, so the child order
 * in the output follows the inheritance chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;
using GMLLib2.GML;
using Temporal;
using Point = Temporal.Point;

namespace GMLLib2.GESUT
{
    /// <summary>
    /// Base of every GESUT object: the source of its data, the date it entered the geodetic
    /// resource and the survey documentation number.
    /// </summary>
    public abstract class GES_OgolnyObiekt : GES_ObiektWersjonowany
    {
        /// <summary>
        /// A null source is reported by GetEntries as error 210, yet ToXmlElement still writes the
        /// source element for it.
        /// </summary>
        protected GES_Zrodlo? zrodlo;
        protected DateTime? dataPrzyjeciaDoZasobu;
        protected string numerOperatu;

        public override string NazwaKlasy => "GES_OgolnyObiekt";

        public GES_Zrodlo? Zrodlo { get => zrodlo; set => zrodlo = value; }

        public DateTime? DataPrzyjeciaDoZasobu { get => dataPrzyjeciaDoZasobu; set => dataPrzyjeciaDoZasobu = value; }

        public string NumerOperatu { get => numerOperatu; set => numerOperatu = value; }

        public GES_OgolnyObiekt(GES_IdentyfikatorIIP identyfikatorIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, GES_Zrodlo? zrodlo, DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, DateTime? dataPrzyjeciaDoZasobu = null, string numerOperatu = null)
            : base(identyfikatorIIP, startObiekt, startWersjaObiekt, koniecWersjaObiekt, koniecObiekt)
        {
            this.zrodlo = zrodlo;
            this.dataPrzyjeciaDoZasobu = dataPrzyjeciaDoZasobu;
            this.numerOperatu = numerOperatu;
        }

        public GES_OgolnyObiekt(XmlElement element)
            : base(element)
        {
            // A null element leaves all three fields null. When a child name repeats, the later
            // value overwrites the earlier one, so the last one wins.
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "zrodlo":
                            zrodlo = child.ParseEnumValue<GES_Zrodlo>();
                            break;
                        case "dataPrzyjeciaDoZasobu":
                            dataPrzyjeciaDoZasobu = child.InnerTextAsDateTime();
                            break;
                        case "numerOperatu":
                            numerOperatu = child.InnerTextOrEmpty();
                            break;
                    }
        }

        /// <summary>
        /// The source of the data is required.
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            // Errors from the lower levels are tagged with this object as their source before this
            // level's own check is yielded after them.
            foreach (ValidationError error in base.GetEntries())
                yield return error.WithSource(this);
            if (!zrodlo.HasValue)
                yield return new ValidationError(210, this, nameof(Zrodlo), "Brak źródła danych o obiekcie.");
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement result = base.ToXmlElement(document);
            // The base result must contain an element with the tag given by the table text, since
            // the first match is taken. It is then renamed to the GES_OgolnyObiekt name that the
            // levels above look up.
            XmlElement root = (XmlElement)result.GetElementsByTagName(StringTable.CachedText774())[0];
            root = (XmlElement)root.RenameElement("ges:GES_OgolnyObiekt", Wspolne.nsSIUUrzadzenia);
            // The source is written even when unset. The acceptance date goes through
            // ToXmlDateString and only when present, and the survey number only when not null.
            root.AppendGmlElement("ges:zrodlo", zrodlo?.ToString());
            if (dataPrzyjeciaDoZasobu.HasValue)
                root.AppendGmlElement("ges:dataPrzyjeciaDoZasobu", dataPrzyjeciaDoZasobu.ToXmlDateString());
            if (numerOperatu != null)
                root.AppendGmlElement("ges:numerOperatu", numerOperatu);
            return result;
        }
    }

    /// <summary>
    /// Base of the network objects (pipes and devices): their status, operation, owner, branch id,
    /// extra information and the elevation points tied to them.
    /// </summary>
    public abstract class GES_ObiektGESUT : GES_OgolnyObiekt
    {
        protected GES_Status? status;
        protected GES_Eksploatacja? eksploatacja;
        protected string wladajacy;
        protected string idBranzowy;
        protected string informacjaDodatkowa;
        /// <summary>
        /// Created here and readonly, so the value constructor copies the given references into
        /// this list rather than keeping the caller's list.
        /// </summary>
        protected readonly ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzednaObiektu = new ReferenceList<GES_ObiektGESUT, GES_Rzedna>();

        public override string NazwaKlasy => "GES_ObiektGESUT";

        public GES_Status? Status { get => status; set => status = value; }

        public GES_Eksploatacja? Eksploatacja { get => eksploatacja; set => eksploatacja = value; }

        public string Wladajacy { get => wladajacy; set => wladajacy = value; }

        public string IdBranzowy { get => idBranzowy; set => idBranzowy = value; }

        public string InformacjaDodatkowa { get => informacjaDodatkowa; set => informacjaDodatkowa = value; }

        /// <summary>
        /// Elevation points tied to the object.
        /// </summary>
        public ReferenceList<GES_ObiektGESUT, GES_Rzedna> RzednaObiektu => rzednaObiektu;

        public GES_ObiektGESUT(GES_IdentyfikatorIIP identyfikatorIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, GES_Zrodlo? zrodlo, GES_Status? status, DateTime? koniecWersjaObiekt, DateTime? koniecObiekt, DateTime? dataPrzyjeciaDoZasobu,
            string numerOperatu, GES_Eksploatacja? eksploatacja, string wladajacy, string idBranzowy, string informacjaDodatkowa, ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzednaObiektu)
            : base(identyfikatorIIP, startObiekt, startWersjaObiekt, zrodlo, koniecWersjaObiekt, koniecObiekt, dataPrzyjeciaDoZasobu, numerOperatu)
        {
            this.status = status;
            this.eksploatacja = eksploatacja;
            this.wladajacy = wladajacy;
            this.idBranzowy = idBranzowy;
            this.informacjaDodatkowa = informacjaDodatkowa;
            // A null list leaves the object with no elevation references. A non-null list has its
            // items added to this object's own list.
            this.rzednaObiektu.AddRangeIfNotNull(rzednaObiektu);
        }

        public GES_ObiektGESUT(XmlElement element)
            : base(element)
        {
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "status":
                            status = child.ParseEnumValue<GES_Status>();
                            break;
                        case "eksploatacja":
                            eksploatacja = child.ParseEnumValue<GES_Eksploatacja>();
                            break;
                        case "wladajacy":
                            wladajacy = child.InnerTextOrEmpty();
                            break;
                        case "idBranzowy":
                            idBranzowy = child.InnerTextOrEmpty();
                            break;
                        case "informacjaDodatkowa":
                            informacjaDodatkowa = child.InnerTextOrEmpty();
                            break;
                        case "rzednaObiektu":
                            // Unlike the scalar fields, repeated rzednaObiektu children
                            // accumulate: each one adds its own reference, duplicates included.
                            rzednaObiektu.Add(new Reference<GES_ObiektGESUT, GES_Rzedna>(child));
                            break;
                    }
        }

        /// <summary>
        /// The status of the object is required.
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            foreach (ValidationError error in base.GetEntries())
                yield return error.WithSource(this);
            // Error 211 is raised only when status is unset, after every error from the general
            // level.
            if (!status.HasValue)
                yield return new ValidationError(211, this, nameof(Status), "Brak statusu obiektu.");
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement result = base.ToXmlElement(document);
            // Finds the element the general level renamed and gives it this level's name from the
            // table. GES_Rzedna does the same lookup, because it derives straight from the general
            // level.
            XmlElement root = (XmlElement)result.GetElementsByTagName("ges:GES_OgolnyObiekt")[0];
            root = (XmlElement)root.RenameElement(StringTable.CachedText861(), Wspolne.nsSIUUrzadzenia);
            // Status is always written and the optional values only when set. They are followed by
            // one reference element per elevation point, in list order.
            root.AppendGmlElement("ges:status", status?.ToString());
            if (eksploatacja.HasValue)
                root.AppendGmlElement("ges:eksploatacja", eksploatacja?.ToString());
            if (wladajacy != null)
                root.AppendGmlElement("ges:wladajacy", wladajacy);
            if (idBranzowy != null)
                root.AppendGmlElement("ges:idBranzowy", idBranzowy);
            if (informacjaDodatkowa != null)
                root.AppendGmlElement("ges:informacjaDodatkowa", informacjaDodatkowa);
            foreach (Reference<GES_ObiektGESUT, GES_Rzedna> rzedna in rzednaObiektu)
                root.AppendReference("ges:rzednaObiektu", rzedna);
            return result;
        }
    }

    /// <summary>
    /// Rzędna: an elevation point of the network, with the elevation of the point, of the top and
    /// of the bottom of the object.
    /// </summary>
    public class GES_Rzedna : GES_OgolnyObiekt, IMapFeature
    {
        /// <summary>
        /// Point geometry of the elevation point, also exposed through Geometry and
        /// GeometryCollection.
        /// </summary>
        private Point geometria;
        private UnitValue rzedna;
        private UnitValue rzednaGory;
        private UnitValue rzednaDolu;

        public override string NazwaKlasy => "GES_Rzedna";

        public Point Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// The setter casts to Point, so assigning any non-null geometry of another type throws
        /// InvalidCastException.
        /// </summary>
        public Geometry2 Geometry { get => geometria; set => geometria = (Point)value; }

        /// <summary>
        /// A new collection is built on each read. It is empty without geometry and otherwise holds
        /// the single point.
        /// </summary>
        public GeometryCollection GeometryCollection => geometria == null ? new GeometryCollection() : new GeometryCollection { geometria };

        /// <summary>
        /// The elevation, or top/bottom when those are given.
        /// </summary>
        public string Label => rzednaGory != null || rzednaDolu != null ? rzednaGory + "/" + rzednaDolu : rzedna?.ToString();

        /// <summary>
        /// The elevation point has no map code of its own, unlike the devices.
        /// </summary>
        public GML.Geometry.KodKarto? KodKarto => null;

        public UnitValue Rzedna { get => rzedna; set => rzedna = value; }

        public UnitValue RzednaGory { get => rzednaGory; set => rzednaGory = value; }

        public UnitValue RzednaDolu { get => rzednaDolu; set => rzednaDolu = value; }

        public GES_Rzedna(GES_IdentyfikatorIIP identyfikatorIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, GES_Zrodlo? zrodlo, Point geometria, DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null,
            UnitValue rzednaGory = null, UnitValue rzednaDolu = null, UnitValue rzedna = null, DateTime? dataPrzyjeciaDoZasobu = null, string numerOperatu = null)
            : base(identyfikatorIIP, startObiekt, startWersjaObiekt, zrodlo, koniecWersjaObiekt, koniecObiekt, dataPrzyjeciaDoZasobu, numerOperatu)
        {
            this.geometria = geometria;
            this.rzednaGory = rzednaGory;
            this.rzednaDolu = rzednaDolu;
            this.rzedna = rzedna;
        }

        public GES_Rzedna(XmlElement element)
            : base(element)
        {
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "geometria":
                            // Only the first child node of geometria is parsed. When that node is
                            // not an element, such as text, null is passed to the Point
                            // constructor.
                            geometria = new Point(child.FirstChild as XmlElement);
                            break;
                        case "rzedna":
                            rzedna = new UnitValue(child);
                            break;
                        case "rzednaGory":
                            rzednaGory = new UnitValue(child);
                            break;
                        case "rzednaDolu":
                            rzednaDolu = new UnitValue(child);
                            break;
                    }
        }

        /// <summary>
        /// At least one elevation is required.
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            foreach (ValidationError error in base.GetEntries())
                yield return error.WithSource(this);
            // Error 212 comes only when all three are missing. A UnitValue whose Value is null
            // counts as missing, so a single filled value, for example only rzednaDolu, is enough.
            if (rzedna?.Value == null && rzednaGory?.Value == null && rzednaDolu?.Value == null)
                yield return new ValidationError(212, this, nameof(Rzedna), "Brak wartości rzędnej.");
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement result = base.ToXmlElement(document);
            XmlElement root = (XmlElement)result.GetElementsByTagName("ges:GES_OgolnyObiekt")[0];
            root = (XmlElement)root.RenameElement("ges:GES_Rzedna", Wspolne.nsSIUUrzadzenia);
            // The geometry is appended with no null check, while each elevation is appended only
            // when it is set.
            root.AppendGmlElement("ges:geometria", geometria);
            if (rzedna != null)
                root.AppendGmlElement("ges:rzedna", rzedna);
            if (rzednaGory != null)
                root.AppendGmlElement("ges:rzednaGory", rzednaGory);
            if (rzednaDolu != null)
                root.AppendGmlElement("ges:rzednaDolu", rzednaDolu);
            return result;
        }
    }
}
