/*
 * Holds the GES_ObiektGESUT fields on top of the versioned base class, fills them from constructor
 * arguments or from a GML element, checks them and writes them back to XML. Parsing,
 * CheckConstraints and ToXml each call the base class first and then handle only their own fields.
 * ToXml relies on the base output holding a ges:GES_ObiektWersjonowany element, which it renames
 * and extends. Many values have a NilReason companion, and the presence checks count a value as
 * given when either the value or its nil reason is set.
 */
using GMLLib.GML;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{
    /// <summary>
    /// Abstract, so each concrete subclass inherits the parsing, checks and serialization below;
    /// CheckErrorKrotnoscZrodlo and CheckErrorKrotnoscEksploatacji are virtual and can be replaced
    /// there.
    /// </summary>
    public abstract class GES_ObiektGESUT : GES_ObiektWersjonowany

    {
        protected GES_Zrodlo? zrodlo;
        public GES_Zrodlo? Zrodlo { get => zrodlo; set => zrodlo = value; }

        protected GES_Istnienie? istnienie;
        public GES_Istnienie? Istnienie { get => istnienie; set => istnienie = value; }

        protected GES_Eksploatacja? eksploatacja;
        public GES_Eksploatacja? Eksploatacja { get => eksploatacja; set => eksploatacja = value; }
        /// <summary>
        /// Set instead of eksploatacja when the element is nil; CheckErrorKrotnoscEksploatacji and
        /// ToXml treat either one as the element being present.
        /// </summary>
        protected NilReason? eksploatacja_nilReason = null;
        public NilReason? Eksploatacja_nilReason { get => eksploatacja_nilReason; set => eksploatacja_nilReason = value; }

        /// <summary>
        /// Starts empty so Add during XML parsing needs no null check; both constructors also keep
        /// this list non-null.
        /// </summary>
        protected List<BT_IdMaterialu> idMaterialu = new List<BT_IdMaterialu>();
        public List<BT_IdMaterialu> IdMaterialu { get => idMaterialu; set => idMaterialu = value; }

        protected DateTime? dataPomiaru;
        public DateTime? DataPomiaru { get => dataPomiaru; set => dataPomiaru = value; }
        protected NilReason? dataPomiaru_nilReason = null;
        public NilReason? DataPomiaru_nilReason { get => dataPomiaru_nilReason; set => dataPomiaru_nilReason = value; }

        protected GES_DaneOsoby przedstawiciel;
        public GES_DaneOsoby Przedstawiciel { get => przedstawiciel; set => przedstawiciel = value; }
        protected NilReason? przedstawiciel_nilReason = null;
        public NilReason? Przedstawiciel_nilReason { get => przedstawiciel_nilReason; set => przedstawiciel_nilReason = value; }

        protected GES_DaneOsoby wladajacy;
        public GES_DaneOsoby Wladajacy { get => wladajacy; set => wladajacy = value; }
        protected NilReason? wladajacy_nilReason = null;
        public NilReason? Wladajacy_nilReason { get => wladajacy_nilReason; set => wladajacy_nilReason = value; }

        protected String idBranzowy;
        public string IdBranzowy { get => idBranzowy; set => idBranzowy = value; }
        protected NilReason? idBranzowy_nilReason = null;
        public NilReason? IdBranzowy_nilReason { get => idBranzowy_nilReason; set => idBranzowy_nilReason = value; }

        protected String idUzgodnienia;
        public string IdUzgodnienia { get => idUzgodnienia; set => idUzgodnienia = value; }
        protected NilReason? idUzgodnienia_nilReason = null;
        public NilReason? IdUzgodnienia_nilReason { get => idUzgodnienia_nilReason; set => idUzgodnienia_nilReason = value; }

        protected List<String> dokument = new List<String>();
        public List<string> Dokument { get => dokument; set => dokument = value; }

        protected List<String> informacja = new List<String>();
        public List<string> Informacja { get => informacja; set => informacja = value; }

        /// <summary>
        /// The resolved object, used by ToXml in normal mode; korytarzPrzesylowy_relation holds the
        /// reference read from XML and is used in migrate mode, and the XML constructor fills only
        /// the relation.
        /// </summary>
        protected GES_KorytarzPrzesylowy korytarzPrzesylowy;
        public GES_KorytarzPrzesylowy KorytarzPrzesylowy { get => korytarzPrzesylowy; set => korytarzPrzesylowy = value; }
        protected Relation korytarzPrzesylowy_relation;
        public Relation KorytarzPrzesylowy_relation { get => korytarzPrzesylowy_relation; set => korytarzPrzesylowy_relation = value; }
        
        protected List<GES_PunktOOkreslonejWysokosci> rodzajPunkt = new List<GES_PunktOOkreslonejWysokosci>();
        /// <summary>
        /// Unlike the other list properties, this setter turns null into an empty list, so callers
        /// and ToXml can iterate RodzajPunkt without a null check.
        /// </summary>
        public List<GES_PunktOOkreslonejWysokosci> RodzajPunkt { get => rodzajPunkt; set { if (value is null) value = new List<GES_PunktOOkreslonejWysokosci>(); rodzajPunkt = value; } }
        /// <summary>
        /// References read from the rodzajPunkt elements; the XML constructor fills this list, not
        /// rodzajPunkt itself.
        /// </summary>
        protected List<Relation> rodzajPunkt_relation = new List<Relation>();
        public List<Relation> RodzajPunkt_relation { get => rodzajPunkt_relation; set => rodzajPunkt_relation = value; }
        
        /// <summary>
        /// Builds an object from values in code; the relation fields keep their defaults, so ToXml
        /// in migrate mode writes no korytarzPrzesylowy or rodzajPunkt links for it unless they are
        /// assigned later.
        /// </summary>
        public GES_ObiektGESUT(String gmlId,Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, GES_Istnienie? istnienie, GES_DaneOsoby przedstawiciel, GES_DaneOsoby wladajacy, String idBranzowy, String idUzgodnienia, DateTime? dataPomiaru = null, DateTime? koniecObiekt = null, GES_Zrodlo? zrodlo = null, GES_Eksploatacja? eksploatacja = null, NilReason? eksploatacja_nilReason = null, List<BT_IdMaterialu> idMaterialu = null, NilReason? przedstawiciel_nilReason = null, NilReason? wladajacy_nilReason = null, NilReason? idBranzowy_nilReason = null, NilReason? idUzgodnienia_nilReason = null, List<String> dokument = null, List<String> informacja = null, GES_KorytarzPrzesylowy korytarzPrzesylowy = null, List<GES_PunktOOkreslonejWysokosci> rodzajPunkt = null) : base(gmlId,identifier, idIIP, startObiekt, cyklZyciaObiektu, koniecObiekt)
        {
            this.dataPomiaru = dataPomiaru;
            this.zrodlo = zrodlo;
            this.istnienie = istnienie;
            this.eksploatacja_nilReason = eksploatacja_nilReason;
            this.eksploatacja = eksploatacja;
            // Null list arguments become fresh empty lists, so later Add calls and the loops in
            // CheckConstraints and ToXml never meet a null list from here.
            if (!(idMaterialu is null)) this.idMaterialu = idMaterialu; else this.idMaterialu = new List<BT_IdMaterialu>();
            this.przedstawiciel_nilReason = przedstawiciel_nilReason;
            this.przedstawiciel = przedstawiciel;
            this.wladajacy_nilReason = wladajacy_nilReason;
            this.wladajacy = wladajacy;
            this.idBranzowy_nilReason = idBranzowy_nilReason;
            this.idBranzowy = idBranzowy;
            this.idUzgodnienia_nilReason = idUzgodnienia_nilReason;
            this.idUzgodnienia = idUzgodnienia;
            if (dokument != null) this.dokument = dokument; else this.dokument = new List<String>();
            if (informacja != null) this.informacja = informacja; else this.informacja = new List<String>();
            this.korytarzPrzesylowy = korytarzPrzesylowy;
            if (rodzajPunkt != null) this.rodzajPunkt = rodzajPunkt; else this.rodzajPunkt = new List<GES_PunktOOkreslonejWysokosci>();

        }
        /// <summary>
        /// Reads the child elements by local name after the base constructor has read its own;
        /// names not listed fall through the switch and are ignored, and parse problems go to the
        /// helpers through ref bledy.
        /// </summary>
        public GES_ObiektGESUT(XmlElement xmlElement) : base(xmlElement)
        {
            // Scratch nil reason for zrodlo, istnienie, dokument and informacja; it is shared by
            // those calls and its value is not stored on the object.
            NilReason? nilReason = null;
            foreach (var childNode in xmlElement.ChildNodes.OfType<XmlElement>())
                switch (childNode.LocalName)
                {

                    case "zrodlo":
                        this.zrodlo = childNode.GetEnumByNameFromXml<GES_Zrodlo>(ref nilReason, ref bledy, 300004, this, "zrodlo");

                        break;

                    case "istnienie":
                        this.istnienie = childNode.GetEnumByNameFromXml<GES_Istnienie>(ref nilReason, ref bledy, 300005, this, "istnienie");

                        break;

                    case "eksploatacja":
                        this.eksploatacja = childNode.GetEnumByNameFromXml<GES_Eksploatacja>(ref this.eksploatacja_nilReason, ref bledy, 300007, this, "eksploatacja");

                        break;

                    // Each repeated idMaterialu element adds one entry, so the list follows
                    // document order.
                    case "idMaterialu":
                        idMaterialu.Add(new BT_IdMaterialu(childNode, ref bledy));

                        break;

                    case "dataPomiaru":
                        this.dataPomiaru = childNode.GetDateTimeFromXml(ref this.dataPomiaru_nilReason, ref bledy);

                        break;

                    case "przedstawiciel":
                        // The GES_DaneOsoby constructor gets przedstawiciel_nilReason by ref, so
                        // it can record the nil reason directly on this object; wladajacy below
                        // works the same way.
                        przedstawiciel = new GES_DaneOsoby(childNode, ref przedstawiciel_nilReason, ref bledy);
                       
                        break;

                    case "wladajacy":
                        wladajacy= new GES_DaneOsoby(childNode, ref wladajacy_nilReason, ref bledy);

                        break;

                    case "idBranzowy":
                        // Value and nil reason land in separate fields; CheckErrorPustyidBranzowy
                        // later accepts either of them.
                        this.idBranzowy = (string)childNode.GetStringFromXml(ref this.idBranzowy_nilReason, ref bledy);

                        break;

                    case "idUzgodnienia":
                        this.idUzgodnienia = (string)childNode.GetStringFromXml(ref this.idUzgodnienia_nilReason, ref bledy);

                        break;

                    case "dokument":
                        // Whatever the helper returns, even null or an empty string, is added;
                        // CheckErrorDokumentyPuste then reports such entries.
                        dokument.Add(childNode.GetStringFromXml(ref nilReason, ref bledy));

                        break;

                    case "informacja":
                        informacja.Add((string)childNode.GetStringFromXml(ref nilReason, ref bledy));

                        break;

                    case "korytarzPrzesylowy":
                        // Only the reference is kept; korytarzPrzesylowy stays null, so outside
                        // migrate mode ToXml writes no link for it unless that property is
                        // assigned.
                        this.korytarzPrzesylowy_relation = new Relation(childNode,ref bledy);

                        break;

                    case "rodzajPunkt":
                        // Each rodzajPunkt element adds one Relation, in document order.
                        rodzajPunkt_relation.Add(new Relation(childNode, ref bledy));

                        break;

                   
                }
        }

        /// <summary>
        /// Builds the list in a fixed order: base errors, each rodzajPunkt reference, each material
        /// id, the korytarzPrzesylowy reference, then the catalogue checks below; the xml flag is
        /// only passed down.
        /// </summary>
        public override List<Blad> CheckConstraints(Boolean xml = false)
        {
            List<Blad> errorList = new List<Blad>();
            errorList.AddRange(base.CheckConstraints(xml));

            // The RodzajPunkt_relation setter accepts null, hence this test.
            if (this.rodzajPunkt_relation!=null)
            {
                foreach (var rodzajPunkt in this.rodzajPunkt_relation)
                {
                    errorList.AddRange(rodzajPunkt.CheckConstraints(xml));
                }
            }

                    // The type test also skips null entries, because is yields false for null.
                    foreach  (var iddmaterialu in this.IdMaterialu)
                if (iddmaterialu is BT_IdMaterialu) errorList.AddRange(iddmaterialu.CheckConstraints(xml));

            if (this.korytarzPrzesylowy_relation != null)
                errorList.AddRange(this.korytarzPrzesylowy_relation.CheckConstraints(xml));

            // Return values are ignored here; each check reports by appending to errorList.
            CheckErrorPusteIstnienie(errorList);
            CheckErrorIdBranzowyPusty(errorList);
            CheckErrorIdUzgodnieniaPusty(errorList);
            CheckErrorInformacjePuste(errorList);
            CheckErrorDokumentyPuste(errorList);
            CheckErrorPusteIdUzgodnienia(errorList);
            CheckErrorPustyidBranzowy(errorList);
            CheckErrorPustyWladajacy(errorList);
            CheckErrorPustyPrzedstawiciel(errorList);
            CheckErrorObiektProjektowany(errorList);
            CheckErrorKrotnoscEksploatacji(errorList);
            CheckErrordataPomiaru(errorList);
            CheckErrorKrotnoscZrodlo(errorList);

            return errorList;
        }

        /// <summary>
        /// The base version reports error 300019 whenever zrodlo has no value.
        /// </summary>
        protected virtual Blad CheckErrorKrotnoscZrodlo(List<Blad> bledy = null)
        {
            if (this.zrodlo is null)
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(300019), this, "eksploatacja", eksploatacja.ToString());
                if (bledy != null) bledy.Add(error);
                return error;
            }
            return null;
        }

        /// <summary>
        /// When istnienie is projektowany or wBudowie, eksploatacja must be absent (no value and no
        /// nil reason); for any other istnienie, including none, a value or a nil reason is
        /// required. Example: istnienie wBudowie with eksploatacja_nilReason set gives 300018, and
        /// istnienie unset with both empty also gives 300018.
        /// </summary>
        protected virtual Blad CheckErrorKrotnoscEksploatacji(List<Blad> bledy = null)
        {
            Boolean error = (this.istnienie == GES_Istnienie.projektowany || this.istnienie == GES_Istnienie.wBudowie);

            // The left operand catches a missing eksploatacja outside those two states, the right
            // one a present eksploatacja inside them.
            if (!(this.eksploatacja != null || this.eksploatacja_nilReason != null || error) || (error && (this.eksploatacja != null || this.eksploatacja_nilReason != null)))
            {
                Blad error1 = new Blad(KatalogBledow.BladKatalogowy(300018), this, "eksploatacja", eksploatacja.ToString());
                if (bledy != null) bledy.Add(error1);
                return error1;
            }
            return null;
        }

        /// <summary>
        /// Requires dataPomiaru when zrodlo is pomiarNaOsnowe, pomiarWykrywaczemPrzewodow or
        /// dokumentacjaZWytyczenia; unlike the presence checks, a nil reason alone does not satisfy
        /// it.
        /// </summary>
        protected Blad CheckErrordataPomiaru(List<Blad> bledy = null)
        {

            if (this.dataPomiaru == null && (this.zrodlo == GES_Zrodlo.pomiarNaOsnowe || this.zrodlo == GES_Zrodlo.pomiarWykrywaczemPrzewodow || this.zrodlo == GES_Zrodlo.dokumentacjaZWytyczenia))
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(300017), this, "dataPomiaru", dataPomiaru.ToString());
                if (bledy != null) bledy.Add(error);
                return error;
            }
            return null;
        }

        /// <summary>
        /// For istnienie projektowany, zrodlo, przedstawiciel and a non-empty idUzgodnienia are all
        /// required; a single error 300016 lists all three fields with their current values,
        /// whichever one is missing. Example: zrodlo and przedstawiciel set but idUzgodnienia ""
        /// still gives one error.
        /// </summary>
        protected Blad CheckErrorObiektProjektowany(List<Blad> bledy = null)
        {
            Boolean error = (this.istnienie.HasValue && this.istnienie==GES_Istnienie.projektowany && (this.zrodlo == null || this.przedstawiciel == null || string.IsNullOrEmpty(idUzgodnienia)));

            if (error)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300016), this, new List<string>() { "zrodlo", "przedstawiciel", "idUzgodnienia" } ,new List<string>() { "zrodlo: "+this.zrodlo.ToString() + ", przedstawiciel: "+this.przedstawiciel?.ToString()+ ",idUzgodnienia: "+this.idUzgodnienia});
                if (bledy != null) bledy.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// Reports one error 300014 for each null or empty entry, both appending it to bledy and
        /// returning it in the list; an empty dokument list yields no errors.
        /// </summary>
        protected List<Blad> CheckErrorDokumentyPuste(List<Blad> bledy = null)
        {
            List<Blad> bledyLista = new List<Blad>();
            foreach (var doc in this.dokument)
            {
                Boolean error = (string.IsNullOrEmpty(doc));

                if (error)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(300014), this, "dokument", "");
                    if (bledy != null) bledy.Add(blad);
                    bledyLista.Add(blad);
                }
            }
             return bledyLista;
        }

        /// <summary>
        /// Same rule for informacja with error 300015; the field name written into the error is
        /// "inf".
        /// </summary>
        protected List<Blad> CheckErrorInformacjePuste(List<Blad> bledy = null)
        {
            List<Blad> bledyLista = new List<Blad>();
            foreach (var info in this.informacja)
            {
                Boolean error = (string.IsNullOrEmpty(info));

                if (error)
                {
                    Blad blad = new Blad(KatalogBledow.BladKatalogowy(300015), this, "inf", "");
                    if (bledy != null) bledy.Add(blad);
                    bledyLista.Add(blad);
                }
            }
            return bledyLista;
        }

        /// <summary>
        /// Catches an idUzgodnienia that is present but empty (300013); null is handled by
        /// CheckErrorPusteIdUzgodnienia, so one value never triggers both.
        /// </summary>
        protected Blad CheckErrorIdUzgodnieniaPusty(List<Blad> bledy = null)
        {
            Boolean error = (this.idUzgodnienia != null && this.idUzgodnienia.Equals(string.Empty));

            if (error)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300013), this, "idUzgodnienia", "");
                if (bledy != null) bledy.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// Same split for idBranzowy: an empty string gives 300012 here, null without a nil reason
        /// gives 300010 in CheckErrorPustyidBranzowy.
        /// </summary>
        protected Blad CheckErrorIdBranzowyPusty(List<Blad> bledy = null)
        {
            Boolean error = (this.idBranzowy != null && this.idBranzowy.Equals(string.Empty));

            if (error)
            {
                Blad blad =new Blad(KatalogBledow.BladKatalogowy(300012), this, "idBranzowy", "");
                if (bledy != null) bledy.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// istnienie has no nil reason companion, so null is reported as 300006.
        /// </summary>
        protected Blad CheckErrorPusteIstnienie(List<Blad> bledy = null)
        {
            Boolean error = (this.istnienie == null);

            if (error)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300006), this, "istnienie", "");
                if (bledy != null) bledy.Add(blad);
                return blad;
            }
            return null;
        }
        /// <summary>
        /// Missing means no GES_DaneOsoby and no nil reason; a nil reason alone counts as present.
        /// </summary>
        protected Blad CheckErrorPustyPrzedstawiciel(List<Blad> bledy = null)
        {
            Boolean error = (this.przedstawiciel==null && this.przedstawiciel_nilReason == null);

            if (error)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300008), this, "przedstawiciel", "null");
                if (bledy != null) bledy.Add(blad);
                return blad;
            }
            return null;
        }
        /// <summary>
        /// Complements CheckErrorIdUzgodnieniaPusty: error 300011 only when idUzgodnienia is null
        /// and has no nil reason.
        /// </summary>
        protected Blad CheckErrorPusteIdUzgodnienia(List<Blad> bledy = null)
        {
            Boolean error = (this.idUzgodnienia == null && this.idUzgodnienia_nilReason==null);

            if (error)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300011), this, "idUzgodnienia", "null");
                if (bledy != null) bledy.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// Same presence rule as for przedstawiciel, with error 300009.
        /// </summary>
        protected Blad CheckErrorPustyWladajacy(List<Blad> bledy = null)
        {
            Boolean error = (this.wladajacy == null && this.wladajacy_nilReason == null);

            if (error)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300009), this, "wladajacy", "null");
                if (bledy != null) bledy.Add(blad);
                return blad;
            }
            return null;
        }

        protected Blad CheckErrorPustyidBranzowy(List<Blad> bledy = null)
        {
            Boolean error = (this.idBranzowy == null && this.idBranzowy_nilReason == null);

            if (error)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(300010), this, "idBranzowy", "null");
                if (bledy != null) bledy.Add(blad);
                return blad;
            }
            return null;
        }

        /// <summary>
        /// Appends this class's elements after the versioned fields written by the base class, so
        /// the output holds the base fields, then zrodlo through informacja in the order below,
        /// then the links.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, Boolean migrateMode = false)
        {
            XmlElement result = base.ToXml(xmlDocument, migrateMode);

            // Depends on GES_ObiektWersjonowany.ToXml producing this exact tag; the node returned
            // by RenameNode is kept because every later append must go to the renamed element.
            XmlElement childElement = (XmlElement)result.GetElementsByTagName("ges:GES_ObiektWersjonowany")[0];
            childElement = (XmlElement)childElement.RenameNode("ges:GES_ObiektGESUT", "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0");

            // zrodlo is written only when set, while istnienie below is written unconditionally.
            if (zrodlo.HasValue)
                childElement.AppendXmlElement("ges:zrodlo", Dictionaries.GetName(zrodlo));

            childElement.AppendXmlElement("ges:istnienie", Dictionaries.GetName(istnienie));

            // Written when either the value or its nil reason exists, matching the presence rule
            // in CheckErrorKrotnoscEksploatacji.
            if (eksploatacja.HasValue || eksploatacja_nilReason.HasValue)
                childElement.AppendXmlElement("ges:eksploatacja", Dictionaries.GetName(eksploatacja), nilReason: eksploatacja_nilReason);

            if (idMaterialu != null)
                foreach(var idmaterialu in idMaterialu)
            childElement.AppendXmlElement("ges:idMaterialu", idmaterialu);

            if (dataPomiaru.HasValue || dataPomiaru_nilReason.HasValue)
                childElement.AppendXmlElement("ges:dataPomiaru", dataPomiaru.Krotka(), nilReason: dataPomiaru_nilReason);

            // These four are appended even when null, each with its nil reason passed along to
            // AppendXmlElement.
            childElement.AppendXmlElement("ges:przedstawiciel", przedstawiciel, nilReason: przedstawiciel_nilReason);

            childElement.AppendXmlElement("ges:wladajacy", wladajacy, nilReason: wladajacy_nilReason);

            childElement.AppendXmlElement("ges:idBranzowy", idBranzowy, nilReason: idBranzowy_nilReason);

            childElement.AppendXmlElement("ges:idUzgodnienia", idUzgodnienia, nilReason: idUzgodnienia_nilReason);
            
            // Each list entry becomes its own repeated element, in list order.
            if (dokument != null)
                foreach (var doc in dokument)
                    childElement.AppendXmlElement("ges:dokument", doc);

            if (informacja != null)
                foreach (var inf in informacja)
                    childElement.AppendXmlElement("ges:informacja", inf);

            // Normal mode links the resolved objects by their Id, and migrate mode writes the
            // Relation references kept from parsing, so an object read from XML keeps its links in
            // normal mode only if the objects were assigned. Example: an Id of "K1" becomes
            // xlink:href "urn:pzgik:id:K1".
            if (!migrateMode)
            {
                if (korytarzPrzesylowy != null)
                    childElement.AppendXmlElement("ges:korytarzPrzesylowy", null, "xlink:href", "urn:pzgik:id:" + korytarzPrzesylowy.Id);

                if (rodzajPunkt != null)
                    foreach (var punkt in rodzajPunkt)
                    childElement.AppendXmlElement("ges:rodzajPunkt", null, "xlink:href", "urn:pzgik:id:" + punkt.Id);
            }
            else
            {
                if (korytarzPrzesylowy_relation != null)
                    childElement.AppendXmlElement("ges:korytarzPrzesylowy", null, "xlink:href", "urn:pzgik:id:" + korytarzPrzesylowy_relation.Id);

                if (rodzajPunkt_relation != null)
                    foreach (var punkt in rodzajPunkt_relation)
                        childElement.AppendXmlElement("ges:rodzajPunkt", null, "xlink:href", "urn:pzgik:id:" + punkt.Id);

            }

            return result;
        }
    }
}
