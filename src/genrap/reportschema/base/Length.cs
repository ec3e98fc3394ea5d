/*
 * Holds a numeric measure and its unit string in an immutable value. create and setUnit reject a
 * null unit, so every instance has a unit. setValue and setUnit return new instances and copy the
 * other field from the receiver. Equality compares the double with == and the unit with ordinal
 * string Equals. The hash mixes both fields and is cached on first use.
 */
using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.reportschema.@base {

    public class Length : ImmObject {
        private const System.Int32 TYPE_HASH = -2022496506;
        /// <summary>
        /// Cached hash; 0 means not computed yet.
        /// </summary>
        private int hash;
        private readonly double value;
        private readonly string unit;
        private Length(double value, string unit) {
            hash = 0;
            this.value = value;
            this.unit = unit;
        }
        /// <summary>
        /// Public entry point; only a null unit is refused, and any double value is accepted.
        /// </summary>
        public static genrap.reportschema.@base.Length create(double value, string unit) {
            SchemaException.ensure(true);
            SchemaException.ensure(unit != null);
            return new genrap.reportschema.@base.Length(value, unit);
        }
        public virtual double getValue() {
            return value;
        }
        public virtual string getUnit() {
            return unit;
        }
        /// <summary>
        /// Returns a copy with the new value and the receiver's unit.
        /// </summary>
        public virtual genrap.reportschema.@base.Length setValue(double value) {
            SchemaException.ensure(true);
            return new genrap.reportschema.@base.Length(value, this.getUnit());
        }
        /// <summary>
        /// Returns a copy with the new unit and the receiver's value.
        /// </summary>
        public virtual genrap.reportschema.@base.Length setUnit(string unit) {
            SchemaException.ensure(unit != null);
            return new genrap.reportschema.@base.Length(this.getValue(), unit);
        }
        public override bool Equals(object obj) {
            return (obj is genrap.reportschema.@base.Length) && eq((genrap.reportschema.@base.Length)obj);
        }
        public virtual bool eq(genrap.reportschema.@base.Length obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqValue(this, obj) && eqUnit(this, obj);
        }
        private static bool eqValue(genrap.reportschema.@base.Length o1, genrap.reportschema.@base.Length o2) {
            System.Double p1 = o1.getValue();
            System.Double p2 = o2.getValue();
            // Uses double ==, so 0.0 equals -0.0 and NaN never equals NaN. A NaN length is
            // therefore equal only to the same reference, through eq's reference check.
            return p1 == p2;
        }
        private static bool eqUnit(genrap.reportschema.@base.Length o1, genrap.reportschema.@base.Length o2) {
            System.String p3 = o1.getUnit();
            System.String p4 = o2.getUnit();
            // The unit comparison is case-sensitive and ordinal.
            return p3 == null ? p4 == null : p4 != null && p3.Equals(p4);
        }
        /// <summary>
        /// Formats the double with the runtime's double-to-string helper, giving "{value=…,
        /// unit=…}".
        /// </summary>
        public override string ToString() {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("value=");
            buf.Append(java.lang.Double.toString(this.getValue()));
            buf.Append(", ");
            buf.Append("unit=");
            buf.Append(this.getUnit());
            buf.Append("}");
            return buf.ToString();
        }
        public override int GetHashCode() {
            if (hash == 0) {
                int result = TYPE_HASH;
                // The value's contribution XORs two int conversions of the double, of the value
                // itself and of the value scaled by -2147483648.0, and then adds a fixed offset.
                result ^= (com.ms.vjsharp.util.Utilities.doubleToInt(value) ^ com.ms.vjsharp.util.Utilities.doubleToInt(value * -2147483648.0)) + -1593319903;
                result ^= com.ms.vjsharp.lang.StringImpl.hashCode(unit) + -605604140;
                // A zero result is replaced with TYPE_HASH to keep the cache sentinel.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
    }
}
