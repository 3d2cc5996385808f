/*
 * Represents a GES_Przewod subclass with its own GES_TypSUSP type and a diameter, and a fixed SUSP
 * KodKarto. Data enters through the full constructor or through an XmlElement. When built from
 * XML, the base constructor reads the common fields before this class scans for its own two
 * children. For output, ToXmlElement starts from the tree that the base produces, renames the
 * inner pipe element to this class's tag and appends the extra values. Label combines these two
 * fields with the base's zrodlo and eksploatacja into one string.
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
    public class GES_PrzewodSpecjalny:GES_Przewod
    {
        public override string NazwaKlasy => StringTable.GetCachedText443();

        public override KodKarto? KodKarto => GMLLib2.GML.Geometry.KodKarto.SUSP;

        /// <summary>Złączony opis przewodu</summary>
        public override string Label {
            get {
                // Starts from template 1248, filled with the type. A null type is written as empty
                // text.
                string ret = string.Format(StringTable.GetCachedText1248(), typPrzewodu);
                // Adds at most one source text. Null or unlisted zrodlo values add none. Example:
                // IndustryData with srednica 200 gives the type text, then entry 1238, then
                // template 1245 filled with 200.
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
                ret += string.Format(StringTable.GetCachedText1245(), srednica);
                // The inactive suffix is added only for Inactive; a null eksploatacja or any other
                // value leaves the label as it is.
                if (eksploatacja == GES_Eksploatacja.Inactive) ret += StringTable.GetCachedText1246();
                return ret;
            }
        }
        
        private GES_TypSUSP? typPrzewodu;
        public GES_TypSUSP? TypPrzewodu { get { return this.typPrzewodu; } set { this.typPrzewodu = value; } }

        /// <summary>Średnica przewodu</summary>
        private int? srednica;
        public int? Srednica { get { return this.srednica; } set { this.srednica = value; } }

        public GES_PrzewodSpecjalny(GES_IdentyfikatorIIP ip,
                             DateTime? poczatekIstnienia, DateTime? koniecIstnienia, GES_Zrodlo? zrodlo, GES_Status? status, CurveGeometry geometria,
                             DateTime? Od = null, DateTime? Do = null, DateTime? Indeks = null,
                             string przyczynaZmiany = null, GES_Eksploatacja? eksploatacja = null, 
                             string creationUser = null, string updatingUser = null, string externalCode = null, ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzedna = null, GES_Funkcja? funkcja = null, GES_Przebieg? przebieg = null,
                             GES_TypSUSP? typPrzewodu = null, int? srednica = null)
            : base(ip, poczatekIstnienia, koniecIstnienia, zrodlo, status, geometria, Od, Do, Indeks, przyczynaZmiany, eksploatacja, creationUser, updatingUser, externalCode, rzedna, funkcja, przebieg)
        {
            this.typPrzewodu = typPrzewodu;
            this.srednica = srednica;
        }

        public GES_PrzewodSpecjalny(System.Xml.XmlElement element) : base(element)
        {
            // Runs after base(element). Only direct child elements are scanned, each matched by
            // LocalName, so namespace prefixes play no part. Unmatched children are ignored, and
            // if a tag repeats, the last one wins.
            if (element != null)
                foreach (var item in element.ChildNodes.OfType<XmlElement>())
                    switch (item.LocalName)
                    {
                        // The type is read with ParseEnumValue as GES_TypSUSP and the diameter
                        // with InnerTextAsInt.
                        case var _ when item.LocalName == StringTable.GetCachedText1249(): typPrzewodu = GmlXmlExtensions.ParseEnumValue<GES_TypSUSP>(item); break;
                        case var _ when item.LocalName == StringTable.GetCachedText1132(): srednica = GmlXmlExtensions.InnerTextAsInt(item); break;
                    }
        }

        public override IEnumerable<ValidationError> GetEntries()
        {
            // Each base error is re-sourced to this object; nothing is checked beyond the base
            // checks.
            foreach (var item in base.GetEntries())
                yield return item.WithSource(this);
        }

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            XmlElement ogolne = base.ToXmlElement(doc);
            // GetElementsByTagName searches all descendants, so index 0 is the first match in
            // document order.
            XmlElement przewod = (XmlElement)ogolne.GetElementsByTagName(StringTable.GetCachedText1120())[0];
            // The renamed element replaces the local reference, and later appends use that renamed
            // element.
            przewod = (XmlElement)GmlXmlExtensions.RenameElement(przewod, StringTable.GetCachedText1250(), StringTable.GetCachedText031());
            // Null values produce no element at all, so an unset type or diameter is simply left
            // out of the output.
            if (typPrzewodu != null) GmlXmlExtensions.AppendGmlElement(przewod, StringTable.GetCachedText1251(), typPrzewodu.ToString(), null, null, null, null, null);
            if (srednica != null) GmlXmlExtensions.AppendGmlElement(przewod, StringTable.GetCachedText1136(), srednica, null, null, null, null, null);

            // The caller gets the whole root built by the base.
            return ogolne;
        }

    }
}
