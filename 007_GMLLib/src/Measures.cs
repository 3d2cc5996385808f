/*
 * Reads and holds a numeric GML measure with its unit and a precision taken from how many decimal
 * digits the text had. The XML constructor reads the nil reason, then the uom attribute, and only
 * when there is no nil reason the number and its precision, collecting errors in Bledy and in the
 * caller's list. CheckConstraints re-checks the stored fields, ToString formats the value to the
 * stored precision with a dot separator, and ToXml writes value and unit under a given element
 * name. Angle, Area, Distance and Radius only forward their constructors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
namespace GMLLib
{
    /// <summary>
    /// 
    /// </summary>
    abstract public class MeasureType
    {
        /// <summary>
        /// 
        /// </summary>
        private double? value;
        /// <summary>
        /// 
        /// </summary>
        public double? Value
        {
            get
            {
                return this.value;
            }

            set
            {
                this.value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        private UOM? uom;
        /// <summary>
        /// 
        /// </summary>
        public UOM? Uom
        {
            get
            {
                return this.uom;
            }

            set
            {
                this.uom = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        private Precyzja? precyzja;
        /// <summary>
        /// 
        /// </summary>
        public Precyzja? Precyzja
        {
            get
            {
                return this.precyzja;
            }

            set
            {
                this.precyzja = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        List<Blad> bledy = new List<Blad>();
        /// <summary>
        /// 
        /// </summary>
        public List<Blad> Bledy
        {
            get
            {
                return this.bledy;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        NilReason? nilReason = null;
        /// <summary>
        /// 
        /// </summary>
        /// <param name="value"></param>
        /// <param name="uom"></param>
        /// <param name="precyzja"></param>
        public MeasureType(double? value, UOM? uom, Precyzja? precyzja)
        {
            // Stores the values as given; the nil reason stays null, so CheckConstraints expects
            // all three.
            this.value = value;
            this.uom = uom;
            this.precyzja = precyzja;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="nilReason"></param>
        /// <param name="bledy"></param>
        public MeasureType(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            List<Blad> tmpBledy = new List<Blad>();
            // The nil reason is also handed back through the ref parameter. Errors from reading it
            // go to a local list that is not merged into Bledy or the caller's list.
            nilReason = xmlElement.GetNilReasonAttributeFromXml(ref tmpBledy);
            this.nilReason = nilReason;

            string uomString = xmlElement.GetAttributeFromXml("uom", ref this.bledy);
            // A missing or empty uom gives error 10016 with "null" as the value. A uom unknown to
            // the dictionary lookup gives 10015 with the text as found, so only known units reach
            // Enum.Parse.
            if (uomString != null && uomString != string.Empty)
            {
                if (Dictionaries.GetNameByAttributeValue(typeof(UOM), uomString) != null)
                    this.uom = (UOM)Enum.Parse(typeof(UOM), uomString);
                else
                    this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10015), xmlElement, xmlElement.Name, uomString));
            }
            else
                this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10016), xmlElement, xmlElement.Name, "null"));

            // With a nil reason set, value and precyzja stay null; the uom has still been read and
            // checked above.
            if (nilReason == null)
            {
                // Commas become dots so that "2,5" and "2.5" read the same; parsing then uses the
                // invariant culture, whose decimal separator is the dot.
                string innerTextString = xmlElement.InnerText.Replace(",", ".");
                if (innerTextString == null || innerTextString == string.Empty)
                    this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10019), xmlElement, xmlElement.Name, "null"));
                else
                {
                    if (innerTextString.Contains("."))
                    {
                        // Precision is the number of characters after the first dot, cast straight
                        // to Precyzja. For example, "12.345" gives 3, "1.23456" gives 5 and so
                        // becomes rzeczywista, and "42" has no dot and becomes calkowita. The
                        // count comes from the text, so "1.50" gives 2 even though the number is
                        // 1.5.
                        int ileMiejscPoPrzecinku = innerTextString.Substring(innerTextString.IndexOf('.') + 1).Length;
                        if (ileMiejscPoPrzecinku < 5)
                            this.precyzja = (GMLLib.Precyzja?)ileMiejscPoPrzecinku;
                        else this.precyzja = GMLLib.Precyzja.rzeczywista;
                    }
                    else this.precyzja = GMLLib.Precyzja.calkowita;

                    // Text that does not parse leaves value null with no error here;
                    // CheckConstraints then reports 10019 while there is no nil reason.
                    if (double.TryParse(innerTextString, NumberStyles.Any, CultureInfo.InvariantCulture, out double valueDouble))
                        this.value = valueDouble;
                    else this.value = null;
                }
            }
            bledy.AddRange(this.bledy);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // With a nil reason every field may be missing. Otherwise each missing field adds its
            // own error, up to three.
            if (this.nilReason == null)
            {
                if (this.value == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10019), this, "value", ""));
                if (this.uom == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10020), this, "uom", ""));
                if (this.precyzja == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10021), this, "precyzja", ""));
            }
            return bledy;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // String.Format uses the current culture, so any comma separator is turned into a dot.
            // For example, 3.14159 with dwaMiejscaPoPrzecinku gives "3.14", and a null value
            // formats as "".
            if (this.precyzja == GMLLib.Precyzja.czteryMiejscaPoPrzecinku)
                return String.Format("{0:0.0000}", this.value).Replace(',', '.');
            if (this.precyzja == GMLLib.Precyzja.trzyMiejscaPoPrzecinku)
                return String.Format("{0:0.000}", this.value).Replace(',', '.');
            if (this.precyzja == GMLLib.Precyzja.dwaMiejscaPoPrzecinku)
                return String.Format("{0:0.00}", this.value).Replace(',', '.');
            if (this.precyzja == GMLLib.Precyzja.jednoMiejscePoPrzecinku)
                return String.Format("{0:0.0}", this.value).Replace(',', '.');
            if (this.precyzja == GMLLib.Precyzja.calkowita)
                return String.Format("{0:0}", this.value).Replace(',', '.');
            if (this.precyzja == GMLLib.Precyzja.rzeczywista)
                return this.value.ToString().Replace(',', '.');
            // With no precision the value is printed in the current culture without comma
            // replacement, or as "" when null.
            return this.value.HasValue ? this.value.ToString() : "";
        }
        public void ToXml(XmlElement parent, string name, bool migrateMode = false)
        {
            // The unit is passed as its enum name, or null when unset, together with the nullable
            // value.
            parent.AppendXmlElement(name, this.value, "uom", this.uom?.ToString(), null, null, null, false);
        }
    }
    /// <summary>
    /// 
    /// </summary>
    public sealed class Angle : MeasureType
    {
        /// <summary>
        /// Both constructors go straight to MeasureType; the subclass adds no fields or members.
        /// </summary>
        public Angle(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy) : base(xmlElement, ref nilReason, ref bledy) { }
        public Angle(double? value, UOM? uom, Precyzja? precyzja) : base(value, uom, precyzja) { }
    }
    /// <summary>
    /// 
    /// </summary>
    public sealed class Area : MeasureType
    {
        public Area(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy) : base(xmlElement, ref nilReason, ref bledy) { }
        public Area(double? value, UOM? uom, Precyzja? precyzja) : base(value, uom, precyzja) { }
    }
    /// <summary>
    /// 
    /// </summary>
    public sealed class Distance : MeasureType
    {
        public Distance(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy) : base(xmlElement, ref nilReason, ref bledy) { }
        public Distance(double? value, UOM? uom, Precyzja? precyzja) : base(value, uom, precyzja) { }
    }
    /// <summary>
    /// 
    /// </summary>
    public sealed class Radius : MeasureType
    {
        public Radius(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy) : base(xmlElement, ref nilReason, ref bledy) { }
        public Radius(double? value, UOM? uom, Precyzja? precyzja) : base(value, uom, precyzja) { }
    }
}
