/*
 * Models two parts of the register. A room belonging to a premises is a full register object, with
 * the base class's history, documents and changes plus a reference to its building. A land-use
 * class is a plain value held by a parcel, with no identity of its own. Each is read from a GML
 * element, checked by GetEntries and written back by ToXmlElement. The room renames the element
 * built by its base class, while the land-use class creates its own element and reports its
 * validation errors with no source object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;

namespace GMLLib2.EGiB
{
    /// <summary>
    /// Pomieszczenie przynależne do lokalu: a cellar, garage, attic or other room that belongs to
    /// a premises and lies in a building.
    /// </summary>
    public class EGB_PomieszczeniePrzynalezneDoLokalu : EGB_OgolnyObiekt, IEntrySource
    {
        private EGB_RodzajPomieszczenia? rodzajPomieszczeniaPrzynaleznego;
        /// <summary>
        /// The area is held as a PrecisionValue parsed from its element, and it is exported even
        /// when null.
        /// </summary>
        private PrecisionValue powierzchniaPomieszczeniaPrzynaleznego;
        private string dodatkoweInformacje;
        /// <summary>
        /// The building is kept both as a plain text id and as a reference; both are optional and
        /// are written independently of each other.
        /// </summary>
        private string idBudynku;
        private Reference<EGB_PomieszczeniePrzynalezneDoLokalu, EGB_Budynek> budynekZPomieszczeniemPrzynaleznym;

        public override string NazwaKlasy => "EGB_PomieszczeniePrzynalezneDoLokalu";

        public EGB_RodzajPomieszczenia? RodzajPomieszczeniaPrzynaleznego { get => rodzajPomieszczeniaPrzynaleznego; set => rodzajPomieszczeniaPrzynaleznego = value; }

        public PrecisionValue PowierzchniaPomieszczeniaPrzynaleznego { get => powierzchniaPomieszczeniaPrzynaleznego; set => powierzchniaPomieszczeniaPrzynaleznego = value; }

        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }

        public string IdBudynku { get => idBudynku; set => idBudynku = value; }

        public Reference<EGB_PomieszczeniePrzynalezneDoLokalu, EGB_Budynek> BudynekZPomieszczeniemPrzynaleznym
        {
            get => budynekZPomieszczeniemPrzynaleznym;
            // The replaced building reference is detached before the new one is stored; null
            // clears it.
            set { budynekZPomieszczeniemPrzynaleznym?.Detach(); budynekZPomieszczeniemPrzynaleznym = value; }
        }

        /// <summary>
        /// The kind and area come first as the required data. The building reference is assigned
        /// directly, so no Detach runs.
        /// </summary>
        public EGB_PomieszczeniePrzynalezneDoLokalu(EGB_IdentyfikatorIIP identyfikatorIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, EGB_RodzajPomieszczenia? rodzajPomieszczeniaPrzynaleznego, PrecisionValue powierzchniaPomieszczeniaPrzynaleznego,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokument = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechniczny = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaUtworzenia = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWygaszenia = null,
            string dodatkoweInformacje = null, string idBudynku = null, Reference<EGB_PomieszczeniePrzynalezneDoLokalu, EGB_Budynek> budynekZPomieszczeniemPrzynaleznym = null)
            : base(identyfikatorIIP, startObiekt, startWersjaObiekt, koniecWersjaObiekt, koniecObiekt, dokument, operatTechniczny, zmianaUtworzenia, zmianaWygaszenia)
        {
            this.rodzajPomieszczeniaPrzynaleznego = rodzajPomieszczeniaPrzynaleznego;
            this.powierzchniaPomieszczeniaPrzynaleznego = powierzchniaPomieszczeniaPrzynaleznego;
            this.idBudynku = idBudynku;
            this.budynekZPomieszczeniemPrzynaleznym = budynekZPomieszczeniemPrzynaleznym;
            this.dodatkoweInformacje = dodatkoweInformacje;
        }

        public EGB_PomieszczeniePrzynalezneDoLokalu(XmlElement element) : base(element)
        {
            // The base constructor has already read the common children; here, repeated children
            // overwrite earlier values and unknown ones are skipped.
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "rodzajPomieszczeniaPrzynaleznego":
                            rodzajPomieszczeniaPrzynaleznego = child.ParseEnumValue<EGB_RodzajPomieszczenia>();
                            break;
                        case "powierzchniaPomieszczeniaPrzynaleznego":
                            // The whole area element is handed to PrecisionValue, which reads the
                            // value from it.
                            powierzchniaPomieszczeniaPrzynaleznego = new PrecisionValue(child);
                            break;
                        case "dodatkoweInformacje":
                            dodatkoweInformacje = child.InnerTextOrEmpty();
                            break;
                        case "idBudynku":
                            idBudynku = child.InnerTextOrEmpty();
                            break;
                        case "budynekZPomieszczeniemPrzynaleznym":
                            budynekZPomieszczeniemPrzynaleznym = new Reference<EGB_PomieszczeniePrzynalezneDoLokalu, EGB_Budynek>(child);
                            break;
                    }
        }

        /// <summary>
        /// The kind of the room is required.
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base errors come first, re-sourced to this room, then code 95 if the kind is
            // missing; the area is not checked.
            foreach (ValidationError error in base.GetEntries())
                yield return error.WithSource(this);
            if (!rodzajPomieszczeniaPrzynaleznego.HasValue)
                yield return new ValidationError(95, this, nameof(RodzajPomieszczeniaPrzynaleznego), "Brak rodzaju pomieszczenia przynależnego.");
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement element = base.ToXmlElement(document);
            // The first EGB_OgolnyObiekt element of the base output is renamed, and the returned
            // node replaces dane for the appends that follow.
            XmlElement dane = (XmlElement)element.GetElementsByTagName("EGB_OgolnyObiekt")[0];
            dane = (XmlElement)dane.RenameElement("egb:EGB_PomieszczeniePrzynalezneDoLokalu", Resources.NS);
            // The kind and area are written even when unset; the remaining fields are written only
            // when non-null.
            dane.AppendGmlElement("egb:rodzajPomieszczeniaPrzynaleznego", rodzajPomieszczeniaPrzynaleznego);
            dane.AppendGmlElement("egb:powierzchniaPomieszczeniaPrzynaleznego", powierzchniaPomieszczeniaPrzynaleznego);
            if (dodatkoweInformacje != null)
                dane.AppendGmlElement("egb:dodatkoweInformacje", dodatkoweInformacje);
            if (idBudynku != null)
                dane.AppendGmlElement("egb:idBudynku", idBudynku);
            if (budynekZPomieszczeniemPrzynaleznym != null)
                dane.AppendReference("egb:budynekZPomieszczeniemPrzynaleznym", budynekZPomieszczeniemPrzynaleznym);
            return element;
        }
    }

    /// <summary>
    /// Klasoużytek: one land-use class of a parcel with its area (a data type held by the parcel).
    /// </summary>
    public class EGB_Klasouzytek : IXmlExportable, IEntrySource
    {
        /// <summary>
        /// GetEntries requires OFU; OZU and OZK are optional and are exported only when set.
        /// </summary>
        private EGB_OFU? ofu;
        private EGB_OZU? ozu;
        private EGB_OZK? ozk;
        private PrecisionValue powierzchnia;

        public EGB_OFU? OFU { get => ofu; set => ofu = value; }

        public EGB_OZU? OZU { get => ozu; set => ozu = value; }

        public EGB_OZK? OZK { get => ozk; set => ozk = value; }

        public PrecisionValue Powierzchnia { get => powierzchnia; set => powierzchnia = value; }

        public EGB_Klasouzytek(EGB_OFU? ofu, PrecisionValue powierzchnia, EGB_OZU? ozu, EGB_OZK? ozk)
        {
            this.ofu = ofu;
            this.ozu = ozu;
            this.ozk = ozk;
            this.powierzchnia = powierzchnia;
        }

        /// <summary>
        /// There is no base class to read from, so every field comes from this loop; a null element
        /// leaves all four fields null.
        /// </summary>
        public EGB_Klasouzytek(XmlElement element)
        {
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "OFU":
                            ofu = child.ParseEnumValue<EGB_OFU>();
                            break;
                        case "OZU":
                            ozu = child.ParseEnumValue<EGB_OZU>();
                            break;
                        case "OZK":
                            ozk = child.ParseEnumValue<EGB_OZK>();
                            break;
                        case "powierzchnia":
                            powierzchnia = new PrecisionValue(child);
                            break;
                    }
        }

        /// <summary>
        /// The land use (OFU) and the area are required.
        /// </summary>
        public IEnumerable<ValidationError> GetEntries()
        {
            // The source is null because this type is not a register object; the codes are 50 for
            // a missing use and 52 for a missing area.
            if (!ofu.HasValue)
                yield return new ValidationError(50, null, nameof(OFU), "Brak oznaczenia użytku gruntowego.");
            // This check fails both when there is no area object and when the object has no value.
            if (powierzchnia?.Value == null)
                yield return new ValidationError(52, null, nameof(Powierzchnia), "Brak powierzchni klasoużytku.");
        }

        public XmlElement ToXmlElement(XmlDocument document)
        {
            // Builds a fresh element in the egb namespace and appends OFU, then the optional OZU
            // and OZK, then the area, in that order.
            XmlElement element = document.CreateElement("egb", "EGB_Klasouzytek", Resources.NS);
            // OFU and the area are written even when null; only OZU and OZK are skipped when
            // missing.
            element.AppendGmlElement("egb:OFU", ofu);
            if (ozu.HasValue)
                element.AppendGmlElement("egb:OZU", ozu);
            if (ozk.HasValue)
                element.AppendGmlElement("egb:OZK", ozk);
            element.AppendGmlElement("egb:powierzchnia", powierzchnia);
            return element;
        }

        /// <summary>
        /// The designation (OFU, OZU, OZK) and the area: the text a parcel's land-use classes are
        /// compared by.
        /// </summary>
        public override string ToString() => ofu + "" + ozu + ozk + " " + powierzchnia;
    }
}
