/*
 * Holds eight optional fields: three name fields, a text address or a PRG address point, e-mail,
 * telephone and a list of informacja strings. It is filled either from constructor arguments or by
 * parsing a wrapper XML element. CheckConstraints checks it for empty and conflicting values, and
 * ToXml writes it as ges:GES_DaneOsoby. A null field stands for an absent element: it is skipped
 * on output and passes the empty-value checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.PRG;

namespace GMLLib.GESUT
{
    public class GES_DaneOsoby : IToXml
    {
        /// <summary>
        /// adres and adresPRG are alternatives; CheckConstraints reports error 21003 when a
        /// non-empty adres and adresPRG are both set.
        /// </summary>
        private string adres;
        public string Adres { get { return adres; } set { adres = value; } }

        private PRG_PunktAdresowy adresPRG;
        public PRG_PunktAdresowy AdresPRG { get { return adresPRG; } set { adresPRG = value; } }

        private string email;
        public string Email { get { return email; } set { email = value; } }

        private string imieNazwisko;
        public string ImieNazwisko { get { return imieNazwisko; } set { imieNazwisko = value; } }

        /// <summary>
        /// Never null after either constructor; each repeated informacja element in XML adds one
        /// entry.
        /// </summary>
        private List<string> informacja = new List<string>();
        public List<string> Informacja { get { return informacja; } set { informacja = value; } }

        private string nazwaPelna;
        public string NazwaPelna { get { return nazwaPelna; } set { nazwaPelna = value; } }

        private string nazwaSkrocona;
        public string NazwaSkrocona { get { return nazwaSkrocona; } set { nazwaSkrocona = value; } }

        private string telefon;
        public string Telefon { get { return telefon; } set { telefon = value; } }

        /// <summary>
        /// Neither constructor adds to this list. The XML constructor writes to the list passed by
        /// ref, whose parameter hides this field.
        /// </summary>
        private List<Blad> bledy = new List<Blad>();

        public List<Blad> Bledy
        {
            get { return bledy; }
        }

        /// <summary>
        /// A null informacja is replaced by a new empty list so that later iteration works. A list
        /// that is passed in is stored by reference, so later changes by the caller show up here.
        /// </summary>
        public GES_DaneOsoby(string adres = null, PRG_PunktAdresowy adresPRG = null, string email = null, string imieNazwisko = null, List<string> informacja = null, string nazwaPelna = null, string nazwaSkrocona = null, string telefon = null)
        {
            this.adres = adres;
            this.adresPRG = adresPRG;
            this.email = email;
            this.imieNazwisko = imieNazwisko;
            if (informacja != null)
                this.informacja = informacja;
            else
                this.informacja = new List<string>();
            this.nazwaPelna = nazwaPelna;
            this.nazwaSkrocona = nazwaSkrocona;
            this.telefon = telefon;
        }

        /// <summary>
        /// xmlElement is the property element that wraps GES_DaneOsoby. If its inner text is empty,
        /// only its nilReason attribute is read into the caller's variable, and every field stays
        /// null with an empty informacja.
        /// </summary>
        public GES_DaneOsoby(XmlElement xmlElement, ref Nullable<NilReason> nilReason, ref List<Blad> bledy)
        {
            if (string.IsNullOrEmpty(xmlElement.InnerText))
            {
                nilReason = GMLLib.Extension.GetNilReasonAttributeFromXml(xmlElement, ref bledy);
                return;
            }

            // Shared by all child reads and never handed back to the caller.
            Nullable<NilReason> nilReasonChild;
            nilReasonChild = null;

            foreach (var xml in xmlElement.ChildNodes.OfType<XmlElement>())
                switch (xml.LocalName)
                {
                    // Children are accepted in any order, and a repeated single-valued element
                    // overwrites the earlier one.
                    case "GES_DaneOsoby":
                        foreach (var xmlE in xml.ChildNodes.OfType<XmlElement>())
                            switch (xmlE.LocalName)
                            {
                                case "adres":
                                    this.adres = GMLLib.Extension.GetStringFromXml(xmlE, ref nilReasonChild, ref bledy);
                                    break;
                                // Only PRG_PunktAdresowy children are parsed and other children
                                // are ignored; if there are several, the last one wins.
                                case "adresPRG":
                                    foreach (var xmlS in xmlE.ChildNodes.OfType<XmlElement>())
                                        if (xmlS.LocalName == "PRG_PunktAdresowy")
                                            this.adresPRG = new PRG_PunktAdresowy(xmlS, ref bledy);
                                    break;
                                // The XML element is named e-mail while the field is email.
                                case "e-mail":
                                    this.email = GMLLib.Extension.GetStringFromXml(xmlE, ref nilReasonChild, ref bledy);
                                    break;
                                case "imieNazwisko":
                                    this.imieNazwisko = GMLLib.Extension.GetStringFromXml(xmlE, ref nilReasonChild, ref bledy);
                                    break;
                                case "informacja":
                                    this.informacja.Add(GMLLib.Extension.GetStringFromXml(xmlE, ref nilReasonChild, ref bledy));
                                    break;
                                case "nazwaPelna":
                                    this.nazwaPelna = GMLLib.Extension.GetStringFromXml(xmlE, ref nilReasonChild, ref bledy);
                                    break;
                                case "nazwaSkrocona":
                                    this.nazwaSkrocona = GMLLib.Extension.GetStringFromXml(xmlE, ref nilReasonChild, ref bledy);
                                    break;
                                case "telefon":
                                    this.telefon = GMLLib.Extension.GetStringFromXml(xmlE, ref nilReasonChild, ref bledy);
                                    break;
                                // An unknown element inside GES_DaneOsoby gives error 10107 with
                                // its qualified name; an unexpected direct child of the wrapper
                                // gives error 10155.
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10107), this, "GES_DaneOsoby", xmlE.Name));
                                    break;
                            }
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10155), this, "GES_DaneOsoby", xml.Name));
                        break;
                }
        }

        /// <summary>
        /// A null field counts as absent and passes. Only a string that is set but empty is
        /// reported, with one error code per field, and each empty informacja entry gets its own
        /// error.
        /// </summary>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            if (adres != null && adres == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10108), this, "adres", ""));
            if (email != null && email == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10109), this, "email", ""));
            if (imieNazwisko != null && imieNazwisko == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10110), this, "imieNazwisko", ""));
            foreach (var item in informacja)
                if (item != null && item == string.Empty)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10111), this, "informacja", ""));
            if (nazwaPelna != null && nazwaPelna == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10112), this, "nazwaPelna", ""));
            if (nazwaSkrocona != null && nazwaSkrocona == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10113), this, "nazwaSkrocona", ""));
            if (telefon != null && telefon == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10114), this, "telefon", ""));

            // At least one name field must be non-empty. Because IsNullOrEmpty is used, an empty
            // imieNazwisko with the other two null yields both 10110 and this 21003.
            if (string.IsNullOrEmpty(imieNazwisko) && string.IsNullOrEmpty(nazwaPelna) && string.IsNullOrEmpty(nazwaSkrocona))
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(21003), this, new List<string>() { "imieNazwisko", "nazwaPelna", "nazwaSkrocona" }, new List<string>() { "", "", "" }));
            // The error lists both conflicting values, using the point's Id for adresPRG.
            if (!string.IsNullOrEmpty(adres) && adresPRG != null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(21003), this, new List<string>() { "adres", "adresPRG"}, new List<string>() { adres, adresPRG.Id }));

            return bledy;
        }

        /// <summary>
        /// Children are written in a fixed order that differs from field order: nazwaPelna,
        /// nazwaSkrocona, imieNazwisko, e-mail, telefon, adres, adresPRG, then one ges:informacja
        /// per list entry. Only null fields are skipped, so empty strings are still written.
        /// </summary>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement ges_daneOsoby = xmlDocument.CreateElement("ges", "GES_DaneOsoby", "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0");
            if (nazwaPelna != null) GMLLib.Extension.AppendXmlElement(ges_daneOsoby, "ges:nazwaPelna", nazwaPelna);
            if (nazwaSkrocona != null) GMLLib.Extension.AppendXmlElement(ges_daneOsoby, "ges:nazwaSkrocona", nazwaSkrocona);
            if (imieNazwisko != null) GMLLib.Extension.AppendXmlElement(ges_daneOsoby, "ges:imieNazwisko", imieNazwisko);
            if (email != null) GMLLib.Extension.AppendXmlElement(ges_daneOsoby, "ges:e-mail", email);
            if (telefon != null) GMLLib.Extension.AppendXmlElement(ges_daneOsoby, "ges:telefon", telefon);
            if (adres != null) GMLLib.Extension.AppendXmlElement(ges_daneOsoby, "ges:adres", adres);
            if (adresPRG != null) GMLLib.Extension.AppendXmlElement(ges_daneOsoby, "ges:adresPRG", adresPRG);
            // The property setter can store null, so the list is guarded before iterating.
            if (informacja != null)
            {
                foreach (var item in informacja)
                {
                    GMLLib.Extension.AppendXmlElement(ges_daneOsoby, "ges:informacja", item);
                }
            }

            return ges_daneOsoby;
        }
    }
}
