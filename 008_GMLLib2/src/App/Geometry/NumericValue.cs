using System.Globalization;
using System.Xml;
using App.Localization;
using GMLLib2.GML;

namespace App.Geometry
{
    /// <summary>
    /// A value with a unit of measure.
    /// </summary>
    public abstract class Measure
    {
        private UOM? uom;

        public UOM? Uom { get => uom; set => uom = value; }
    }

    /// <summary>
    /// A number with an optional unit, precision and nil reason. It is written as its text, the
    /// number rounded to the precision's decimal places, with the unit as an attribute.
    /// </summary>
    public abstract class NumericValue : Measure
    {
        private double? value;
        private Precyzja? precyzja;
        private NilReason? nilReason;

        public double? Value { get => value; set => this.value = value; }

        public Precyzja? Precyzja { get => precyzja; set => precyzja = value; }

        public NilReason? NilReason { get => nilReason; set => nilReason = value; }

        public NumericValue(double? value, UOM? unit, Precyzja? precision, NilReason? nilReason)
        {
            this.value = value;
            Uom = unit;
            precyzja = precision;
            this.nilReason = nilReason;
        }

        /// <summary>
        /// The number is the element's text and the unit its unit attribute, as AppendGmlElement
        /// writes them; the precision is not written, so it stays unset.
        /// </summary>
        public NumericValue(XmlElement element)
        {
            value = element.InnerTextAsDouble();
            Uom = (UOM?)element.GetAttributeAsEnum<UOM>(StringTable.GetCachedText005());
            nilReason = element.ReadNilReason();
        }

        public override string ToString() => precyzja.HasValue ? value?.ToString("F" + (int)precyzja.Value, CultureInfo.InvariantCulture) : value?.ToString(CultureInfo.InvariantCulture);
    }
}
