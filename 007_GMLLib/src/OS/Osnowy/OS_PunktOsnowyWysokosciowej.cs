/*
 * Represents a control point of the height network, built on the general control point type. The
 * XML constructor passes the element to the base class and reads only the height-specific
 * children: mH, typH, uH and the xlink references to levelling-line segments and GNSS vectors,
 * which it stores as Relation objects. CheckConstraints runs the base checks first, then the
 * relation checks, then the unit check on mH. ToXml takes the element built by the base class,
 * renames its os:OS_OgolnyPunktOsnowy node to this type and appends the height elements to it.
 * References come from the object lists, or from the parsed Relation lists in migrate mode.
 */
using System.Linq;
using System.Xml;
using GMLLib.GML;
using GMLLib.ModelPodstawowy;

namespace GMLLib.OS.Osnowy
{
  public sealed class OS_PunktOsnowyWysokosciowej : OS_OgolnyPunktOsnowy
  {
    /// <summary>
    /// Stays null when the element has no mH child. When set, CheckErrorUoMmH requires the unit to
    /// be UOM.m.
    /// </summary>
    private Distance mH;
    public Distance MH
    {
      get => mH;
      set => mH = value;
    }

    /// <summary>
    /// Holds one entry for each uH child that has non-empty text, in document order.
    /// </summary>
    private System.Collections.Generic.List<BT_UkladWys?> uH = new System.Collections.Generic.List<BT_UkladWys?>();
    public System.Collections.Generic.List<BT_UkladWys?> UH
    {
      get => uH; set => uH = value;
    }

    private System.Collections.Generic.List<OS_RodzajWys?> typH = new System.Collections.Generic.List<OS_RodzajWys?>();
    public System.Collections.Generic.List<OS_RodzajWys?> TypH
    {
      get => typH; set => typH = value;
    }

    /// <summary>
    /// The XML constructor never fills this list. It is read only by non-migrate ToXml, which
    /// writes each item's Href as an xlink reference.
    /// </summary>
    private System.Collections.Generic.List<OS_OdcinekLiniiNiwelacyjnej> odcinekLiniiNiw2 =
      new System.Collections.Generic.List<OS_OdcinekLiniiNiwelacyjnej>();
    public System.Collections.Generic.List<OS_OdcinekLiniiNiwelacyjnej> OdcinekLiniiNiw2
    {
      get => odcinekLiniiNiw2;
      set => odcinekLiniiNiw2 = value;
    }

    /// <summary>
    /// Filled by the XML constructor with one Relation per odcinekLiniiNiw2 child. It is read by
    /// CheckErrorRelations and by migrate-mode ToXml.
    /// </summary>
    private System.Collections.Generic.List<Relation> odcinekLiniiNiw2_relation =
      new System.Collections.Generic.List<Relation>();
    public System.Collections.Generic.List<Relation> OdcinekLiniiNiw2_relation
    {
      get => odcinekLiniiNiw2_relation;
      set => odcinekLiniiNiw2_relation = value;
    }

    private System.Collections.Generic.List<Relation> wektorGNSS1_relation = new System.Collections.Generic.List<Relation>();
    public System.Collections.Generic.List<Relation> WektorGNSS1_relation
    {
      get => wektorGNSS1_relation;
      set => wektorGNSS1_relation = value;
    }

    private System.Collections.Generic.List<OS_WektorGNSS> wektorGNSS1 = new System.Collections.Generic.List<OS_WektorGNSS>();
    public System.Collections.Generic.List<OS_WektorGNSS> WektorGNSS1
    {
      get => wektorGNSS1;
      set => wektorGNSS1 = value;
    }
    
