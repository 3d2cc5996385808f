/*
 * A BDOT500 object type written as bdz:BDZ_TerenLesnyZadrzewionyLubZakrzewiony, holding a surface
 * geometry and a required rodzajTerLesn value. Values come either from the full constructor or
 * from a GML element; in the second case the base constructor handles the shared properties, and
 * this class reads only geometria and rodzajTerLesn and reports any other child as an error.
 * CheckConstraints merges the base results, the geometry's own checks and two presence checks into
 * a new list. ToXml renames the base's generic object element before appending the two properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using GMLLib.BDOT500.RzezbaTerenu;

namespace GMLLib.BDOT500.PokrycieTerenu {
  public class BDZ_TerenLesnyZadrzewionyLubZakrzewiony:BDZ_ObiektBDOT500, IGeom {
    private GM_Surface geometria;
    private BDZ_RodzajTerenuLZZ? rodzajTerLesn;

    /// <summary>
    /// Creates a new collection on each read, holding the surface when one is set and empty
    /// otherwise.
    /// </summary>
    public GeometryCollection Geom {
      get {
        if (geometria != null) return new GeometryCollection() { geometria};
        return new GeometryCollection();
      }
    }

    /// <summary>
    /// Always empty; neither property is used for the label.
    /// </summary>
    public string Label {
      get {
        string o = "";
        return o;
      }
    }

    public GM_Surface Geometria { get => geometria; set => geometria = value; }
    public BDZ_RodzajTerenuLZZ? RodzajTerLesn { get => rodzajTerLesn; set => rodzajTerLesn = value; }

    public BDZ_TerenLesnyZadrzewionyLubZakrzewiony( // Obiekt
      string gmlId,
      Identifier identifier,
      BT_Identyfikator idIIP, // Identyfikator IIP
      DateTime? startObiekt, // Pocz¹tek wersji obiektu
      BT_CyklZyciaInfo cyklZyciaObiektu, // Cykl ¿ycia
      BDZ_Zrodlo? zrodlo,
      GM_Surface geometria,
      BDZ_RodzajTerenuLZZ? rodzajTerLesn,

      DateTime? dataPomiaru = null,
      NilReason? dataPomiaru_nilReason = null,

      DateTime? koniecObiekt = null, // Koniec wersji obiektu
      List<string> dokument = null, // Dokument
      List<BT_IdMaterialu> idMaterialu = null, // Identyfikatory materia³ów Ÿród³owych
      List<string> informacja = null, // Informacja dodatkowa
      List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null // Punkty wysokoœciowe
    ) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt) {
      this.geometria = geometria;
      this.rodzajTerLesn = rodzajTerLesn;
    }

    public BDZ_TerenLesnyZadrzewionyLubZakrzewiony(XmlElement xmlElement) : base(xmlElement) {
      // Scratch holder for nil reasons returned by the geometry and rodzajTerLesn parsers. Both
      // share it, and it is not stored in any field.
      NilReason? nilReasonF = null;

      foreach (XmlElement anyElement in xmlElement.ChildNodes.OfType<XmlElement>()) {
        switch (anyElement.LocalName) {
          // Inherited properties pass through without action so they avoid the unknown-element
          // branch.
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
            // Every child of geometria is parsed, and the last parsed surface is the one kept.
            geometria = GM_Surface.Create(parametr, ref nilReasonF, ref bledy);
          }
          break;
          case "rodzajTerLesn":
            rodzajTerLesn = anyElement.GetEnumByNameFromXml<BDZ_RodzajTerenuLZZ>(ref nilReasonF, ref bledy, 424001, this, "rodzajTerLesn");
            break;
          default:
            // ni ma takiego
            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(424000), this, "BDZ_TerenLesnyZadrzewionyLubZakrzewiony", anyElement.Name));
            break;
        }
      }
    }

    public override List<Blad> CheckConstraints(bool xml = false) {
      List<Blad> bledy = new List<Blad>();
      bledy.AddRange(base.CheckConstraints(xml));
      // The geometry's own checks run only when geometry exists; absence is reported separately by
      // CheckErrorPustaGeometria.
      if(geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
      CheckErrorPustaGeometria(bledy);
      CheckErrorPustyRodzajTerLesn(bledy);


      return bledy;
    }

    /// <summary>
    /// Protected and taking IList, so derived types can add to any list implementation. Returns the
    /// error it added, or null when rodzajTerLesn is set.
    /// </summary>
    protected Blad CheckErrorPustyRodzajTerLesn(IList<Blad> bledy = null) {
      Blad wyjatek = null;
      if (rodzajTerLesn == null) {
        wyjatek = new Blad(KatalogBledow.BladKatalogowy(424003), this, "rodzajTerLesn", "");
        bledy?.Add(wyjatek);
      }
      return wyjatek;
    }

    /// <summary>
    /// Same pattern as the rodzajTerLesn check: when geometry is missing, it builds one error, adds
    /// it if a list was passed, and returns it.
    /// </summary>
    protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null) {
      Blad wyjatek = null;
      if (geometria == null) {
        wyjatek = new Blad(KatalogBledow.BladKatalogowy(424002), this, "geometria", "");
        bledy?.Add(wyjatek);
      }
      return wyjatek;
    }

    public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
      XmlElement element = base.ToXml(xmlDocument, migrateMode);

      // Takes the first generic object element from the base output and renames it to this type in
      // the bdz namespace; the enclosing element is what the method returns.
      XmlElement x = (XmlElement)element.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
      x = (XmlElement)x.RenameNode("bdz:BDZ_TerenLesnyZadrzewionyLubZakrzewiony", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

      // The two own properties are appended after the inherited content, geometry first.
      x.AppendXmlElement("bdz:geometria", geometria);
      x.AppendXmlElement("bdz:rodzajTerLesn", rodzajTerLesn.GetName());


      return element;
    }
  }
}
