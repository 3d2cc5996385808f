/*
 * Defines a generic holder that pairs a value with an optional NilReason, plus four NumericValue
 * subclasses that add no state. Each subclass can be built from an XmlElement or from a value, UOM
 * and Precyzja. Their value-based constructors pass a null nil reason to the base.
 */
using System.Xml;
using GMLLib2.GML;

namespace App.Geometry {
    /// <summary>
    /// Any of the three constructors can be used. The one-argument forms leave the other field at
    /// its default, so a reason-only instance has Value equal to default(T0).
    /// </summary>
    public class Nilable<T0> {
        T0 value;

        public T0 Value {
            get => this.value;
            set => this.value = value;
        }

        NilReason? nilReason;

        public NilReason? NilReason {
            get => nilReason;
            set => nilReason = value;
        }

        public Nilable(T0 value) {
            this.value = value;
        }
        public Nilable(NilReason? nilReason) {
            this.nilReason = nilReason;
        }
        public Nilable(T0 value, NilReason? nilReason) {
            this.value = value;
            this.nilReason = nilReason;
        }
    }

    public class QuantityValue : NumericValue {
        public QuantityValue(XmlElement element) : base(element) {
        }
        /// <summary>
        /// Passes default(NilReason?), which is null, so instances built from a value never carry a
        /// nil reason.
        /// </summary>
        public QuantityValue(
            double? value,
            UOM? unit,
            Precyzja? precision
            ) : base(value, unit, precision, default(NilReason?)) {
        }
    }

    /// <summary>
    /// Sealed, unlike QuantityValue, so no further subclass can be derived from it.
    /// </summary>
    public sealed class PrecisionValue : NumericValue {
        public PrecisionValue(XmlElement element) : base(element) {
        }
        public PrecisionValue(
            double? value,
            UOM? unit,
            Precyzja? precision
            ) : base(value, unit, precision, default(NilReason?)) {
        }
    }

    public sealed class UnitValue : NumericValue {
        public UnitValue(XmlElement element) : base(element) {
        }
        public UnitValue(
            double? value,
            UOM? unit,
            Precyzja? precision
            ) : base(value, unit, precision, default(NilReason?)) {
        }
    }

    public sealed class ScaledValue : NumericValue {
        public ScaledValue(XmlElement element) : base(element) {
        }
        public ScaledValue(
            double? value,
            UOM? unit,
            Precyzja? precision
            ) : base(value, unit, precision, default(NilReason?)) {
        }
    }
}
