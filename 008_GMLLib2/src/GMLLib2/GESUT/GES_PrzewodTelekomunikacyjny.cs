/*
 * Models a telecommunication-type GES_Przewod that adds a pipe type and a nullable bundle flag
 * instead of a diameter. Both its KodKarto and its Label depend on przebieg, which is held by the
 * base class. XML input goes through base(element) first, and this class then reads its own two
 * children. ToXmlElement renames the inner element that the base built and appends the type when
 * it is set. The bundle flag is appended with no null check.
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
    public class GES_PrzewodTelekomunikacyjny:GES_Przewod
    {
        public override string NazwaKlasy => StringTable.GetCachedText442();

        /// <summary>
        /// Only Underground gives SUTP. Aboveground, any other value and null all give SUTPB.
        /// </summary>
        public override KodKarto? KodKarto => przebieg == GES_Przebieg.Underground ? GMLLib2.GML.Geometry.KodKarto.SUTP : GMLLib2.GML.Geometry.KodKarto.SUTPB;

        /// <summary>Złączony opis przewodu</summary>
        public override string Label {
            get {
                string ret;
                // Aboveground pipes have no label, so callers receive null. Any other przebieg,
                // null included, goes on to build one.
                if (przebieg == GES_Przebieg.Aboveground) return null;
                ret= StringTable.GetCachedText1252();
                // Only FiberOptic adds text after the fixed start; other types and null add
                // nothing. Unlike the other pipe labels, this one has no diameter. Example:
                // Underground, FiberOptic, Photogrammetry, not Inactive gives entry 1252, then
                // 1253, then 1240.
                if (typPrzewodu == GES_TypSUTP.FiberOptic ) ret += StringTable.GetCachedText1253();
                // A null or unlisted zrodlo appends nothing.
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
                if (eksploatacja == GES_Eksploatacja.Inactive) ret += StringTable.GetCachedText1246();
                return ret;
            }
        }

        private GES_TypSUTP? typPrzewodu;
        public GES_TypSUTP? TypPrzewodu { get { return this.typPrzewodu; } set { this.typPrzewodu = value; } }

        /// <summary>Wiązka przewodów</summary>
        private bool? wiazka;
        public bool? Wiazka { get { return this.wiazka; } set { this.wiazka = value; } }

        /// <summary>
        /// wiazka is a required positional parameter placed before the optional ones, so every
        /// caller must pass it, even as null. The base receives all the other shared fields.
        /// </summary>
        public GES_PrzewodTelekomunikacyjny(GES_IdentyfikatorIIP ip,
                             DateTime? poczatekIstnienia, DateTime? koniecIstnienia, GES_Zrodlo? zrodlo, GES_Status? status, CurveGeometry geometria,
                             bool? wiazka, DateTime? Od = null, DateTime? Do = null, DateTime? Indeks = null,
                             string przyczynaZmiany = null, GES_Eksploatacja? eksploatacja = null,
                             string creationUser = null, string updatingUser = null, string externalCode = null, ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzedna = null, GES_Funkcja? funkcja = null, GES_Przebieg? przebieg = null,
                             GES_TypSUTP? typPrzewodu = null)
            : base(ip, poczatekIstnienia, koniecIstnienia, zrodlo, status, geometria, Od, Do, Indeks, przyczynaZmiany, eksploatacja, creationUser, updatingUser, externalCode, rzedna, funkcja, przebieg)
        {
            this.typPrzewodu = typPrzewodu;
            this.wiazka = wiazka;
        }


        public GES_PrzewodTelekomunikacyjny(System.Xml.XmlElement element) : base(element)
        {
            // After the base has read the element, only direct child elements are examined, by
            // local name. Children with other names are skipped, and a repeated child overwrites
            // the earlier value.
            if (element != null)
                foreach (var item in element.ChildNodes.OfType<XmlElement>())
                    switch (item.LocalName)
                    {
                        case var _ when item.LocalName == StringTable.GetCachedText1249(): typPrzewodu = GmlXmlExtensions.ParseEnumValue<GES_TypSUTP>(item); break;
                        // The flag is read with InnerTextAsBool.
                        case var _ when item.LocalName == StringTable.GetCachedText1254(): wiazka = GmlXmlExtensions.InnerTextAsBool(item); break;
                    }
        }

        public override IEnumerable<ValidationError> GetEntries()
        {
            // Passes on the base errors lazily, each tagged with this object as its source.
            foreach (var item in base.GetEntries())
                yield return item.WithSource(this);
        }

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement ogolne = base.ToXmlElement(doc);
            // Takes the first descendant with this tag name, in document order, from the tree the
            // base built.
            XmlElement przewod = (XmlElement)ogolne.GetElementsByTagName(StringTable.GetCachedText1120())[0];
            // The appends below use the element that RenameElement returns.
            przewod = (XmlElement)GmlXmlExtensions.RenameElement(przewod, StringTable.GetCachedText1255(), StringTable.GetCachedText031());
            // The type is appended only when set.
            if (typPrzewodu != null) GmlXmlExtensions.AppendGmlElement(przewod, StringTable.GetCachedText1251(), typPrzewodu.ToString(), null, null, null, null, null);
            // wiazka is appended unconditionally, so the call is made even when the flag is null.
            GmlXmlExtensions.AppendGmlElement(przewod, StringTable.GetCachedText1256(), wiazka, null, null, null, null, null);
            // The outer root is returned, with the renamed element still inside it.
            return ogolne;
        }

    }
}
