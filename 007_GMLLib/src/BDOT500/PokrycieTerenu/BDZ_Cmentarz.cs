/*
 * A BDOT500 object type written as bdz:BDZ_Cmentarz, holding a surface geometry, a required
 * rodzajCment value and a rodzajWyzn value that a nil reason may replace. An instance is built
 * either from values or from a GML element; in the second case the base constructor runs first,
 * and this class then reads only its own child elements and records any unknown one as an error.
 * CheckConstraints collects into a new list the base results, the geometry's own checks and three
 * presence checks. ToXml lets the base build the element, renames the generic object element
 * inside it to this type and appends the three own properties after the inherited content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using GMLLib.BDOT500.RzezbaTerenu;

namespace GMLLib.BDOT500.PokrycieTerenu {
  public class BDZ_Cmentarz:BDZ_ObiektBDOT500, IGeom {
    private GM_Surface geometria;
    private BDZ_RodzajCment? rodzajCment;
    private BDZ_RodzajWyzn? rodzajWyzn;
    /// <summary>
    /// Reason given in place of rodzajWyzn. When it is set, CheckErrorPustyRodzajWyzn does not
    /// report a missing rodzajWyzn, and ToXml writes this reason with the element.
    /// </summary>
    private NilReason? rodzajWyzn_nilReason;

    /// <summary>
    /// Builds a new collection on every read: one item when geometry is set, empty otherwise.
    /// Adding to the result therefore never changes the geometria field.
    /// </summary>
    public GeometryCollection Geom {
      get {
        if (geometria != null) return new GeometryCollection() { geometria};
        return new GeometryCollection();
      }
    }

    /// <summary>
    /// The label is the rodzajCment enum value turned into text by string concatenation; with no
    /// value the label is an empty string.
    /// </summary>
    public string Label {
      get {
        string o = "";
        if (rodzajCment.HasValue) o += rodzajCment;
        return o;
      }
    }

    public GM_Surface Geometria { get => geometria; set => geometria = value; }
    public BDZ_RodzajCment? RodzajCment { get => rodzajCment; set => rodzajCment = value; }
    public BDZ_RodzajWyzn? RodzajWyzn { get => rodzajWyzn; set => rodzajWyzn = value; }
    public NilReason? RodzajWyzn_nilReason { get => rodzajWyzn_nilReason; set => rodzajWyzn_nilReason = value; }

    public BDZ_Cmentarz( // Obiekt
      string gmlId,
      Identifier identifier,
      BT_Identyfikator idIIP, // Identyfikator IIP
      DateTime? startObiekt, // Pocz¹tek wersji obiektu
      BT_CyklZyciaInfo cyklZyciaObiektu, // Cykl ¿ycia
      BDZ_Zrodlo? zrodlo,
      GM_Surface geometria,
      BDZ_RodzajCment? rodzajCment,
      BDZ_RodzajWyzn? rodzajWyzn = null, // Rodzaj wyznania
      NilReason? rodzajWyzn_nilReason = null,

      DateTime? dataPomiaru = null,
      NilReason? dataPomiaru_nilReason = null,

      DateTime? koniecObiekt = null, // Koniec wersji obiektu
      List<string> dokument = null, // Dokument
      List<BT_IdMaterialu> idMaterialu = null, // Identyfikatory materia³ów Ÿród³owych
      List<string> informacja = null, // Informacja dodatkowa
      List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null // Punkty wysokoœciowe
    ) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt) {
      this.geometria = geometria;
      this.rodzajCment = rodzajCment;
      this.rodzajWyzn = rodzajWyzn;
      this.rodzajWyzn_nilReason = rodzajWyzn_nilReason;
    }

    /// <summary>
    /// The loop visits each direct child element. nilReasonF only receives nil reasons from the
    /// geometria and rodzajCment parsing and is never stored.
    /// </summary>
    public BDZ_Cmentarz(XmlElement xmlElement) : base(xmlElement) {
      NilReason? nilReasonF = null;

      foreach (XmlElement anyElement in xmlElement.ChildNodes.OfType<XmlElement>()) {
        switch (anyElement.LocalName) {
          // Inherited properties are skipped here so that they do not fall through to the
          // unknown-element error in the default branch.
          case "identifier":
          case "idIIP":
          case "startObiekt":
          case "startWersjaObiekt":
          case "koniecObiekt":
          case "koniecWersjaObiekt":
          case "dokument":
          case "idMaterialu":
          case "informacja":
          case "dataPomiaru":
          case "zrodlo":
          case "cyklZyciaObiektu":
          case "rodzajPunkt":
            break;
          case "geometria":
          // Each child element is parsed as a surface and replaces the previous one, so when there
          // are several children the last one wins.
          foreach (XmlElement parametr in anyElement.ChildNodes.OfType<XmlElement>()) {
            geometria = GM_Surface.Create(parametr,ref nilReasonF,ref bledy);
          }
          break;
          case "rodzajCment":
            rodzajCment = anyElement.GetEnumByNameFromXml<BDZ_RodzajCment>(ref nilReasonF, ref bledy, 422001, this, "rodzajCment");
            break;
          case "rodzajWyzn":
            // Unlike the other properties, the nil reason for rodzajWyzn goes straight into its
            // field, where the presence check and ToXml later read it.
            rodzajWyzn = anyElement.GetEnumByNameFromXml<BDZ_RodzajWyzn>(ref rodzajWyzn_nilReason, ref bledy, 422002, this, "rodzajWyzn");
            break;
          default:
            // ni ma takiego
            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(422000), this, "BDZ_Cmentarz", anyElement.Name));
            break;
        }
      }
    }

    /// <summary>
    /// Returns a fresh list on each call. The geometry's own checks run only when geometry exists,
    /// because a missing geometry is reported by CheckErrorPustaGeometria instead.
    /// </summary>
    public override List<Blad> CheckConstraints(bool xml = false) {
      List<Blad> bledy = new List<Blad>();
      bledy.AddRange(base.CheckConstraints(xml));
      if(geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
      CheckErrorPustaGeometria(bledy);
      CheckErrorPustyRodzajCment(bledy);
      CheckErrorPustyRodzajWyzn(bledy);


      return bledy;
    }

    /// <summary>
    /// Reports a missing rodzajWyzn only when no nil reason stands in for it. For example,
    /// rodzajWyzn null with a nil reason set returns null and adds nothing. The Blad is returned as
    /// well as added, and the list may be omitted.
    /// </summary>
    private Blad CheckErrorPustyRodzajWyzn(List<Blad> bledy = null) {
      if (rodzajWyzn == null && rodzajWyzn_nilReason == null) {
        Blad wyjatek = new Blad(KatalogBledow.BladKatalogowy(422005), this, "rodzajWyzn", "null");
        bledy?.Add(wyjatek);
        return wyjatek;
      }
      return null;
    }

    private Blad CheckErrorPustyRodzajCment(List<Blad> bledy = null) {
      if (rodzajCment == null) {
        Blad wyjatek = new Blad(KatalogBledow.BladKatalogowy(422004), this, "rodzajCment", "");
        bledy?.Add(wyjatek);
        return wyjatek;
      }
      return null;
    }

    private Blad CheckErrorPustaGeometria(List<Blad> bledy = null) {
      if (geometria == null) {
        Blad wyjatek = new Blad(KatalogBledow.BladKatalogowy(422003), this, "geometria", "");
        bledy?.Add(wyjatek);
        return wyjatek;
      }
      return null;
    }

    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
      XmlElement element = base.ToXml(xmlDocument, migrateMode);

      // Renames the first generic object element found in the base output into the bdz namespace.
      // The outer element is returned, and the renamed node sits inside it.
      XmlElement x = (XmlElement)element.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
      x = (XmlElement)x.RenameNode("bdz:BDZ_Cmentarz", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

      // Own properties follow the inherited children in this fixed order; the rodzajWyzn element
      // also receives its nil reason.
      x.AppendXmlElement("bdz:geometria", geometria);
      x.AppendXmlElement("bdz:rodzajCment", rodzajCment.GetName());
      x.AppendXmlElement("bdz:rodzajWyzn", rodzajWyzn.GetName(), null, null, null, null, rodzajWyzn_nilReason);


      return element;
    }
  }
}
