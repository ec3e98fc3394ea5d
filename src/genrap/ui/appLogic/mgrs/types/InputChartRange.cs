/*
 * Holds an immutable chart range made of three InputChartValueRange parts: a minimum, a maximum
 * and a unit. create and the set methods require each part to be non-null and return a fresh
 * instance, so an edit produces a new range and leaves the old one as it was. Nothing here
 * compares min with max or checks the unit against them. Equality delegates to
 * InputChartValueRange.eq for each part, and the hash combines the three part hashes and is
 * cached.
 */
using System;
using schema.runtime.err;
using schema.runtime;
using schema.runtime.datatypes;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.types
{
    public class InputChartRange : ImmObject
    {
        const int TYPE_HASH = -494673079;
        readonly InputChartValueRange min;
        readonly InputChartValueRange max;
        readonly InputChartValueRange unit;
        /// <summary>
        /// Cached hash. Zero means it has not been computed yet.
        /// </summary>
        int hash = 0;
        /// <summary>
        /// Private and reached only through create and the set methods, which do the null checks
        /// this constructor skips.
        /// </summary>
        InputChartRange(
            InputChartValueRange min, 
            InputChartValueRange max, 
            InputChartValueRange unit
        ) 
        {
            this.min = min;
            this.max = max;
            this.unit = unit;
        }
        
        public static InputChartRange create(
            InputChartValueRange min, 
            InputChartValueRange max, 
            InputChartValueRange unit
        )
        {
            // All three parts are mandatory, and a null in any of them fails the ensure before
            // construction.
            SchemaException.ensure(min != null);
            SchemaException.ensure(max != null);
            SchemaException.ensure(unit != null);
            return new InputChartRange(
                min, 
                max, 
                unit
            );
        }
        
        public virtual InputChartValueRange getMin() { return min; }
        public virtual InputChartValueRange getMax() { return max; }
        public virtual InputChartValueRange getUnit() { return unit; }
        
        /// <summary>
        /// Returns a new range with min replaced, while max and unit are shared by reference with
        /// this one.
        /// </summary>
        public virtual InputChartRange setMin(InputChartValueRange min)
        {
            SchemaException.ensure(min != null);
            return new InputChartRange(
                min, 
                this.max, 
                this.unit
            );
        }
        
        public virtual InputChartRange setMax(InputChartValueRange max)
        {
            SchemaException.ensure(max != null);
            return new InputChartRange(
                this.min, 
                max, 
                this.unit
            );
        }
        
        public virtual InputChartRange setUnit(InputChartValueRange unit)
        {
            SchemaException.ensure(unit != null);
            return new InputChartRange(
                this.min, 
                this.max, 
                unit
            );
        }
        
        public override bool Equals(Object obj) { return obj is InputChartRange && eq((InputChartRange) obj); }
        
        /// <summary>
        /// Reference equality short-circuits. Otherwise min, max and unit are compared in that
        /// order, and the first mismatch ends the check.
        /// </summary>
        public virtual bool eq(InputChartRange obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }
            return 
                eqMin(this, obj) && 
                eqMax(this, obj) && 
                eqUnit(this, obj);
        }
        
        /// <summary>
        /// A null on both sides counts as equal. Otherwise the comparison goes to
        /// InputChartValueRange.eq, which compares value and kind.
        /// </summary>
        static bool eqMin(InputChartRange o1, InputChartRange o2)
        {
            InputChartValueRange f1 = o1.getMin();
            InputChartValueRange f2 = o2.getMin();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        
        static bool eqMax(InputChartRange o1, InputChartRange o2)
        {
            InputChartValueRange f1 = o1.getMax();
            InputChartValueRange f2 = o2.getMax();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        
        static bool eqUnit(InputChartRange o1, InputChartRange o2)
        {
            InputChartValueRange f1 = o1.getUnit();
            InputChartValueRange f2 = o2.getUnit();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        
        /// <summary>
        /// Produces {min=..., max=..., unit=...}, with each part rendered by
        /// InputChartValueRange.ToString as {value=..., kind=...}.
        /// </summary>
        public override String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("min=");
            sb.Append(getMin());
            sb.Append(", ");
            sb.Append("max=");
            sb.Append(getMax());
            sb.Append(", ");
            sb.Append("unit=");
            sb.Append(getUnit());
            sb.Append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Each part hash is offset by its own constant before the XOR, so equal min and max parts
        /// do not cancel each other. The total is cached in hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= (min != null ? min.GetHashCode() : 0) + 1227382530;
                h ^= (max != null ? max.GetHashCode() : 0) + 1227382292;
                h ^= (unit != null ? unit.GetHashCode() : 0) + -605604140;
                // Zero is mapped to TYPE_HASH because zero in hash marks the cache as empty.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
