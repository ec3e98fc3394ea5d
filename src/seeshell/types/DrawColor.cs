/*
 * Holds an immutable drawing color made of a required base RGBAColor and an optional xor
 * RGBAColor, where null means there is no xor component. Construction goes through create and the
 * two setters, which return new instances; only base is checked for null. Equality, the text form
 * and the cached hash all handle an absent xor explicitly.
 */
namespace seeshell.types
{
    using com.ms.vjsharp.cor;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DrawColor : ImmObject
    {
        
        private const int TYPE_HASH = 2124733535;
        
        private int hash;
        
        /// <summary>
        /// Required; guarded in create and in setBase.
        /// </summary>
        private readonly RGBAColor @base;
        
        /// <summary>
        /// May be null; tryGetXor returns it as it is.
        /// </summary>
        private readonly RGBAColor xor;
        
        private DrawColor(RGBAColor @base, RGBAColor xor)
        {
			this.hash = 0;
            this.@base = @base;
            this.xor = xor;
        }
        
        /// <summary>
        /// Only base is checked here; a null xorOrNull is accepted and stored.
        /// </summary>
        public static DrawColor create(RGBAColor @base, RGBAColor xorOrNull)
        {
            SchemaException.ensure((@base != null));
            return new DrawColor(@base, xorOrNull);
        }
        
        public virtual RGBAColor getBase()
        {
            return this.@base;
        }
        
        public virtual RGBAColor tryGetXor()
        {
            return this.xor;
        }
        
        public virtual DrawColor setBase(RGBAColor @base)
        {
            SchemaException.ensure((@base != null));
            return new DrawColor(@base, this.xor);
        }
        
        /// <summary>
        /// There is no guard, so passing null removes the xor component from the copy.
        /// </summary>
        public virtual DrawColor setXor(RGBAColor xorOrNull)
        {
            return new DrawColor(this.@base, xorOrNull);
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is DrawColor) 
                        && this.eq(((DrawColor)(obj))));
        }
        
        public virtual bool eq(DrawColor obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            if (!(DrawColor.eqBase(this, obj)))
            {
                return false;
            }
            if (!(DrawColor.eqXor(this, obj)))
            {
                return false;
            }
            return true;
        }
        
        private static bool eqBase(DrawColor o1, DrawColor o2)
        {
            RGBAColor val1;
            RGBAColor val2;
            val1 = o1.getBase();
            val2 = o2.getBase();
            return ((val1 == null) 
                        ? (val2 == null) 
                        : ((val2 != null) 
                            && val1.eq(val2)));
        }
        
        private static bool eqXor(DrawColor o1, DrawColor o2)
        {
            RGBAColor val1;
            RGBAColor val2;
            val1 = o1.tryGetXor();
            val2 = o2.tryGetXor();
            // Both null means equal, while one null and one set means different.
            return ((val1 == null) 
                        ? (val2 == null) 
                        : ((val2 != null) 
                            && val1.eq(val2)));
        }
        
        public override string ToString()
        {
            StringBuffer sb;
            sb = new StringBuffer();
            sb.append("{");
            sb.append("base=");
            sb.append(((object)(this.getBase())));
            sb.append(", ");
            sb.append("xor=");
            // A missing xor prints as null through StringBuffer.append(Object).
            sb.append(((object)(this.tryGetXor())));
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int result = DrawColor.TYPE_HASH;
                // base is dereferenced directly; the guards in create and setBase keep it
                // non-null.
                result = (result ^ (this.@base.GetHashCode() + -606182367));
                // An absent xor contributes the bare offset 1227393291, so it hashes the same as
                // an xor whose own hash is 0.
                result = (result ^ ((this.xor != null) 
                                ? (this.xor.GetHashCode() + 1227393291) 
                                : 1227393291));
                // A 0 result becomes TYPE_HASH so that the cache never stores its "unset" marker.
                this.hash = ((result != 0) 
                            ? result 
                            : DrawColor.TYPE_HASH);
            }
            return this.hash;
        }
    }
}
