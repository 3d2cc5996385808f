/*
 * Models a heating-type pipe as a GES_Przewod subclass that adds a pipe type and a diameter.
 * Instances come from the full constructor or from a GML XmlElement. In the XML case the base
 * constructor reads the shared fields first, and this class then picks up its own two children.
 * ToXmlElement works the other way round: the base builds the element tree, this class renames the
 * inner pipe element and appends its two values. Label and GetEntries use fields and results
 * already kept by the base class.
 */
using App.Geometry;
using App.Localization;
using GMLLib2.GML.Geometry;
using GMLLib2.GML;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Xml;
using Temporal;

namespace GMLLib2.GESUT
{
    public class GES_PrzewodCieplowniczy:GES_Przewod
    {
        public override string NazwaKlasy => StringTable.GetCachedText441();

        /// <summary>
        /// The KodKarto value is fixed and does not depend on przebieg or any other field.
        /// </summary>
        public override KodKarto? KodKarto => GMLLib2.GML.Geometry.KodKarto.SUCP;

        /// <summary>Złączony opis przewodu</summary>
        public override string Label {
            get {
                // The type is formatted into a StringTable template. When typPrzewodu is null,
                // string.Format writes it as an empty string, so the label is still built.
                string ret = string.Format(StringTable.GetCachedText1257(), typPrzewodu);
                // Each listed GES_Zrodlo value appends its own text; a null zrodlo, or a value not
                // listed, appends nothing. Example: Vectorization on an Inactive pipe gives the
                // type text, then entry 1239, then the diameter text, then entry 1246.
                switch (zrodlo) {
                    case GES_Zrodlo.ApparatusMeasurement: ret += StringTable.GetCachedText1237(); break;
                    case GES_Zrodlo.IndustryData: ret += StringTable.GetCachedText1238(); break;
                    case GES_Zrodlo.Vectorization: ret += StringTable.GetCachedText1239(); break;
                    case GES_Zrodlo.Photogrammetry: ret += StringTable.GetCachedText1240(); break;
                    case GES_Zrodlo.NarrativeDocument: ret += StringTable.GetCachedText1241(); break;
                    case GES_Zrodlo.DirectMeasurementToTerrainDetail: ret += StringTable.GetCachedText1242(); break;
                    case GES_Zrodlo.Other: ret += StringTable.GetCachedText1243(); break;
                    case GES_Zrodlo.Undetermined: ret += StringTable.GetCachedText1244(); break;
                }
                // The diameter text is always appended. When srednica is null, only the template's
                // fixed text remains.
                ret += string.Format(StringTable.GetCachedText1245(), srednica);
                if (eksploatacja == GES_Eksploatacja.Inactive) ret += StringTable.GetCachedText1246();
                return ret;
            }
        }

        private GES_TypSUCP? typPrzewodu;
        public GES_TypSUCP? TypPrzewodu { get { return this.typPrzewodu; } set { this.typPrzewodu = value; } }

        /// <summary>Średnica przewodu</summary>
        private int? srednica;
        public int? Srednica { get { return this.srednica; } set { this.srednica = value; } }

        public GES_PrzewodCieplowniczy(GES_IdentyfikatorIIP ip,
                             DateTime? poczatekIstnienia, DateTime? koniecIstnienia, GES_Zrodlo? zrodlo, GES_Status? status, CurveGeometry geometria,
                             DateTime? Od = null, DateTime? Do = null, DateTime? Indeks = null,
                             string przyczynaZmiany = null, GES_Eksploatacja? eksploatacja = null, 
                             string creationUser = null, string updatingUser = null, string externalCode = null, ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzedna = null, GES_Funkcja? funkcja = null, GES_Przebieg? przebieg = null,
                             GES_TypSUCP? typPrzewodu = null, int? srednica = null)
            : base(ip, poczatekIstnienia, koniecIstnienia, zrodlo, status, geometria, Od, Do, Indeks, przyczynaZmiany, eksploatacja, creationUser, updatingUser, externalCode, rzedna, funkcja, przebieg)
        {
            this.typPrzewodu = typPrzewodu;
            this.srednica = srednica;
        }

        public GES_PrzewodCieplowniczy(System.Xml.XmlElement element) : base(element)
        {
            // This runs after the base constructor has consumed the element. Only direct child
            // elements are scanned, matched by local name, so any namespace prefix is ignored.
            // Unknown children are skipped, and a repeated child overwrites the earlier value.
            if (element != null)
                foreach (var item in element.ChildNodes.OfType<XmlElement>())
                    switch (item.LocalName)
                    {
                        case var _ when item.LocalName == StringTable.GetCachedText1249(): typPrzewodu = GmlXmlExtensions.ParseEnumValue<GES_TypSUCP>(item); break;
                        case var _ when item.LocalName == StringTable.GetCachedText1132(): srednica = GmlXmlExtensions.InnerTextAsInt(item); break;
                    }
        }

        public override IEnumerable<ValidationError> GetEntries()
        {
            // Lazily passes on every base validation error, tagged through WithSource with this
            // object as its source.
            foreach (var item in base.GetEntries())
                yield return item.WithSource(this);
        }

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement ogolne = base.ToXmlElement(doc);
            // Takes the first element with this tag name anywhere below the root that the base
            // built, in document order.
            XmlElement przewod = (XmlElement)ogolne.GetElementsByTagName(StringTable.GetCachedText1120())[0];
            // From here on the element returned by RenameElement is used, so the appended children
            // go onto the renamed element.
            przewod = (XmlElement)GmlXmlExtensions.RenameElement(przewod, StringTable.GetCachedText1258(), StringTable.GetCachedText031());
            // Each optional value is written only when set, type first and then diameter.
            if (typPrzewodu != null) GmlXmlExtensions.AppendGmlElement(przewod, StringTable.GetCachedText1251(), typPrzewodu.ToString(), null, null, null, null, null);
            if (srednica != null) GmlXmlExtensions.AppendGmlElement(przewod, StringTable.GetCachedText1136(), srednica, null, null, null, null, null);

            // The method returns the outer root, not the renamed inner element.
            return ogolne;
        }

    }
}
