/*
 * Gives every utility line class one shared reader, checker and writer; the base GESUT object
 * class reads the general elements from the same element. A subclass passes the names of elements
 * it handles. The constructor reads the size, count and bundle members only when their name is in
 * that list, and reports any element that is neither shared, general nor listed. CheckConstraints
 * requires geometry, and function and course unless nil. ToXml renames the base element to the
 * runtime class name and appends members in a fixed order.
 */
using GMLLib.GESUT.Interface;
using GMLLib.GML.Geometry;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{
    /// <summary>
    /// Base of the utility lines (przewody). It reads and writes the line geometry, function,
    /// course and line kind, and the size members the subclasses expose through the
    /// IPrzewodZeSrednica, IPrzewodWymiarowany and IPrzewodKablowy interfaces; an element of a
    /// kind a subclass does not name is reported as unknown.
    /// </summary>
    public abstract class GES_Przewod : GES_ObiektGESUT, IPrzewod, IGeom
    {
        protected GM_Curve geometria;
        protected GES_Funkcja? funkcja;
        protected NilReason? funkcja_nilReason;
        protected GES_Przebieg? przebieg;
        protected NilReason? przebieg_nilReason;
        protected GES_RodzPrzewodu? rodzajPrzewodu;
        protected NilReason? rodzajPrzewodu_nilReason;
        /// <summary>
        /// Size and count members exist on every line but are read only when the subclass lists
        /// their names; otherwise they stay null and ToXml leaves them out.
        /// </summary>
        protected int? srednica;
        protected NilReason? srednica_nilReason;
        protected int? wymiarPionowy;
        protected NilReason? wymiarPionowy_nilReason;
        protected int? wymiarPoziomy;
        protected NilReason? wymiarPoziomy_nilReason;
        protected int? liczbaPrzewodow;
        protected NilReason? liczbaPrzewodow_nilReason;
        protected bool? wiazka;

        /// <summary>
        /// Elements read by GES_ObiektGESUT and its bases.
        /// </summary>
        protected static readonly string[] elementyObiektu = { "identifier", "idIIP", "startObiekt", "cyklZyciaObiektu", "koniecObiekt", "zrodlo", "istnienie", "eksploatacja", "idMaterialu", "dataPomiaru", "przedstawiciel", "wladajacy", "idBranzowy", "idUzgodnienia", "dokument", "informacja", "korytarzPrzesylowy", "rodzajPunkt" };

        /// <summary>
        /// A new collection on each access, with one curve when geometria is set and none
        /// otherwise.
        /// </summary>
        public GeometryCollection Geom => geometria != null ? new GeometryCollection { geometria } : new GeometryCollection();
        /// <summary>
        /// Gives the diameter as text, for example 110 gives "110", and an empty string when no
        /// diameter is set.
        /// </summary>
        public new string Label => srednica.HasValue ? srednica.ToString() : "";

        public GM_Curve Geometria { get => geometria; set => geometria = value; }
        public GES_Funkcja? Funkcja { get => funkcja; set => funkcja = value; }
        public NilReason? Funkcja_nilReason { get => funkcja_nilReason; set => funkcja_nilReason = value; }
        public GES_Przebieg? Przebieg { get => przebieg; set => przebieg = value; }
        public NilReason? Przebieg_nilReason { get => przebieg_nilReason; set => przebieg_nilReason = value; }
        public GES_RodzPrzewodu? RodzajPrzewodu { get => rodzajPrzewodu; set => rodzajPrzewodu = value; }
        public NilReason? RodzajPrzewodu_nilReason { get => rodzajPrzewodu_nilReason; set => rodzajPrzewodu_nilReason = value; }

        /// <summary>
        /// Reads the shared line elements; elementyKlasy names the elements the subclass reads
        /// itself.
        /// </summary>
        protected GES_Przewod(XmlElement xmlElement, params string[] elementyKlasy) : base(xmlElement)
        {
            // Shared slot for the geometry and wiazka reads; the enum and size reads keep their
            // nil reasons in their own fields.
            NilReason? nilReason = null;
            foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    case "geometria":
                        foreach (XmlElement geomXml in item.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Curve.Create(geomXml, ref nilReason, ref bledy, true, true, false);
                        break;
                    // Function, course and line kind are matched by name, and each stores its nil
                    // reason in its own field.
                    case "funkcja": funkcja = item.GetEnumByNameFromXml<GES_Funkcja>(ref funkcja_nilReason, ref bledy, 307001, this, "funkcja"); break;
                    case "przebieg": przebieg = item.GetEnumByNameFromXml<GES_Przebieg>(ref przebieg_nilReason, ref bledy, 307002, this, "przebieg"); break;
                    case "rodzajPrzewodu": rodzajPrzewodu = item.GetEnumByNameFromXml<GES_RodzPrzewodu>(ref rodzajPrzewodu_nilReason, ref bledy, 307003, this, "rodzajPrzewodu"); break;
                    // The when guard reads srednica only for a subclass that lists it; otherwise
                    // the element drops to default. With no names passed, params gives an empty
                    // array, and a srednica element is reported as unknown.
                    case "srednica" when elementyKlasy.Contains("srednica"): srednica = item.GetIntFromXml(ref srednica_nilReason, ref bledy); break;
                    case "wymiarPionowy" when elementyKlasy.Contains("wymiarPionowy"): wymiarPionowy = item.GetIntFromXml(ref wymiarPionowy_nilReason, ref bledy); break;
                    case "wymiarPoziomy" when elementyKlasy.Contains("wymiarPoziomy"): wymiarPoziomy = item.GetIntFromXml(ref wymiarPoziomy_nilReason, ref bledy); break;
                    case "liczbaPrzewodow" when elementyKlasy.Contains("liczbaPrzewodow"): liczbaPrzewodow = item.GetIntFromXml(ref liczbaPrzewodow_nilReason, ref bledy); break;
                    case "wiazka" when elementyKlasy.Contains("wiazka"): wiazka = item.GetBoolFromXml(ref nilReason, ref bledy); break;
                    default:
                        // A name is reported only when it is neither a general object element nor
                        // listed by the subclass. Elements that a subclass lists and reads itself
                        // therefore pass here silently.
                        if (!elementyObiektu.Contains(item.LocalName) && !elementyKlasy.Contains(item.LocalName))
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(307000), this, GetType().Name, item.Name));
                        break;
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
            // A missing geometry adds one error; geometry errors are gathered only when a curve
            // exists.
            if (geometria == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(307004), this, "geometria", ""));
            // Function counts as given when it has a value or a nil reason, so a nil funkcja with
            // a reason passes; przebieg follows the same rule.
            if (!funkcja.HasValue && !funkcja_nilReason.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(307005), this, "funkcja", ""));
            if (!przebieg.HasValue && !przebieg_nilReason.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(307006), this, "przebieg", ""));
            return bledy;
        }

        /// <summary>
        /// Writes the base element under the subclass name, then the shared line elements; the
        /// size elements are written when set or nil.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement result = base.ToXml(xmlDocument, migrateMode);
            XmlElement element = (XmlElement)result.GetElementsByTagName("ges:GES_ObiektGESUT")[0];
            // The element takes the runtime class name, so each subclass gets its own tag without
            // overriding this step.
            element = element.RenameNode("ges:" + GetType().Name, "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0");
            element.AppendXmlElement("ges:geometria", geometria);
            // Function and course are appended without a guard, each with its nil reason; line
            // kind below only when it has a value or a reason.
            element.AppendXmlElement("ges:funkcja", Dictionaries.GetName(funkcja), nilReason: funkcja_nilReason);
            element.AppendXmlElement("ges:przebieg", Dictionaries.GetName(przebieg), nilReason: przebieg_nilReason);
            if (rodzajPrzewodu.HasValue || rodzajPrzewodu_nilReason.HasValue) element.AppendXmlElement("ges:rodzajPrzewodu", Dictionaries.GetName(rodzajPrzewodu), nilReason: rodzajPrzewodu_nilReason);
            // Size elements appear only when set or nil, so sizes that a subclass does not read
            // are not written unless set in code.
            if (srednica.HasValue || srednica_nilReason.HasValue) element.AppendXmlElement("ges:srednica", srednica, nilReason: srednica_nilReason);
            if (wymiarPionowy.HasValue || wymiarPionowy_nilReason.HasValue) element.AppendXmlElement("ges:wymiarPionowy", wymiarPionowy, nilReason: wymiarPionowy_nilReason);
            if (wymiarPoziomy.HasValue || wymiarPoziomy_nilReason.HasValue) element.AppendXmlElement("ges:wymiarPoziomy", wymiarPoziomy, nilReason: wymiarPoziomy_nilReason);
            if (liczbaPrzewodow.HasValue || liczbaPrzewodow_nilReason.HasValue) element.AppendXmlElement("ges:liczbaPrzewodow", liczbaPrzewodow, nilReason: liczbaPrzewodow_nilReason);
            // Wiazka keeps no nil reason, so it is written only when it has a value.
            if (wiazka.HasValue) element.AppendXmlElement("ges:wiazka", wiazka);
            return result;
        }
    }
}
