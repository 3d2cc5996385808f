/*
 * A BDOT500 object type written as bdz:BDZ_Row, holding any GML primitive as geometry and a
 * required rodzajRowu value. It is built from values or from a GML element; in the second case the
 * base constructor takes the shared properties, this class reads geometria and rodzajRowu, and any
 * other child is logged as an error. CheckConstraints adds to the base results the geometry's own
 * checks, presence checks for both fields and a rule that two rodzajRowu values need curve or
 * surface geometry. ToXml renames the base's generic object element and appends geometry, then
 * rodzajRowu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using GMLLib.BDOT500.RzezbaTerenu;

namespace GMLLib.BDOT500.PokrycieTerenu {
  public class BDZ_Row : BDZ_ObiektBDOT500, IGeom {
    /// <summary>
    /// Typed as the general primitive, so any primitive kind is accepted here. CheckErrorGeometria
    /// narrows this only for two rodzajRowu values.
    /// </summary>
    private GM_Primitive geometria;
    private BDZ_RodzajRowu? rodzajRowu;

    public GeometryCollection Geom {
      get {
        if (geometria != null) return new GeometryCollection() { geometria};
        return new GeometryCollection();
      }
    }

    /// <summary>
    /// Always returns an empty string; no property contributes to the label.
    /// </summary>
    public string Label {
      get {
        string o = "";
        return o;
      }
    }

    public GM_Primitive Geometria { get => geometria; set => geometria = value; }
    public BDZ_RodzajRowu? RodzajRowu { get => rodzajRowu; set => rodzajRowu = value; }

    public BDZ_Row( // Obiekt
      string gmlId,
      Identifier identifier,
      BT_Identyfikator idIIP, // Identyfikator IIP
      DateTime? startObiekt, // Pocz¹tek wersji obiektu
      BT_CyklZyciaInfo cyklZyciaObiektu, // Cykl ¿ycia
      BDZ_Zrodlo? zrodlo,
      GM_Primitive geometria,
      BDZ_RodzajRowu? rodzajRowu,

      DateTime? dataPomiaru = null,
      NilReason? dataPomiaru_nilReason = null,

      DateTime? koniecObiekt = null, // Koniec wersji obiektu
      List<string> dokument = null, // Dokument
      List<BT_IdMaterialu> idMaterialu = null, // Identyfikatory materia³ów Ÿród³owych
      List<string> informacja = null, // Informacja dodatkowa
      List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null // Punkty wysokoœciowe
    ) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt) {
      this.geometria = geometria;
      this.rodzajRowu = rodzajRowu;
    }

    public BDZ_Row(XmlElement xmlElement) : base(xmlElement) {
      NilReason? nilReasonF = null;

      foreach (XmlElement anyElement in xmlElement.ChildNodes.OfType<XmlElement>()) {
        switch (anyElement.LocalName) {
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
          foreach (XmlElement parametr in anyElement.ChildNodes.OfType<XmlElement>()) {
            // GM_Primitive.Create picks the concrete geometry type from the child element. A later
            // child overwrites an earlier one.
            geometria = GM_Primitive.Create(parametr,ref nilReasonF,ref bledy);
          }
          break;
          case "rodzajRowu":
            rodzajRowu = anyElement.GetEnumByNameFromXml<BDZ_RodzajRowu>(ref nilReasonF, ref bledy, 423001, this, "rodzajRowu");
            break;
          default:
            // ni ma takiego
            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(423000), this, "BDZ_Row", anyElement.Name));
            break;
        }
      }
    }

    /// <summary>
    /// Presence checks run before the geometry rule that depends on rodzajRowu. Every error found
    /// is collected, and no check stops the others.
    /// </summary>
    public override List<Blad> CheckConstraints(bool xml = false) {
      List<Blad> bledy = new List<Blad>();
      bledy.AddRange(base.CheckConstraints(xml));
      if(geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
      CheckErrorPustaGeometria(bledy);
      CheckErrorPustaRodzajRowu(bledy);
      CheckErrorGeometria(bledy);


      return bledy;
    }

    /// <summary>
    /// Applies only when geometry exists and rodzajRowu is rowMelioracyjny or rowPrzydrozny; a null
    /// rodzajRowu fails both comparisons and skips the rule. For example, rowPrzydrozny with
    /// geometry that is neither GM_Curve nor GM_Surface gets one error, while the same geometry
    /// with any other value passes.
    /// </summary>
    private Blad CheckErrorGeometria(List<Blad> bledy = null) {
      if (geometria != null && (rodzajRowu == BDZ_RodzajRowu.rowMelioracyjny || rodzajRowu == BDZ_RodzajRowu.rowPrzydrozny)) {
        if(!(geometria is GM_Curve) && !(geometria is GM_Surface)) {
          Blad wyjatek = new Blad(KatalogBledow.BladKatalogowy(423004), this, "geometria", "");
          bledy?.Add(wyjatek);
          return wyjatek;
        }
      }
      return null;
    }

    /// <summary>
    /// Returns the added Blad, or null when rodzajRowu is set; with no list passed, the error is
    /// only built and returned.
    /// </summary>
    private Blad CheckErrorPustaRodzajRowu(List<Blad> bledy = null) {
      if (rodzajRowu == null) {
        Blad wyjatek = new Blad(KatalogBledow.BladKatalogowy(423003), this, "rodzajRowu", "");
        bledy?.Add(wyjatek);
        return wyjatek;
      }
      return null;
    }

    private Blad CheckErrorPustaGeometria(List<Blad> bledy = null) {
      if (geometria == null) {
        Blad wyjatek = new Blad(KatalogBledow.BladKatalogowy(423002), this, "geometria", "");
        bledy?.Add(wyjatek);
        return wyjatek;
      }
      return null;
    }

    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
      XmlElement element = base.ToXml(xmlDocument, migrateMode);

      // Renames the first generic object element inside the base output. The outer element is
      // returned because the renamed node sits within it.
      XmlElement x = (XmlElement)element.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
      x = (XmlElement)x.RenameNode("bdz:BDZ_Row", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

      // Geometry is written before rodzajRowu, after all inherited children.
      x.AppendXmlElement("bdz:geometria", geometria);
      x.AppendXmlElement("bdz:rodzajRowu", rodzajRowu.GetName());


      return element;
    }
  }
}
