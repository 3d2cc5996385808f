/*
 * Models a part fixed to a building, with a surface, an optional direction line, a kind and a
 * reference to its building. An object is built either from arguments or from an XML element. The
 * base EGB_OgolnyObiekt reads and writes the shared parts, and this class adds its own. Reading
 * scans the child elements by local name and ignores unknown ones; a repeated element overwrites
 * the earlier value. Writing lets the base produce an EGB_OgolnyObiekt element, renames it to this
 * class's qualified name in the egb namespace and appends the class's properties. GetEntries adds
 * two checks to the base ones.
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
    /// Obiekt trwale związany z budynkiem: a terrace, veranda, stairs, ramp or other part fixed
    /// to a building.
    /// </summary>
    public class EGB_ObiektTrwaleZwiazanyZBudynkiem : EGB_OgolnyObiekt, IMapFeature, IDirectionLine, IEntrySource
    {
        private BuildingSurface geometria;
        private CurveGeometry poliliniaKierunkowa;
        private EGB_RodzajObiektu? rodzajObiektuZwiazanegoZBudynkiem;
        private Reference<EGB_ObiektTrwaleZwiazanyZBudynkiem, EGB_Budynek> budynekZElementamiZwiazanymi;

        public override string NazwaKlasy => "EGB_ObiektTrwaleZwiazanyZBudynkiem";

        public BuildingSurface Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// The setter casts, so a Geometry2 of any other type throws InvalidCastException. Null
        /// passes through and clears the surface.
        /// </summary>
        public Geometry2 Geometry { get => geometria; set => geometria = (BuildingSurface)value; }

        /// <summary>
        /// Built anew on every read: empty without a surface, otherwise holding just the surface.
        /// </summary>
        public GeometryCollection GeometryCollection => geometria == null ? new GeometryCollection() : new GeometryCollection { geometria };

        public string Label => null;

        /// <summary>
        /// Each kind of object has its own map code.
        /// </summary>
        public KodKarto? KodKarto
        {
            get
            {
                // A null kind, or any kind not listed, gives no map code. For example, Terrace
                // maps to EGBT and Ramp to EGBR.
                switch (rodzajObiektuZwiazanegoZBudynkiem)
                {
                    case EGB_RodzajObiektu.Terrace: return GML.Geometry.KodKarto.EGBT;
                    case EGB_RodzajObiektu.Veranda: return GML.Geometry.KodKarto.EGBW;
                    case EGB_RodzajObiektu.Vestibule: return GML.Geometry.KodKarto.EGBI;
                    case EGB_RodzajObiektu.Stairs: return GML.Geometry.KodKarto.EGBS;
                    case EGB_RodzajObiektu.Support: return GML.Geometry.KodKarto.EGBO;
                    case EGB_RodzajObiektu.Ramp: return GML.Geometry.KodKarto.EGBR;
                    case EGB_RodzajObiektu.UndergroundEntrance: return GML.Geometry.KodKarto.EGBJ;
                    case EGB_RodzajObiektu.DisabledAccessRamp: return GML.Geometry.KodKarto.EGBD;
                    default: return null;
                }
            }
        }

        /// <summary>
        /// The line showing the direction of stairs or a ramp.
        /// </summary>
        public CurveGeometry PoliliniaKierunkowa { get => poliliniaKierunkowa; set => poliliniaKierunkowa = value; }

        public EGB_RodzajObiektu? RodzajObiektuZwiazanegoZBudynkiem { get => rodzajObiektuZwiazanegoZBudynkiem; set => rodzajObiektuZwiazanegoZBudynkiem = value; }

        public Reference<EGB_ObiektTrwaleZwiazanyZBudynkiem, EGB_Budynek> BudynekZElementamiZwiazanymi
        {
            get => budynekZElementamiZwiazanymi;
            // Detaches the old reference, if any, before storing the new one. The constructors
            // assign the field directly, as there is nothing to detach yet.
            set { budynekZElementamiZwiazanymi?.Detach(); budynekZElementamiZwiazanymi = value; }
        }

        public EGB_ObiektTrwaleZwiazanyZBudynkiem(EGB_IdentyfikatorIIP identyfikatorIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, BuildingSurface geometria, EGB_RodzajObiektu? rodzajObiektuZwiazanegoZBudynkiem,
            Reference<EGB_ObiektTrwaleZwiazanyZBudynkiem, EGB_Budynek> budynekZElementamiZwiazanymi,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokument = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechniczny = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaUtworzenia = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWygaszenia = null,
            CurveGeometry poliliniaKierunkowa = null)
            : base(identyfikatorIIP, startObiekt, startWersjaObiekt, koniecWersjaObiekt, koniecObiekt, dokument, operatTechniczny, zmianaUtworzenia, zmianaWygaszenia)
        {
            this.geometria = geometria;
            this.rodzajObiektuZwiazanegoZBudynkiem = rodzajObiektuZwiazanegoZBudynkiem;
            this.budynekZElementamiZwiazanymi = budynekZElementamiZwiazanymi;
            this.poliliniaKierunkowa = poliliniaKierunkowa;
        }

        public EGB_ObiektTrwaleZwiazanyZBudynkiem(XmlElement element) : base(element)
        {
            // With a null element only the base constructor runs, and every field here stays null.
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "geometria":
                            // The geometry must be the first child node. If that node is a
                            // comment, or whitespace kept by the document, the "as" cast gives
                            // null and FromXmlElement receives null.
                            geometria = BuildingSurface.FromXmlElement(child.FirstChild as XmlElement);
                            break;
                        case "poliliniaKierunkowa":
                            poliliniaKierunkowa = CurveGeometry.FromXmlElement(child.FirstChild as XmlElement);
                            break;
                        case "rodzajObiektuZwiazanegoZBudynkiem":
                            rodzajObiektuZwiazanegoZBudynkiem = child.ParseEnumValue<EGB_RodzajObiektu>();
                            break;
                        case "budynekZElementamiZwiazanymi":
                            // Assigned to the field directly, bypassing the property setter, so no
                            // Detach runs. A second occurrence of the element replaces the first.
                            budynekZElementamiZwiazanymi = new Reference<EGB_ObiektTrwaleZwiazanyZBudynkiem, EGB_Budynek>(child);
                            break;
                    }
        }

        /// <summary>
        /// The kind of the object and the building it belongs to are required.
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base findings are passed through WithSource, which only fills the object when a
            // finding has none. Findings about an identifier or data type therefore end up
            // attributed to this feature.
            foreach (ValidationError error in base.GetEntries())
                yield return error.WithSource(this);
            // Codes 85 and 86 cover the two required properties, kind and building.
            if (!rodzajObiektuZwiazanegoZBudynkiem.HasValue)
                yield return new ValidationError(85, this, nameof(RodzajObiektuZwiazanegoZBudynkiem), "Brak rodzaju obiektu związanego z budynkiem.");
            if (budynekZElementamiZwiazanymi == null)
                yield return new ValidationError(86, this, nameof(BudynekZElementamiZwiazanymi), "Brak wskazania budynku.");
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement element = base.ToXmlElement(document);
            // Relies on the base output containing an element whose name is exactly
            // "EGB_OgolnyObiekt". The child properties are appended under that element, not under
            // the returned outer element.
            XmlElement dane = (XmlElement)element.GetElementsByTagName("EGB_OgolnyObiekt")[0];
            // Reassigned because the appends below must go to the node RenameElement returns. The
            // outer element is still what this method returns.
            dane = (XmlElement)dane.RenameElement("egb:EGB_ObiektTrwaleZwiazanyZBudynkiem", Resources.NS);
            dane.AppendGmlElement("egb:geometria", geometria);
            // Only the direction line is optional on output. The surface, kind and building
            // reference are always written, in this order.
            if (poliliniaKierunkowa != null)
                dane.AppendGmlElement("egb:poliliniaKierunkowa", poliliniaKierunkowa);
            dane.AppendGmlElement("egb:rodzajObiektuZwiazanegoZBudynkiem", rodzajObiektuZwiazanegoZBudynkiem);
            // A missing building is still written, as a placeholder reference, so the element
            // stays present. GetEntries reports the same case as error 86.
            dane.AppendReference("egb:budynekZElementamiZwiazanymi", budynekZElementamiZwiazanymi ?? new Reference<EGB_ObiektTrwaleZwiazanyZBudynkiem, EGB_Budynek>(new XLink(EGB_LicznoscStrings.XLink_Href)));
            return element;
        }
    }
}
