/*
 * Represents survey documentation that register objects can cite, read from GML and written back
 * to it. The XmlElement constructor first lets the base class read its own children, then picks
 * this class's fields out of the same element by local name. GetEntries yields the base class's
 * errors, re-tagged with this object as their source, and then its own two checks. ToXmlElement
 * takes the element the base built, renames its data child to this class's tag and appends the
 * fields in a fixed order.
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
    /// Operat techniczny: the survey documentation accepted into the geodetic resource, to which
    /// register objects point as their data source.
    /// </summary>
    public class EGB_OperatTechniczny : EGB_ObiektArchiwizowany, IEntrySource
    {
        private DateTime? dataPrzyjeciaDoPZGIK;
        private string identyfikatorOperatuWgPZGIK;
        private DateTime? dataSporzadzenia;
        private string nazwaTworcy;
        private string opisOperatu;
        /// <summary>
        /// Holds the first element child of the zasobSieciowy wrapper as it is, without parsing it
        /// further; ToXmlElement appends it back under a new egb:zasobSieciowy element.
        /// </summary>
        private XmlElement zasobSieciowy;
        private DateTime? aktualnoscOperatu;

        public override string NazwaKlasy => "EGB_OperatTechniczny";

        /// <summary>
        /// Data przyjęcia operatu do państwowego zasobu geodezyjnego i kartograficznego.
        /// </summary>
        public DateTime? DataPrzyjeciaDoPZGIK { get => dataPrzyjeciaDoPZGIK; set => dataPrzyjeciaDoPZGIK = value; }

        /// <summary>
        /// Identyfikator (numer) operatu nadany w zasobie.
        /// </summary>
        public string IdentyfikatorOperatuWgPZGIK { get => identyfikatorOperatuWgPZGIK; set => identyfikatorOperatuWgPZGIK = value; }

        public DateTime? DataSporzadzenia { get => dataSporzadzenia; set => dataSporzadzenia = value; }

        public string NazwaTworcy { get => nazwaTworcy; set => nazwaTworcy = value; }

        public string OpisOperatu { get => opisOperatu; set => opisOperatu = value; }

        /// <summary>
        /// Adres operatu w zasobie sieciowym.
        /// </summary>
        public XmlElement ZasobSieciowy { get => zasobSieciowy; set => zasobSieciowy = value; }

        /// <summary>
        /// Data, na którą dane operatu są aktualne.
        /// </summary>
        public DateTime? AktualnoscOperatu { get => aktualnoscOperatu; set => aktualnoscOperatu = value; }

        /// <summary>
        /// AktualnoscOperatu is not a parameter here, so it stays null until set through its
        /// property. The identifier and acceptance date are stored as given and are only checked
        /// later, by GetEntries.
        /// </summary>
        public EGB_OperatTechniczny(EGB_IdentyfikatorIIP identyfikatorIIP, DateTime? startObiekt, DateTime? dataPrzyjeciaDoPZGIK, DateTime? dataSporzadzenia, string identyfikatorOperatuWgPZGIK,
            XmlElement zasobSieciowy = null, DateTime? koniecObiekt = null, string nazwaTworcy = null, string opisOperatu = null)
            : base(identyfikatorIIP, startObiekt, koniecObiekt)
        {
            this.zasobSieciowy = zasobSieciowy;
            this.dataPrzyjeciaDoPZGIK = dataPrzyjeciaDoPZGIK;
            this.identyfikatorOperatuWgPZGIK = identyfikatorOperatuWgPZGIK;
            this.dataSporzadzenia = dataSporzadzenia;
            this.nazwaTworcy = nazwaTworcy;
            this.opisOperatu = opisOperatu;
        }

        public EGB_OperatTechniczny(XmlElement element) : base(element)
        {
            // The base constructor has already run on this element, so only this class's children
            // are matched here and other names are skipped. If a child appears twice, the later
            // value overwrites the earlier one.
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "dataPrzyjeciaDoPZGIK":
                            dataPrzyjeciaDoPZGIK = child.InnerTextAsDateTime();
                            break;
                        case "identyfikatorOperatuWgPZGIK":
                            // An empty element gives an empty string rather than null, so
                            // GetEntries still reports the identifier as missing.
                            identyfikatorOperatuWgPZGIK = child.InnerTextOrEmpty();
                            break;
                        case "dataSporzadzenia":
                            dataSporzadzenia = child.InnerTextAsDateTime();
                            break;
                        case "nazwaTworcy":
                            // An empty element becomes an empty string, which is not null, so
                            // ToXmlElement writes the element back out empty.
                            nazwaTworcy = child.InnerTextOrEmpty();
                            break;
                        case "opisOperatu":
                            opisOperatu = child.InnerTextOrEmpty();
                            break;
                        case "zasobSieciowy":
                            // Only the first element child is kept and any text or further
                            // elements in the wrapper are dropped; an empty wrapper leaves the
                            // field null, so nothing is exported for it.
                            zasobSieciowy = child.ChildNodes.OfType<XmlElement>().FirstOrDefault();
                            break;
                        case "aktualnoscOperatu":
                            aktualnoscOperatu = child.InnerTextAsDateTime();
                            break;
                    }
        }

        /// <summary>
        /// The identifier of the operat and its acceptance date are required.
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base errors come first and are re-sourced to this object so the caller sees the
            // concrete object; the iterator is lazy and runs its checks only when enumerated.
            foreach (ValidationError error in base.GetEntries())
                yield return error.WithSource(this);
            if (string.IsNullOrEmpty(identyfikatorOperatuWgPZGIK))
                yield return new ValidationError(150, this, nameof(IdentyfikatorOperatuWgPZGIK), "Brak identyfikatora operatu.");
            if (!dataPrzyjeciaDoPZGIK.HasValue)
                yield return new ValidationError(151, this, nameof(DataPrzyjeciaDoPZGIK), "Brak daty przyjęcia operatu do zasobu.");
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement element = base.ToXmlElement(document);
            // Relies on the base output containing an egb:daneEwidencyjne element and takes the
            // first one in document order.
            XmlElement dane = (XmlElement)element.GetElementsByTagName("egb:daneEwidencyjne")[0];
            // The renamed node is a different object from the old one, so the returned element
            // must replace dane for the appends below to land in the output.
            dane = (XmlElement)dane.RenameElement("egb:EGB_OperatTechniczny", Resources.NS);
            // The acceptance date and the identifier are written even when unset, which keeps them
            // first in the sequence; the optional fields below are written only when present.
            dane.AppendGmlElement("egb:dataPrzyjeciaDoPZGIK", dataPrzyjeciaDoPZGIK.ToXmlDateString());
            dane.AppendGmlElement("egb:identyfikatorOperatuWgPZGIK", identyfikatorOperatuWgPZGIK);
            if (dataSporzadzenia.HasValue)
                dane.AppendGmlElement("egb:dataSporzadzenia", dataSporzadzenia.ToXmlDateString());
            if (nazwaTworcy != null)
                dane.AppendGmlElement("egb:nazwaTworcy", nazwaTworcy);
            if (opisOperatu != null)
                dane.AppendGmlElement("egb:opisOperatu", opisOperatu);
            if (zasobSieciowy != null)
                dane.AppendGmlElement("egb:zasobSieciowy", zasobSieciowy);
            if (aktualnoscOperatu.HasValue)
                dane.AppendGmlElement("egb:aktualnoscOperatu", aktualnoscOperatu.ToXmlDateString());
            return element;
        }
    }
}
