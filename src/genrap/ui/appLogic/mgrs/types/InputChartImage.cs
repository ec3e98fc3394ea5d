/*
 * Represents a chart image input that is either valid, carrying an RSChartImage, or invalid,
 * carrying nothing. The invalid case is one shared instance, while each createValid call builds a
 * new one, so callers should test isValid or isInvalid rather than compare references. asValid
 * checks the variant before casting the stored value back. Equality and hashing combine the
 * variant with the stored value.
 */
using System;
using schema.runtime.err;
using schema.runtime;
using schema.runtime.datatypes;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.types
{
    public class InputChartImage : ImmObject
    {
        const int TYPE_HASH = -502639769;
        /// <summary>
        /// Shared invalid instance with variant 1 and a null value.
        /// </summary>
        static readonly InputChartImage CONST_INVALID = new InputChartImage(
            1
        );
        
        readonly int variant;
        /// <summary>
        /// Null exactly when the variant is invalid. It is typed as Object and cast back to
        /// RSChartImage in asValid.
        /// </summary>
        readonly Object value;
        
        int hash = 0;
        InputChartImage(int variant) 
        {
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Rejects a null value, so createValid(null) fails here instead of producing a valid image
        /// with nothing in it.
        /// </summary>
        InputChartImage(int variant, Object value) 
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static InputChartImage createValid(genrap.reportschema.document.RSChartImage value)
        { return new InputChartImage(0, value); }
        
        public static InputChartImage createInvalid() { return CONST_INVALID; }
        
        public virtual bool isValid() { return variant == 0; }
        
        /// <summary>
        /// Fails the ensure when called on the invalid case, so check isValid first.
        /// </summary>
        public virtual genrap.reportschema.document.RSChartImage asValid()
        {
            SchemaException.ensure(isValid());
            return (genrap.reportschema.document.RSChartImage) value;
        }
        
        public virtual bool isInvalid() { return variant == 1; }
        
        public virtual void match()
        {
            if (isValid())
            {
            }
            else if (isInvalid())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Walks the variants like match, but also calls asValid on the valid case. An unknown
        /// variant throws from Err.errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isValid())
            {
                asValid();
            }
            else if (isInvalid())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        public override String ToString()
        {
            if (isValid())
            {
                return new System.Text.StringBuilder().Append("valid(").Append(asValid()).Append(")").ToString(); 
            }
            else if (isInvalid())
            {
                return "invalid";
            }
            else
            {
                throw SchemaException.err();
            }
        }
        
        public virtual bool eq(InputChartImage obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }
            // Two images are equal only when they have the same variant and, for valid ones,
            // values that are equal by their Equals. Two invalid images are equal because both
            // values are null.
            return variant == obj.variant &&
                (
                    value == null ? obj.value == null : 
                    (obj.value != null && value.Equals(obj.value))
                ) 
            ;
        }
        
        public override bool Equals(Object obj) { return obj is InputChartImage && eq((InputChartImage) obj); }
        
        /// <summary>
        /// Starts from variant * (variant - 79) + 1601, which is 1601 for valid and 1523 for
        /// invalid. It then XORs in the value hash for a valid image, or TYPE_HASH for the invalid
        /// one, and caches the result.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = variant * (variant - 0x4f) + 0x641;
                if (value != null)
                {
                    Object o = value;
                    h ^= o is String ? (((String) o).GetHashCode()) : o.GetHashCode();
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A zero result becomes TYPE_HASH, since zero marks the cache as not yet filled.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
