/*
 * Holds an immutable two-color gradient as a pair of strings. create and the two set methods
 * reject null colors and return a new instance, leaving the receiver unchanged. Equality compares
 * both strings with ordinal string Equals. The hash mixes both string hashes with TYPE_HASH and
 * caches the result.
 */
using System;
using schema.runtime.err;
using schema.runtime;
using schema.runtime.datatypes;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.types
{
    public class InputChartGradient : ImmObject
    {
        const int TYPE_HASH = -936017500;
        
        readonly String color1;
        readonly String color2;
        
        /// <summary>
        /// Cached hash, zero until GetHashCode first runs.
        /// </summary>
        int hash = 0;
        
        InputChartGradient(String color1, String color2) 
        {
            this.color1 = color1;
            this.color2 = color2;
        }
        
        public static InputChartGradient create(String color1, String color2)
        {
            SchemaException.ensure(color1 != null);
            SchemaException.ensure(color2 != null);
            return new InputChartGradient(color1, color2);
        }
        
        public virtual String getColor1() { return color1; }
        public virtual String getColor2() { return color2; }
        
        /// <summary>
        /// Returns a new gradient with color1 replaced and color2 kept, so the caller must use the
        /// return value.
        /// </summary>
        public virtual InputChartGradient setColor1(String color1)
        {
            SchemaException.ensure(color1 != null);
            return new InputChartGradient(color1, this.color2);
        }
        
        public virtual InputChartGradient setColor2(String color2)
        {
            SchemaException.ensure(color2 != null);
            return new InputChartGradient(this.color1, color2);
        }
        
        public override bool Equals(Object obj) { return obj is InputChartGradient && eq((InputChartGradient) obj); }
        
        /// <summary>
        /// Both colors must match and order matters: a gradient from "A" to "B" is not equal to one
        /// from "B" to "A".
        /// </summary>
        public virtual bool eq(InputChartGradient obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }
            return eqColor1(this, obj) && eqColor2(this, obj);
        }
        
        static bool eqColor1(InputChartGradient o1, InputChartGradient o2)
        {
            String f1 = o1.getColor1();
            String f2 = o2.getColor1();
            return f1 == null ? f2 == null : (f2 != null && f1.Equals(f2));
        }
        
        static bool eqColor2(InputChartGradient o1, InputChartGradient o2)
        {
            String f1 = o1.getColor2();
            String f2 = o2.getColor2();
            return f1 == null ? f2 == null : (f2 != null && f1.Equals(f2));
        }
        
        public override String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("color1=");
            sb.Append(getColor1());
            sb.Append(", ");
            sb.Append("color2=");
            sb.Append(getColor2());
            sb.Append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Each color hash gets a different offset before the XOR, so swapping color1 and color2
        /// usually changes the hash. This matches eq, which treats order as significant.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= (color1 != null ? color1.GetHashCode() : 0) + 1615660670;
                h ^= (color2 != null ? color2.GetHashCode() : 0) + 1615660671;
                // Zero is replaced by TYPE_HASH so that the cache marker zero is never stored as a
                // real hash.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
