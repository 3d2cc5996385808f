/*
 * Models a building block record: it can be filled from constructor arguments or parsed from a GML
 * XML element, checked for missing or invalid data, and written back to XML. Shared fields such as
 * identifiers and lifecycle dates come from the base class, which also parses them and holds the
 * error list `bledy` that the XML constructor appends to. CheckConstraints gathers errors from the
 * base, the geometry and the building link, then adds its own presence checks. The link to the
 * owning building exists in two forms: an object reference set in code, and a raw relation read
 * from XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using GMLLib.GML.Geometry;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    public class EGB_BlokBudynku : EGiB.OgolnyObiekt.EGB_OgolnyObiekt, IGeom
    {
        #region Private Fields

        private GM_Surface geometria;

        private string oznaczenieBloku;

        private EGB_RodzajBloku? rodzajBloku;

        private int? numerNajnizszejKondygnacji;

        /// <summary>
        /// When no lowest storey number is given, this reason lets the value count as deliberately
        /// absent, so no 25004 error is raised and ToXml can write the reason instead.
        /// </summary>
        private NilReason? numerNajnizszejKondygnacji_nilReason;

        private int? numerNajwyzszejKondygnacji;

        private NilReason? numerNajwyzszejKondygnacji_nilReason;

        private EGB_Budynek budynekZWyodrebnionymBlokiemBudynku;

        /// <summary>
        /// Link to the building as read from XML. The first constructor never sets it, so
        /// code-built blocks rely on the object reference instead.
        /// </summary>
        private Relation budynekZWyodrebnionymBlokiemBudynku_relation;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Builds a new collection on each call, holding the surface if one is set and empty
        /// otherwise, so callers never receive null.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                if (geometria == null)
                    return new GeometryCollection();
                else
                {
                    var result = new GeometryCollection();
                    result.Add(geometria);
                    return result;
                }
            }
        }

        /// <summary>
        /// Formats highest/lowest storey numbers, and a missing number becomes an empty string. For
        /// example, highest 5 with no lowest gives "5/", and no numbers at all gives "/".
        /// </summary>
        public string Label => $"{numerNajwyzszejKondygnacji}/{numerNajnizszejKondygnacji}";

        public string OznaczenieBloku { get => oznaczenieBloku; set => oznaczenieBloku = value; }

        public GM_Surface Geometria { get => geometria; set => geometria = value; }

        public EGB_RodzajBloku? RodzajBloku { get => rodzajBloku; set => rodzajBloku = value; }

        public int? NumerNajnizszejKondygnacji { get => numerNajnizszejKondygnacji; set => numerNajnizszejKondygnacji = value; }

        public NilReason? NumerNajnizszejKondygnacji_nilReason { get => numerNajnizszejKondygnacji_nilReason; set => numerNajnizszejKondygnacji_nilReason = value; }

        public int? NumerNajwyzszejKondygnacji { get => numerNajwyzszejKondygnacji; set => numerNajwyzszejKondygnacji = value; }

        public NilReason? NumerNajwyzszejKondygnacji_nilReason { get => numerNajwyzszejKondygnacji_nilReason; set => numerNajwyzszejKondygnacji_nilReason = value; }

        public EGB_Budynek BudynekZWyodrebnionymBlokiemBudynku { get => budynekZWyodrebnionymBlokiemBudynku; set => budynekZWyodrebnionymBlokiemBudynku = value; }

        public Relation BudynekZWyodrebnionymBlokiemBudynku_relation { get => budynekZWyodrebnionymBlokiemBudynku_relation; set => budynekZWyodrebnionymBlokiemBudynku_relation = value; }

        #endregion Public Properties

        #region Public Constructors

        public EGB_BlokBudynku(string gmlId, Identifier identifier, ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, GM_Surface geometria, string oznaczenieBloku, EGB_RodzajBloku? rodzajBloku, int? numerNajnizszejKondygnacji, NilReason? numerNajnizszejKondygnacji_nilReason, int? numerNajwyzszejKondygnacji, NilReason? numerNajwyzszejKondygnacji_nilReason, EGB_Budynek budynekZWyodrebnionymBlokiemBudynku, EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, List<ModelPodstawowy.BT_Dokument> dokument2 = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.geometria = geometria;
            this.oznaczenieBloku = oznaczenieBloku;
            this.rodzajBloku = rodzajBloku;
            this.numerNajnizszejKondygnacji_nilReason = numerNajnizszejKondygnacji_nilReason;
            this.numerNajnizszejKondygnacji = numerNajnizszejKondygnacji;
            this.numerNajwyzszejKondygnacji_nilReason = numerNajwyzszejKondygnacji_nilReason;
            this.numerNajwyzszejKondygnacji = numerNajwyzszejKondygnacji;
            this.budynekZWyodrebnionymBlokiemBudynku = budynekZWyodrebnionymBlokiemBudynku;
        }

        /// <summary>
        /// Lets the base parse the shared elements, then reads this block's own child elements in
        /// document order.
        /// </summary>
        public EGB_BlokBudynku(XmlElement xmlElement) : base(xmlElement)
        {
            // One local slot is passed to the string, enum and geometry readers; whatever they put
            // in it is not copied to any field.
            NilReason? nilReason = null;

            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    // Elements already read by the base constructor are skipped here so that they
                    // are not reported as unknown by the default branch.
                    case "identifier": break;
                    case "idIIP": break;
                    case "startObiekt": break;
                    case "startWersjaObiekt": break;
                    case "koniecObiekt": break;
                    case "koniecWersjaObiekt": break;
                    case "podstawaPrawnaUtworzeniaWersjiObiektu": break;
                    case "podstawaPrawnaUsunieciaObiektu": break;
                    case "dokument2": break;
                    case "oznaczenieBloku": oznaczenieBloku = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "rodzajBloku": rodzajBloku = (EGB_RodzajBloku?)item.GetEnumFromXml(ref nilReason, ref bledy); break;
                    case "geometria":
                        // Each child element is parsed as a surface and replaces the previous one,
                        // so when there are several children the last one is kept.
                        foreach (var geomXml in item.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Surface.Create(geomXml, ref nilReason, ref bledy);
                        break;
                    case "budynekZWyodrebnionymBlokiemBudynku": budynekZWyodrebnionymBlokiemBudynku_relation = new Relation(item, ref bledy); break;
                    // Storey numbers keep their own nil reasons, which the presence checks and
                    // ToXml read later.
                    case "numerNajnizszejKondygnacji": numerNajnizszejKondygnacji = item.GetIntFromXml(ref numerNajnizszejKondygnacji_nilReason, ref bledy); break;
                    case "numerNajwyzszejKondygnacji": numerNajwyzszejKondygnacji = item.GetIntFromXml(ref numerNajwyzszejKondygnacji_nilReason, ref bledy); break;
                    default:
                        // Any element not listed above is recorded as error 25007 with its
                        // qualified name; parsing then goes on with the next element.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(25007), this, nameof(EGB_BlokBudynku), item.Name)); break;
                }
            }
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// The order gives base errors first, then geometry and relation errors, then the
        /// missing-value checks. The xml flag switches the relation check to the parsed link
        /// instead of the object reference.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));

            CheckGeometry(bledy, xml);
            CheckRelations(bledy, xml);

            CheckErrorBrakGeometrii(bledy);
            CheckErrorBrakOznaczeniaBloku(bledy);
            CheckErrorBrakRodzajuBloku(bledy);
            CheckErrorBrakNumeruNajnizszejKondygnacji(bledy);
            CheckErrorBrakNumeruNajwyzszejKondygnacji(bledy);

            CheckErrorPusteOznaczenieBloku(bledy);

            return bledy;
        }
        /// <summary>
        /// Covers only the empty string. A null designation is caught by
        /// CheckErrorBrakOznaczeniaBloku as 25001, so each case raises exactly one of the two
        /// errors.
        /// </summary>
        private Blad CheckErrorPusteOznaczenieBloku(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (oznaczenieBloku != null && oznaczenieBloku == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(25006), this, nameof(oznaczenieBloku), "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorBrakNumeruNajwyzszejKondygnacji(List<Blad> bledy = null)
        {
            Blad blad = null;
            // The field counts as missing only when both the number and its nil reason are absent;
            // an explicit nil reason satisfies the check.
            if (!numerNajwyzszejKondygnacji.HasValue && !numerNajwyzszejKondygnacji_nilReason.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(25005), this, nameof(numerNajwyzszejKondygnacji), "null");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorBrakNumeruNajnizszejKondygnacji(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (!numerNajnizszejKondygnacji.HasValue && !numerNajnizszejKondygnacji_nilReason.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(25004), this, nameof(numerNajnizszejKondygnacji), "null");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorBrakOznaczeniaBloku(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (oznaczenieBloku == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(25001), this, nameof(oznaczenieBloku), "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorBrakRodzajuBloku(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (!rodzajBloku.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(25002), this, nameof(rodzajBloku), "");
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Like the other checks, this returns the error it created, or null if there is none, and
        /// adds it to the list only when a list is passed.
        /// </summary>
        private Blad CheckErrorBrakGeometrii(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (geometria == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(25000), this, nameof(geometria), "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private List<Blad> CheckRelations(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> wynik = new List<Blad>();

            // Errors found inside the relation object itself are added directly to the caller's
            // list, not to wynik, so they are not in the returned list.
            if (budynekZWyodrebnionymBlokiemBudynku_relation != null)
                bledy.AddRange(budynekZWyodrebnionymBlokiemBudynku_relation.CheckConstraints(xml));

            #region Inne

            // Parsed objects only have the raw relation, while objects built in code only have the
            // object reference. Each mode therefore tests the form it actually has, and both
            // report 25003.
            if (xml)
            {
                if (budynekZWyodrebnionymBlokiemBudynku_relation == null)
                    wynik.Add(new Blad(KatalogBledow.BladKatalogowy(25003), this, nameof(budynekZWyodrebnionymBlokiemBudynku_relation), ""));
            }
            else
            {
                if (budynekZWyodrebnionymBlokiemBudynku == null)
                    wynik.Add(new Blad(KatalogBledow.BladKatalogowy(25003), this, nameof(budynekZWyodrebnionymBlokiemBudynku), ""));
            }

            #endregion Inne
            bledy?.AddRange(wynik);
            return wynik;
        }

        /// <summary>
        /// Missing geometry is not reported here; that is left to CheckErrorBrakGeometrii. This
        /// method only forwards the surface's own constraint errors.
        /// </summary>
        private List<Blad> CheckGeometry(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> wynik = new List<Blad>();

            if (geometria != null)
            {
                wynik.AddRange(geometria.CheckConstraints(xml));
            }

            bledy?.AddRange(wynik);

            return wynik;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base writes the shared elements under an EGB_OgolnyObiekt element. The first
            // element with that name is renamed to this type in the given namespace, and the
            // block's own fields are appended to it after the shared ones.
            var result = base.ToXml(xmlDocument, migrateMode);

            XmlElement parent = (XmlElement)result.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];

            parent = (XmlElement)parent.RenameNode("egb:EGB_BlokBudynku", @"urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            parent.AppendXmlElement("egb:geometria", geometria);
            parent.AppendXmlElement("egb:rodzajBloku", rodzajBloku);
            parent.AppendXmlElement("egb:oznaczenieBloku", oznaczenieBloku);
            // Passes the nil reason along with the value so that a missing storey number can still
            // be written as an element carrying that reason.
            parent.AppendXmlElement("egb:numerNajnizszejKondygnacji", numerNajnizszejKondygnacji, null, null, null, null, numerNajnizszejKondygnacji_nilReason);
            parent.AppendXmlElement("egb:numerNajwyzszejKondygnacji", numerNajwyzszejKondygnacji, null, null, null, null, numerNajwyzszejKondygnacji_nilReason);
            // In normal mode the link is built from the referenced building's Id with the
            // "urn:pzgik:id:" prefix. In migrate mode the href read from the source XML is copied
            // unchanged. In both modes an empty element is written when there is no link.
            if (!migrateMode)
            {
                if (budynekZWyodrebnionymBlokiemBudynku != null)
                    parent.AppendXmlElement("egb:budynekZWyodrebnionymBlokiemBudynku", null, "xlink:href", "urn:pzgik:id:" + budynekZWyodrebnionymBlokiemBudynku.Id);
                else
                    parent.AppendXmlElement("egb:budynekZWyodrebnionymBlokiemBudynku");
            }
            else
            {
                if (budynekZWyodrebnionymBlokiemBudynku_relation != null)
                    parent.AppendXmlElement("egb:budynekZWyodrebnionymBlokiemBudynku", null, "xlink:href", budynekZWyodrebnionymBlokiemBudynku_relation.Href);
                else
                    parent.AppendXmlElement("egb:budynekZWyodrebnionymBlokiemBudynku");
            }

            return result;
        }

        /// <summary>
        /// Unlike Label, this writes no stray slash. Highest 5 and lowest -1 gives "5/-1", only
        /// highest 5 gives "5", only lowest -1 gives "-1", and no numbers gives "".
        /// </summary>
        public override string ToString()
        {
            var result = "";
            if (numerNajwyzszejKondygnacji.HasValue)
                result += $"{numerNajwyzszejKondygnacji}";
            if (!numerNajwyzszejKondygnacji.HasValue && numerNajnizszejKondygnacji.HasValue)
                result += $"{numerNajnizszejKondygnacji}";
            if (numerNajwyzszejKondygnacji.HasValue && numerNajnizszejKondygnacji.HasValue)
                result += $"/{numerNajnizszejKondygnacji}";

            return result;
        }

        #endregion Public Methods
    }
}
