/*
 * Holds one immutable range value: a DoubleInput number paired with a ValueKind. create, setValue
 * and setKind reject null and return a new instance, so updates never change an existing object.
 * Equality uses the eq method of each field. The hash mixes both field hashes with TYPE_HASH and
 * is computed lazily, once.
 */
using System;
using schema.runtime.err;
using schema.runtime;
using schema.runtime.datatypes;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.types
{
    public class InputChartValueRange : ImmObject
    {
        const int TYPE_HASH = -89148480;
        readonly genrap.ui.appLogic.dialog.types.DoubleInput value;
        readonly ValueKind kind;
        /// <summary>
        /// Cached hash, zero until first computed.
        /// </summary>
        int hash = 0;
        InputChartValueRange(genrap.ui.appLogic.dialog.types.DoubleInput value, ValueKind kind) 
        {
            this.value = value;
            this.kind = kind;
        }
        
        public static InputChartValueRange create(genrap.ui.appLogic.dialog.types.DoubleInput value, ValueKind kind)
        {
            // Both parts are mandatory, and a null value or kind fails the ensure before any
            // instance exists.
            SchemaException.ensure(value != null);
            SchemaException.ensure(kind != null);
            return new InputChartValueRange(value, kind);
        }
        
        public virtual genrap.ui.appLogic.dialog.types.DoubleInput getValue() { return value; }
        public virtual ValueKind getKind() { return kind; }
        
        /// <summary>
        /// Returns a new value range with the number replaced and the same kind. The receiver is
        /// unchanged.
        /// </summary>
        public virtual InputChartValueRange setValue(genrap.ui.appLogic.dialog.types.DoubleInput value)
        {
            SchemaException.ensure(value != null);
            return new InputChartValueRange(value, this.kind);
        }
        
        public virtual InputChartValueRange setKind(ValueKind kind)
        {
            SchemaException.ensure(kind != null);
            return new InputChartValueRange(this.value, kind);
        }
        
        public override bool Equals(Object obj) { return obj is InputChartValueRange && eq((InputChartValueRange) obj); }
        
        /// <summary>
        /// Equal when both value and kind match by their eq methods. value is checked first, and a
        /// mismatch there skips the kind check.
        /// </summary>
        public virtual bool eq(InputChartValueRange obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }
            return 
                eqValue(this, obj) && 
                eqKind(this, obj);
        }
        
        static bool eqValue(InputChartValueRange o1, InputChartValueRange o2)
        {
            genrap.ui.appLogic.dialog.types.DoubleInput f1 = o1.getValue();
            genrap.ui.appLogic.dialog.types.DoubleInput f2 = o2.getValue();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        
        static bool eqKind(InputChartValueRange o1, InputChartValueRange o2)
        {
            ValueKind f1 = o1.getKind();
            ValueKind f2 = o2.getKind();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        
        /// <summary>
        /// Writes {value=..., kind=...} using each field's ToString. InputChartRange.ToString nests
        /// this text for each of its parts.
        /// </summary>
        public override String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("value=");
            sb.Append(getValue());
            sb.Append(", ");
            sb.Append("kind=");
            sb.Append(getKind());
            sb.Append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Each field hash, plus its own offset, is XORed into TYPE_HASH. The result is stored so
        /// later calls return it directly.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= (value != null ? value.GetHashCode() : 0) + -1593319903;
                h ^= (kind != null ? kind.GetHashCode() : 0) + -605906716;
                // A computed zero is swapped for TYPE_HASH, keeping zero free to mean not yet
                // computed.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
