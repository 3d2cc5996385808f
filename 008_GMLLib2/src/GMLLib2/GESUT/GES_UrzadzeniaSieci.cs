/*
 * Network devices of four network types plus an unidentified one. Each adds to the shared
 * wire-related device base a kind from its own enum, and that kind selects a map code. The
 * KodKarto getters switch on the nullable kind and return null for a null kind or one not listed,
 * while the unidentified device returns SUNU for every instance. Each XML constructor lets the
 * base read the common fields, then reads only the child whose local name is
 * Wspolne.aplikacjaRodzajUrzadzenia. ToXmlElement builds the base element, finds the element named
 * by the table text kY, renames it to the class name and writes the kind under "ges:" plus that
 * same local name, so reading it back finds it again.
 */
using System;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using Temporal;

namespace GMLLib2.GESUT
{
    /// <summary>
    /// Electric-network device. Each kind has its own map code.
    /// </summary>
    public class GES_UrzadzeniaSiecElektroenergetyczna : GES_UrzadzenieZwiazaneZPrzewodami
    {
        /// <summary>
        /// Null until set. Both constructors allow this: the value constructor accepts null, and
        /// the XML constructor leaves it null when no kind child is present.
        /// </summary>
        private GES_RodzajUrzadzElektr? rodzajUrzadzenia;

        public override string NazwaKlasy => "GES_UrzadzeniaSiecElektroenergetyczna";

        public override KodKarto? KodKarto
        {
            get
            {
                // Seven kinds are mapped, for example PowerCabinet gives SUES. A null kind falls
                // to the default branch and yields no map code.
                switch (rodzajUrzadzenia)
                {
                    case GES_RodzajUrzadzElektr.TechnicalDevice: return GML.Geometry.KodKarto.SUEU;
                    case GES_RodzajUrzadzElektr.PowerCabinet: return GML.Geometry.KodKarto.SUES;
                    case GES_RodzajUrzadzElektr.TransformerStation: return GML.Geometry.KodKarto.SUET;
                    case GES_RodzajUrzadzElektr.Lamp: return GML.Geometry.KodKarto.SUEO;
                    case GES_RodzajUrzadzElektr.LightingMast: return GML.Geometry.KodKarto.SUEM;
                    case GES_RodzajUrzadzElektr.WindTurbine: return GML.Geometry.KodKarto.SUEA;
                    case GES_RodzajUrzadzElektr.EVChargingStation: return GML.Geometry.KodKarto.SUEL;
                    default: return null;
                }
            }
        }

        public GES_RodzajUrzadzElektr? RodzajUrzadzenia { get => rodzajUrzadzenia; set => rodzajUrzadzenia = value; }

        /// <summary>
        /// Every parameter except the kind goes unchanged to the base, which also receives the
        /// geometry. Only the kind is stored at this level.
        /// </summary>
        public GES_UrzadzeniaSiecElektroenergetyczna(GES_IdentyfikatorIIP id, DateTime? startObiekt, DateTime? startWersjaObiekt, GES_Zrodlo? zrodlo, GES_Status? status, Geometry2 geometria, GES_RodzajUrzadzElektr? rodzajUrzadzenia,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, DateTime? dataPrzyjeciaDoZasobu = null, string numerOperatu = null, GES_Eksploatacja? eksploatacja = null,
            string wladajacy = null, string idBranzowy = null, string informacjaDodatkowa = null, ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzednaObiektu = null, GES_KsztaltUrzadz? ksztaltUrzadzenia = null)
            : base(id, startObiekt, startWersjaObiekt, zrodlo, status, geometria, koniecWersjaObiekt, koniecObiekt, dataPrzyjeciaDoZasobu, numerOperatu, eksploatacja, wladajacy, idBranzowy, informacjaDodatkowa, rzednaObiektu, ksztaltUrzadzenia)
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
        }