    /// <summary>
    /// Children are matched by local name. Each parse step reports its problems through the shared
    /// bledy list instead of throwing.
    /// </summary>
    public OS_PunktOsnowyWysokosciowej(XmlElement xmlElement) : base(xmlElement)
    {
      // A single nilReason is passed by ref to every reader, so each call can see the value left
      // by the previous child.
      NilReason? nilReason;
      nilReason = default(NilReason?);
      foreach (XmlElement child in xmlElement.ChildNodes.OfType<XmlElement>())
      {
        switch (child.LocalName)
        {
				// The names in this group are accepted without being read here. They only need to
				// be listed so that they do not reach the default branch.
				case "identifier":
				case "zbior":
				case "idIIP":
				case "nrPkt":
				case "nazwaPkt":
				case "startObiekt":
				case "cyklZyciaObiektu":
				case "koniecObiekt":
        case "idiip":
        case "obs1":
        case "idD":
        case "celh":
				case "nrGlow":
				case "stanPkt":
				case "typPkt":
				case "typZab":
				case "wysPkt":
				case "rodzajPkt":
				case "foto":
				case "godlo":
				case "szkic":
				case "szkicZesp":
				case "dataOstatniejAkt":
				case "waznyOd":
				case "geometria":
				case "metFiLa":
				case "typStab":
				case "klasaOsn":
				case "operatTech":
				case "ukladGeod":
            break;

          case "mH" : mH = new Distance(child, ref nilReason, ref bledy);
            break;
          case "typH":
            // An element with empty text is skipped, so a bare os:typH element adds no entry. Any
            // other text is looked up by name as an OS_RodzajWys, with catalogue code 506001 and
            // field "typH" passed to the lookup.
            if (!string.IsNullOrEmpty(child.GetStringFromXml(ref nilReason, ref bledy)))
              typH.Add(child.GetEnumByNameFromXml<OS_RodzajWys>(ref nilReason, ref bledy, 506001, this, "typH"));
            break;
          case "uH":
            if (!string.IsNullOrEmpty(child.GetStringFromXml(ref nilReason, ref bledy)))
              uH.Add(child.GetEnumByNameFromXml<BT_UkladWys>(ref nilReason, ref bledy, 506002, this, "uH"));
            break;
          // Each reference child becomes one Relation. Nothing here resolves it to an
          // OS_OdcinekLiniiNiwelacyjnej object.
          case "odcinekLiniiNiw2": OdcinekLiniiNiw2_relation.Add(new Relation(child, ref bledy));
            break;
          case "wektorGNSS1":
            wektorGNSS1_relation.Add(new Relation(child, ref bledy));
            break;
          default:
            // Any child name not listed above records catalogue error 300000, together with the
            // child's qualified name.
            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(300000), this, "OS_OgolnyPunktOsnowy", child.Name));
            break;
        }
      }


    }
    /// <summary>
    /// Errors appear in a fixed order: base errors, then relation errors, then the mH unit error.
    /// </summary>
    public override System.Collections.Generic.List<Blad> CheckConstraints(bool xml = false)
    {
      System.Collections.Generic.List<Blad> retList = new System.Collections.Generic.List<Blad>();
      retList.AddRange(base.CheckConstraints(xml));
      CheckErrorRelations(retList, xml);
      CheckErrorUoMmH(retList);

      return retList;
    }

    /// <summary>
    /// Returns only the relation errors and also appends them to bledy when bledy is not null. Null
    /// or empty lists add nothing.
    /// </summary>
    private System.Collections.Generic.List<Blad> CheckErrorRelations(
      System.Collections.Generic.List<Blad> bledy = null, bool xml = false)
    {
      System.Collections.Generic.List<Blad> retList = new System.Collections.Generic.List<Blad>();
      if (odcinekLiniiNiw2_relation != null && odcinekLiniiNiw2_relation.Count() != 0)
      {
        foreach(Relation p in odcinekLiniiNiw2_relation)
        {
          retList.AddRange(p.CheckConstraints(xml));
        }
      }

      if (wektorGNSS1_relation != null && wektorGNSS1_relation.Count() != 0)
      {
        foreach (Relation p in wektorGNSS1_relation)
        {
          retList.AddRange(p.CheckConstraints(xml));
        }
      }
      bledy?.AddRange(retList);
      return retList;
    }
    /// <summary>
    /// An absent mH is not reported here. A present mH in any unit other than UOM.m yields one
    /// 427008 error that carries the unit's text.
    /// </summary>
    private Blad CheckErrorUoMmH(System.Collections.Generic.List<Blad> bledy)
    {
      Blad blad = null;
      if (!(mH is null) && mH.Uom != UOM.m)
      {
        blad = new Blad(KatalogBledow.BladKatalogowy(427008), this, "mH", mH.Uom.ToString());
        bledy?.Add(blad);
      }

      return blad;
    }
    public override System.Xml.XmlElement ToXml(System.Xml.XmlDocument xmlDocument, bool migrateMode = false)
    {
      XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
      // Only the first os:OS_OgolnyPunktOsnowy element found under the base output is used. Every
      // element below is appended to it after the rename.
      XmlElement parentObject = (XmlElement) xmlElement.GetElementsByTagName("os:OS_OgolnyPunktOsnowy")[0];
      parentObject = (XmlElement) parentObject.RenameNode("os:OS_PunktOsnowyWysokosciowej", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");
      
      // When mH is null, no os:mH element is written at all.
      if (mH != null)
      {
        UOM? uom = MH?.Uom;
        parentObject.AppendXmlElement("os:mH", MH, "uom", uom.ToString());
      }

      if (typH != null && typH.Count > 0)
      {
        foreach (OS_RodzajWys? typVal in typH)
        {
          // Each list entry becomes its own element, in list order.
          parentObject.AppendXmlElement("os:typH", Dictionaries.GetName(typVal));
        }
      }

      if (uH != null && UH.Count > 0)
      {
        
        foreach (BT_UkladWys? uhVal in uH )
        {
          parentObject.AppendXmlElement("os:uH", Dictionaries.GetName(uhVal));
        }
      }

      // Migrate mode writes the hrefs exactly as parsed in the Relation lists. Otherwise it writes
      // the Href of each linked object.
      if (!migrateMode)
      {
        if (odcinekLiniiNiw2 != null && odcinekLiniiNiw2.Count > 0)
        {
          foreach (OS_OdcinekLiniiNiwelacyjnej oln2Val in odcinekLiniiNiw2)
          {
            parentObject.AppendXmlElement("os:odcinekLiniiNiw2", null, "xlink:href", oln2Val.Href);
          }
        }
        else
        {
          // When there are no references, one empty element is written, so os:odcinekLiniiNiw2
          // always appears at least once.
          parentObject.AppendXmlElement("os:odcinekLiniiNiw2");
        }
      }
      else
      {
        if (odcinekLiniiNiw2_relation != null && odcinekLiniiNiw2_relation.Count > 0)
        {
          foreach (Relation oln2rVal in odcinekLiniiNiw2_relation)
          {
            parentObject.AppendXmlElement("os:odcinekLiniiNiw2", null, "xlink:href", oln2rVal.Href);
          }
        }
        else
        {
          parentObject.AppendXmlElement("os:odcinekLiniiNiw2");
        }
      }

      // The GNSS vector references follow the same rule: object Hrefs normally, Relation hrefs in
      // migrate mode, and one empty element when the chosen list is null or empty.
      if (!migrateMode)
      {
        if (wektorGNSS1 != null && wektorGNSS1.Count > 0)
        {
          foreach (OS_WektorGNSS gnssVal in wektorGNSS1)
          {
            parentObject.AppendXmlElement("os:wektorGNSS1", null, "xlink:href", gnssVal.Href);
          }
        }
        else
        {
          parentObject.AppendXmlElement("os:wektorGNSS1");
        }
      }
      else
      {
        if (wektorGNSS1_relation != null && wektorGNSS1_relation.Count > 0)
        {
          foreach (Relation gnssvVal in wektorGNSS1_relation)
          {
            parentObject.AppendXmlElement("os:wektorGNSS1", null, "xlink:href", gnssvVal.Href);
          }
        }
        else
        {
          parentObject.AppendXmlElement("os:wektorGNSS1");
        }
      }
      return xmlElement;
    }
  }
}
