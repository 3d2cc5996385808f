/*
 * Represents an entity in the land register that groups several members: institutions, natural
 * persons and married couples. It also holds a full name, a short name, a REGON value, a status
 * and a link to a registered-office address. It can be built from values or read from an XML
 * element, checked by GetEntries, and written back by ToXmlElement. The base class handles the
 * shared parts in each of these three paths, and this class adds its own fields on top. The
 * constructors, properties and both XML methods all read and write the same private fields, so a
 * value read from XML is serialized back unchanged unless a setter replaces it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib2;
using GMLLib2.GML;
using App.Geometry;
using App.Localization;

namespace GMLLib2.EGiB {
    /// <summary>
    /// Klasa reprezentuje informacje o podmiocie ewidencji nieruchomości, który nie jest osobą fizyczną. 
    /// </summary>
    public class EGB_PodmiotGrupowy : EGB_Podmiot, IEntrySource {
        
        private string nazwaPelna;
        
        private System.Nullable<EGB_StatusPodmiotuEwid> status;
        
        private string nazwaSkrocona;
        
        private string regon;
        
        /// <summary>
        /// The three member lists start empty, so a newly built object can be counted and iterated
        /// in GetEntries and ToXmlElement without a null check.
        /// </summary>
        private ReferenceList<EGB_PodmiotGrupowy, EGB_Instytucja> instytucja = new ReferenceList<EGB_PodmiotGrupowy, EGB_Instytucja>();
        
        private ReferenceList<EGB_PodmiotGrupowy, EGB_OsobaFizyczna> osobaFizyczna4 = new ReferenceList<EGB_PodmiotGrupowy, EGB_OsobaFizyczna>();
        
        private ReferenceList<EGB_PodmiotGrupowy, EGB_Malzenstwo> malzenstwo3 = new ReferenceList<EGB_PodmiotGrupowy, EGB_Malzenstwo>();

        /// <summary>
        /// Unlike the lists, this reference starts null and stays null until set. ToXmlElement
        /// skips it while it is null.
        /// </summary>
        private Reference<EGB_PodmiotGrupowy, EGB_AdresPodmiotu> adresSiedziby;

        /// <summary>
        /// Konstruktor tworzący obiekt klasy EGB_PodmiotGrupowy.
        /// </summary>
        public EGB_PodmiotGrupowy(EGB_IdentyfikatorIIP id, DateTime? poczatekWersjiObiektu, DateTime? poczatekWersjiObiektuPrzestrzennego, EGB_StatusPodmiotuEwid? status, DateTime? koniecWersjiObiektu = null, DateTime? koniecWersjiObiektuPrzestrzennego = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokumenty = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operaty = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> poczatkowyProcesPrzetwarzania = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> koncowyProcesPrzetwarzania = null, string nazwaPelna = null, string nazwaSkrocona = null, string regon = null, ReferenceList<EGB_PodmiotGrupowy, EGB_Instytucja> instytucja = null, ReferenceList<EGB_PodmiotGrupowy, EGB_OsobaFizyczna> osobaFizyczna4 = null, ReferenceList<EGB_PodmiotGrupowy, EGB_Malzenstwo> malzenstwo3 = null, Reference<EGB_PodmiotGrupowy, EGB_AdresPodmiotu> adresSiedziby = null) : base(id, poczatekWersjiObiektu, poczatekWersjiObiektuPrzestrzennego, koniecWersjiObiektu, koniecWersjiObiektuPrzestrzennego, dokumenty, operaty, poczatkowyProcesPrzetwarzania, koncowyProcesPrzetwarzania) {
            // The base constructor has already stored the identifier, version dates, documents,
            // operats and change references. Only the fields of this class are filled here.
            this.nazwaPelna = nazwaPelna;
            this.nazwaSkrocona = nazwaSkrocona;
            this.regon = regon;
            this.status = status;
            // The given lists are not stored as they are. Their items are passed to
            // AddRangeIfNotNull on the field's own list. Because the field is never reassigned, a
            // null argument leaves the field holding its initial empty list.
            GmlXmlExtensions.AddRangeIfNotNull(this.instytucja, instytucja);
            GmlXmlExtensions.AddRangeIfNotNull(this.osobaFizyczna4, osobaFizyczna4);
            GmlXmlExtensions.AddRangeIfNotNull(this.malzenstwo3, malzenstwo3);
            this.adresSiedziby = adresSiedziby;
        }

        /// <summary>
        /// The base constructor parses the shared elements first. This loop then checks each direct
        /// child element by local name. Names that match nothing are ignored. When e is null, every
        /// field keeps its default value.
        /// </summary>
        public EGB_PodmiotGrupowy(XmlElement e) : base(e) {
            if ((e != null)) {
                foreach (XmlElement c in e.ChildNodes.OfType<XmlElement>()) {
                    string localName = c.LocalName;
                    if ((localName == StringTable.GetCachedText1156())) {
                        // If a scalar element appears more than once, each later one overwrites
                        // the earlier value. Repeated member elements instead add one more
                        // reference each.
                        this.nazwaPelna = GmlXmlExtensions.InnerTextOrEmpty(c);
                    }
                    else {
                        if ((localName == StringTable.GetCachedText1157())) {
                            this.nazwaSkrocona = GmlXmlExtensions.InnerTextOrEmpty(c);
                        }
                        else {
                            if ((localName == StringTable.GetCachedText1158())) {
                                this.regon = GmlXmlExtensions.InnerTextOrEmpty(c);
                            }
                            else {
                                if ((localName == StringTable.CachedText856())) {
                                    // The status element's content is converted to the enum by
                                    // ParseEnumValue.
                                    this.status = GmlXmlExtensions.ParseEnumValue<EGB_StatusPodmiotuEwid>(c);
                                }
                                else {
                                    if ((localName == StringTable.GetCachedText1159())) {
                                        this.instytucja.Add(new Reference<EGB_PodmiotGrupowy, EGB_Instytucja>(c));
                                    }
                                    else {
                                        if ((localName == StringTable.GetCachedText1160())) {
                                            this.osobaFizyczna4.Add(new Reference<EGB_PodmiotGrupowy, EGB_OsobaFizyczna>(c));
                                        }
                                        else {
                                            if ((localName == StringTable.GetCachedText1161())) {
                                                this.malzenstwo3.Add(new Reference<EGB_PodmiotGrupowy, EGB_Malzenstwo>(c));
                                            }
                                            else {
                                                // Any of four element names is accepted as the
                                                // office address. If several are present, the last
                                                // one in document order wins.
                                                if ((localName == StringTable.GetCachedText1162()) || (localName == StringTable.GetCachedText1163()) || (localName == StringTable.GetCachedText1164()) || (localName == StringTable.GetCachedText1165())) {
                                                    this.adresSiedziby = new Reference<EGB_PodmiotGrupowy, EGB_AdresPodmiotu>(c);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Class name reported to the base code, taken from the string table.
        /// </summary>
        public override string NazwaKlasy => StringTable.GetCachedText431();

        /// <summary>
        /// Pełna nazwa podmiotu grupowego
        /// </summary>
        public string NazwaPelna {
            get => this.nazwaPelna;
            set => this.nazwaPelna = value;
        }

        /// <summary>
        /// Skrócona nazwa podmiotu grupowego.
        /// </summary>
        public string NazwaSkrocona {
            get => this.nazwaSkrocona;
            set => this.nazwaSkrocona = value;
        }

        /// <summary>
        /// Numer identyfikacyjny REGON.
        /// </summary>
        public string Regon {
            get => this.regon;
            set => this.regon = value;
        }

        /// <summary>
        /// Status podmiotu.
        /// </summary>
        public EGB_StatusPodmiotuEwid? Status {
            get => this.status;
            set => this.status = value;
        }

        /// <summary>
        /// Lista instytucji powiązanych z obiektem.
        /// </summary>
        public ReferenceList<EGB_PodmiotGrupowy, EGB_Instytucja> Instytucja {
            get => this.instytucja;
            set => this.instytucja = value;
        }

        /// <summary>
        /// Lista osób fizycznych powiązanych z obiektem.
        /// </summary>
        public ReferenceList<EGB_PodmiotGrupowy, EGB_OsobaFizyczna> OsobaFizyczna4 {
            get => this.osobaFizyczna4;
            set => this.osobaFizyczna4 = value;
        }

        /// <summary>
        /// Lista małżeństw powiązanych z obiektem.
        /// </summary>
        public ReferenceList<EGB_PodmiotGrupowy, EGB_Malzenstwo> Malzenstwo3 {
            get => this.malzenstwo3;
            set => this.malzenstwo3 = value;
        }

        /// <summary>
        /// Referencja do adresu siedziby podmiotu.
        /// </summary>
        public Reference<EGB_PodmiotGrupowy, EGB_AdresPodmiotu> AdresSiedziby {
            get => this.adresSiedziby;
            set {
                // The old reference is detached before the new one is stored. The null-conditional
                // call lets the first assignment, when nothing is stored yet, go through.
                this.adresSiedziby?.Detach();
                this.adresSiedziby = value;
            }
        }

        /// <summary>
        /// Metoda wykonuje sprawdzenie poprawności logicznej obiektu.
        /// </summary>
        /// <returns>Kolekcja błędów walidacji</returns>
        public override IEnumerable<ValidationError> GetEntries() {
            // Errors found by the base class are re-tagged with this object as their source, so
            // they point to the group entity and not to the base part alone.
            foreach (ValidationError error in base.GetEntries()) {
                yield return error.WithSource(this);
            }
            // Counts the members of all three kinds together. For example, one institution, zero
            // persons and zero marriages give 1, which is below 2, so error 120 is produced. Its
            // message is formatted with the three separate counts 1, 0 and 0. Two members of any
            // mix pass the check.
            int count = (this.instytucja.Count + (this.osobaFizyczna4.Count + this.malzenstwo3.Count));
            if ((count < 2)) {
                yield return new ValidationError(120, this, StringTable.GetCachedText1292(), string.Format(StringTable.CachedText569(), this.instytucja.Count, this.osobaFizyczna4.Count, this.malzenstwo3.Count), null, null, null, null);
            }
            // A missing status becomes 0. Because 0 is neither 32 nor 33, an object with no status
            // also gets error 121, reported with the text "0".
            int integer = (this.status.HasValue ? ((int)this.status.Value) : 0);
            bool number = !((integer == 32));
            bool period = !((integer == 33));
            // The error is produced only when the status is neither 32 nor 33, so those two are
            // the only values that pass.
            if ((number && period)) {
                yield return new ValidationError(121, this, StringTable.CachedText856(), integer.ToString(), null, null, null, null);
            }
        }

        /// <summary>
        /// Metoda serializująca obiekt do struktury XmlElement.
        /// </summary>
        /// <param name="document">Dokument Xml</param>
        /// <returns>The <see cref="XmlElement" /></returns>
        public override XmlElement ToXmlElement(XmlDocument document) {
            // The base class builds the complete element. Its first descendant with the given tag
            // name is then renamed, and the fields of this class are appended to that child.
            XmlElement e = base.ToXmlElement(document);
            XmlElement targetEGB_PodmiotGrupowy = ((XmlElement)(e.GetElementsByTagName(StringTable.CachedText895())[0]));
            // The result of RenameElement is stored back into the variable, so the appends below
            // go to the element it returns.
            targetEGB_PodmiotGrupowy = ((XmlElement)(GmlXmlExtensions.RenameElement(targetEGB_PodmiotGrupowy, StringTable.GetCachedText1166(), StringTable.GetCachedText029())));
            // The full and short names are written only when they are non-null. Regon and status
            // are passed to AppendGmlElement as they are, even when null.
            if ((this.nazwaPelna != null)) {
                GmlXmlExtensions.AppendGmlElement(targetEGB_PodmiotGrupowy, StringTable.GetCachedText1167(), this.nazwaPelna, null, null, null, null, null);
            }
            if ((this.nazwaSkrocona != null)) {
                GmlXmlExtensions.AppendGmlElement(targetEGB_PodmiotGrupowy, StringTable.GetCachedText1168(), this.nazwaSkrocona, null, null, null, null, null);
            }
            GmlXmlExtensions.AppendGmlElement(targetEGB_PodmiotGrupowy, StringTable.GetCachedText1169(), this.regon, null, null, null, null, null);
            GmlXmlExtensions.AppendGmlElement(targetEGB_PodmiotGrupowy, StringTable.GetCachedText1151(), this.status, null, null, null, null, null);
            // Member references are written in a fixed order: institutions, then natural persons,
            // then marriages, then the address. Each list item becomes its own child element.
            foreach (Reference<EGB_PodmiotGrupowy, EGB_Instytucja> itemInstytucja7 in this.instytucja) {
                GmlXmlExtensions.AppendReference(targetEGB_PodmiotGrupowy, StringTable.GetCachedText1170(), itemInstytucja7, null);
            }
            foreach (Reference<EGB_PodmiotGrupowy, EGB_OsobaFizyczna> itemOsobaFizyczna8 in this.osobaFizyczna4) {
                GmlXmlExtensions.AppendReference(targetEGB_PodmiotGrupowy, StringTable.GetCachedText1171(), itemOsobaFizyczna8, null);
            }
            foreach (Reference<EGB_PodmiotGrupowy, EGB_Malzenstwo> itemMalzenstwo9 in this.malzenstwo3) {
                GmlXmlExtensions.AppendReference(targetEGB_PodmiotGrupowy, StringTable.GetCachedText1172(), itemMalzenstwo9, null);
            }
            if ((this.adresSiedziby != null)) {
                GmlXmlExtensions.AppendReference(targetEGB_PodmiotGrupowy, StringTable.GetCachedText1173(), this.adresSiedziby, null);
            }
            // The outer element built by the base class is returned, not the renamed child. The
            // child is already attached inside it.
            return e;
        }
    }
}