        public GES_UrzadzeniaSiecElektroenergetyczna(XmlElement element) : base(element)
        {
            // Repeated kind children overwrite one another, so the last one wins. A null element
            // leaves the kind null.
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    if (child.LocalName == Wspolne.aplikacjaRodzajUrzadzenia)
                        rodzajUrzadzenia = child.ParseEnumValue<GES_RodzajUrzadzElektr>();
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement item = base.ToXmlElement(document);
            // The base result must contain an element with the tag from the table, since the first
            // match is taken.
            XmlElement obiekt = (XmlElement)item.GetElementsByTagName(StringTable.kY())[0];
            obiekt = (XmlElement)obiekt.RenameElement("ges:GES_UrzadzeniaSiecElektroenergetyczna", Wspolne.nsSIUUrzadzenia);
            // The kind element is appended even when the kind is unset, with a null value passed.
            obiekt.AppendGmlElement("ges:" + Wspolne.aplikacjaRodzajUrzadzenia, rodzajUrzadzenia?.ToString());
            return item;
        }
    }

    /// <summary>
    /// Sewer-network device. Each kind has its own map code.
    /// </summary>
    public class GES_UrzadzeniaSiecKanalizacyjna : GES_UrzadzenieZwiazaneZPrzewodami
    {
        /// <summary>
        /// Null until set, either by the value constructor or by a kind child in the XML.
        /// </summary>
        private GES_RodzajUrzadzKanal? rodzajUrzadzenia;

        public override string NazwaKlasy => "GES_UrzadzeniaSiecKanalizacyjna";

        public override KodKarto? KodKarto
        {
            get
            {
                // Nine kinds are mapped, for example SewerShaft gives SUKS and PumpingStation
                // gives SUKN. A null or unlisted kind gives null.
                switch (rodzajUrzadzenia)
                {
                    case GES_RodzajUrzadzKanal.TechnicalDevice: return GML.Geometry.KodKarto.SUKU;
                    case GES_RodzajUrzadzKanal.ValveGate: return GML.Geometry.KodKarto.SUKW;
                    case GES_RodzajUrzadzKanal.SewerShaft: return GML.Geometry.KodKarto.SUKS;
                    case GES_RodzajUrzadzKanal.SewerGrate: return GML.Geometry.KodKarto.SUKK;
                    case GES_RodzajUrzadzKanal.LinearDrain: return GML.Geometry.KodKarto.SUKL;
                    case GES_RodzajUrzadzKanal.SepticTank: return GML.Geometry.KodKarto.SUKM;
                    case GES_RodzajUrzadzKanal.OnSiteTreatmentPlant: return GML.Geometry.KodKarto.SUKD;
                    case GES_RodzajUrzadzKanal.ChannelOutlet: return GML.Geometry.KodKarto.SUKE;
                    case GES_RodzajUrzadzKanal.PumpingStation: return GML.Geometry.KodKarto.SUKN;
                    default: return null;
                }
            }
        }

        public GES_RodzajUrzadzKanal? RodzajUrzadzenia { get => rodzajUrzadzenia; set => rodzajUrzadzenia = value; }

        public GES_UrzadzeniaSiecKanalizacyjna(GES_IdentyfikatorIIP id, DateTime? startObiekt, DateTime? startWersjaObiekt, GES_Zrodlo? zrodlo, GES_Status? status, Geometry2 geometria, GES_RodzajUrzadzKanal? rodzajUrzadzenia,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, DateTime? dataPrzyjeciaDoZasobu = null, string numerOperatu = null, GES_Eksploatacja? eksploatacja = null,
            string wladajacy = null, string idBranzowy = null, string informacjaDodatkowa = null, ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzednaObiektu = null, GES_KsztaltUrzadz? ksztaltUrzadzenia = null)
            : base(id, startObiekt, startWersjaObiekt, zrodlo, status, geometria, koniecWersjaObiekt, koniecObiekt, dataPrzyjeciaDoZasobu, numerOperatu, eksploatacja, wladajacy, idBranzowy, informacjaDodatkowa, rzednaObiektu, ksztaltUrzadzenia)
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
        }

        public GES_UrzadzeniaSiecKanalizacyjna(XmlElement element) : base(element)
        {
            // Only the kind child is read here. A repeated one overwrites the earlier value.
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    if (child.LocalName == Wspolne.aplikacjaRodzajUrzadzenia)
                        rodzajUrzadzenia = child.ParseEnumValue<GES_RodzajUrzadzKanal>();
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement item = base.ToXmlElement(document);
            XmlElement obiekt = (XmlElement)item.GetElementsByTagName(StringTable.kY())[0];
            obiekt = (XmlElement)obiekt.RenameElement("ges:GES_UrzadzeniaSiecKanalizacyjna", Wspolne.nsSIUUrzadzenia);
            // The kind element is written even when unset, under the same local name the XML
            // constructor reads.
            obiekt.AppendGmlElement("ges:" + Wspolne.aplikacjaRodzajUrzadzenia, rodzajUrzadzenia?.ToString());
            return item;
        }
    }

    /// <summary>
    /// Telecommunication-network device. Each kind has its own map code.
    /// </summary>
    public class GES_UrzadzeniaSiecTelekomunikacyjna : GES_UrzadzenieZwiazaneZPrzewodami
    {
        /// <summary>
        /// Null until set, either by the value constructor or by a kind child in the XML.
        /// </summary>
        private GES_RodzajUrzadzTelekom? rodzajUrzadzenia;

        public override string NazwaKlasy => "GES_UrzadzeniaSiecTelekomunikacyjna";

        public override KodKarto? KodKarto
        {
            get
            {
                // Four kinds are mapped, for example TelecomPole gives SUTK. Any other value, or
                // null, gives no map code.
                switch (rodzajUrzadzenia)
                {
                    case GES_RodzajUrzadzTelekom.TechnicalDevice: return GML.Geometry.KodKarto.SUTU;
                    case GES_RodzajUrzadzTelekom.TelecomCabinet: return GML.Geometry.KodKarto.SUTS;
                    case GES_RodzajUrzadzTelekom.TelecomTower: return GML.Geometry.KodKarto.SUTW;
                    case GES_RodzajUrzadzTelekom.TelecomPole: return GML.Geometry.KodKarto.SUTK;
                    default: return null;
                }
            }
        }

        public GES_RodzajUrzadzTelekom? RodzajUrzadzenia { get => rodzajUrzadzenia; set => rodzajUrzadzenia = value; }

        public GES_UrzadzeniaSiecTelekomunikacyjna(GES_IdentyfikatorIIP id, DateTime? startObiekt, DateTime? startWersjaObiekt, GES_Zrodlo? zrodlo, GES_Status? status, Geometry2 geometria, GES_RodzajUrzadzTelekom? rodzajUrzadzenia,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, DateTime? dataPrzyjeciaDoZasobu = null, string numerOperatu = null, GES_Eksploatacja? eksploatacja = null,
            string wladajacy = null, string idBranzowy = null, string informacjaDodatkowa = null, ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzednaObiektu = null, GES_KsztaltUrzadz? ksztaltUrzadzenia = null)
            : base(id, startObiekt, startWersjaObiekt, zrodlo, status, geometria, koniecWersjaObiekt, koniecObiekt, dataPrzyjeciaDoZasobu, numerOperatu, eksploatacja, wladajacy, idBranzowy, informacjaDodatkowa, rzednaObiektu, ksztaltUrzadzenia)
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
        }

        public GES_UrzadzeniaSiecTelekomunikacyjna(XmlElement element) : base(element)
        {
            // Only the kind child is read here. A repeated one overwrites the earlier value.
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    if (child.LocalName == Wspolne.aplikacjaRodzajUrzadzenia)
                        rodzajUrzadzenia = child.ParseEnumValue<GES_RodzajUrzadzTelekom>();
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement item = base.ToXmlElement(document);
            XmlElement obiekt = (XmlElement)item.GetElementsByTagName(StringTable.kY())[0];
            obiekt = (XmlElement)obiekt.RenameElement("ges:GES_UrzadzeniaSiecTelekomunikacyjna", Wspolne.nsSIUUrzadzenia);
            // The kind element is written even when unset, under the same local name the XML
            // constructor reads.
            obiekt.AppendGmlElement("ges:" + Wspolne.aplikacjaRodzajUrzadzenia, rodzajUrzadzenia?.ToString());
            return item;
        }
    }

    /// <summary>
    /// Device of a special network. Each kind has its own map code.
    /// </summary>
    public class GES_UrzadzeniaTechniczneSieciSpecjalnej : GES_UrzadzenieZwiazaneZPrzewodami
    {
        /// <summary>
        /// Null until set, either by the value constructor or by a kind child in the XML.
        /// </summary>
        private GES_RodzajUrzadzSpecj? rodzajUrzadzenia;

        public override string NazwaKlasy => "GES_UrzadzeniaTechniczneSieciSpecjalnej";

        public override KodKarto? KodKarto
        {
            get
            {
                // Only TechnicalDevice is mapped, to SUSU. Any other value, or null, gives null.
                switch (rodzajUrzadzenia)
                {
                    case GES_RodzajUrzadzSpecj.TechnicalDevice: return GML.Geometry.KodKarto.SUSU;
                    default: return null;
                }
            }
        }

        public GES_RodzajUrzadzSpecj? RodzajUrzadzenia { get => rodzajUrzadzenia; set => rodzajUrzadzenia = value; }

        public GES_UrzadzeniaTechniczneSieciSpecjalnej(GES_IdentyfikatorIIP id, DateTime? startObiekt, DateTime? startWersjaObiekt, GES_Zrodlo? zrodlo, GES_Status? status, Geometry2 geometria, GES_RodzajUrzadzSpecj? rodzajUrzadzenia,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, DateTime? dataPrzyjeciaDoZasobu = null, string numerOperatu = null, GES_Eksploatacja? eksploatacja = null,
            string wladajacy = null, string idBranzowy = null, string informacjaDodatkowa = null, ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzednaObiektu = null, GES_KsztaltUrzadz? ksztaltUrzadzenia = null)
            : base(id, startObiekt, startWersjaObiekt, zrodlo, status, geometria, koniecWersjaObiekt, koniecObiekt, dataPrzyjeciaDoZasobu, numerOperatu, eksploatacja, wladajacy, idBranzowy, informacjaDodatkowa, rzednaObiektu, ksztaltUrzadzenia)
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
        }

        public GES_UrzadzeniaTechniczneSieciSpecjalnej(XmlElement element) : base(element)
        {
            // Only the kind child is read here. A repeated one overwrites the earlier value.
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    if (child.LocalName == Wspolne.aplikacjaRodzajUrzadzenia)
                        rodzajUrzadzenia = child.ParseEnumValue<GES_RodzajUrzadzSpecj>();
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement item = base.ToXmlElement(document);
            XmlElement obiekt = (XmlElement)item.GetElementsByTagName(StringTable.kY())[0];
            obiekt = (XmlElement)obiekt.RenameElement("ges:GES_UrzadzeniaTechniczneSieciSpecjalnej", Wspolne.nsSIUUrzadzenia);
            // The kind element is written even when unset, under the same local name the XML
            // constructor reads.
            obiekt.AppendGmlElement("ges:" + Wspolne.aplikacjaRodzajUrzadzenia, rodzajUrzadzenia?.ToString());
            return item;
        }
    }

    /// <summary>
    /// Device of a network whose kind is not identified. It has no kind of its own.
    /// </summary>
    public class GES_UrzadzenieNiezidentyfikowane : GES_UrzadzenieZwiazaneZPrzewodami
    {
        public override string NazwaKlasy => "GES_UrzadzenieNiezidentyfikowane";

        /// <summary>
        /// A fixed map code that depends on no field of the object.
        /// </summary>
        public override KodKarto? KodKarto => GML.Geometry.KodKarto.SUNU;

        /// <summary>
        /// Takes no kind parameter. Everything else goes unchanged to the base.
        /// </summary>
        public GES_UrzadzenieNiezidentyfikowane(GES_IdentyfikatorIIP id, DateTime? startObiekt, DateTime? startWersjaObiekt, GES_Zrodlo? zrodlo, GES_Status? status, Geometry2 geometria,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, DateTime? dataPrzyjeciaDoZasobu = null, string numerOperatu = null, GES_Eksploatacja? eksploatacja = null,
            string wladajacy = null, string idBranzowy = null, string informacjaDodatkowa = null, ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzednaObiektu = null, GES_KsztaltUrzadz? ksztaltUrzadzenia = null)
            : base(id, startObiekt, startWersjaObiekt, zrodlo, status, geometria, koniecWersjaObiekt, koniecObiekt, dataPrzyjeciaDoZasobu, numerOperatu, eksploatacja, wladajacy, idBranzowy, informacjaDodatkowa, rzednaObiektu, ksztaltUrzadzenia)
        { }

        /// <summary>
        /// Adds nothing to parsing, so everything read comes from the base levels.
        /// </summary>
        public GES_UrzadzenieNiezidentyfikowane(XmlElement element) : base(element)
        { }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement item = base.ToXmlElement(document);
            XmlElement obiekt = (XmlElement)item.GetElementsByTagName(StringTable.kY())[0];
            // Only renames the element. No kind element is appended, since this class has no kind.
            obiekt.RenameElement("ges:GES_UrzadzenieNiezidentyfikowane", Wspolne.nsSIUUrzadzenia);
            return item;
        }
    }
}
