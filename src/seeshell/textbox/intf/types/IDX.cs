/*
 * Holds an immutable integer index with a relative flag, built by create and changed only by
 * setters that return new instances. eq compares both fields, and ToString renders them as, for
 * example, {index=5, relative=false}. GetHashCode mixes both fields into a value that is cached on
 * first use.
 */
namespace seeshell.textbox.intf.types {
    using ocean.common;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class IDX : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH =  72349 ;
        /// <summary>
        /// Cached hash, where zero means it has not been computed.
        /// </summary>
        private int hash;
        private readonly int index;
        private readonly bool relative;
        private  IDX ( int index, bool relative )  {
            hash = 0;
            this.index = index;
            this.relative = relative;
        }
        /// <summary>
        /// Both checks pass unconditionally, so no range is imposed on index.
        /// </summary>
        public static IDX create ( int index, bool relative )  {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new IDX(index, relative);
        }
        public virtual int getIndex ( )  {
            return index;
        }
        public virtual bool getRelative ( )  {
            return relative;
        }
        /// <summary>
        /// Returns a new IDX with this relative flag and the given index; the receiver is
        /// unchanged.
        /// </summary>
        public virtual IDX setIndex ( int index )  {
            SchemaException.ensure(true);
            return new IDX(index, relative);
        }
        /// <summary>
        /// Returns a new IDX with this index and the given flag.
        /// </summary>
        public virtual IDX setRelative ( bool relative )  {
            SchemaException.ensure(true);
            return new IDX(index, relative);
        }
        public override bool Equals ( object obj )  {
            int result;
            if ( ! (obj is seeshell.textbox.intf.types.IDX) || ! eq((seeshell.textbox.intf.types.IDX)obj)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        /// <summary>
        /// Returns false for null and true for the same reference; otherwise both index and
        /// relative must be equal.
        /// </summary>
        public virtual bool eq ( IDX obj )  {
            if ( obj == null ) {
                return false;
            }
            if ( this == obj ) {
                return true;
            }
            int result;
            if ( ! eqIndex(this, obj) || ! eqRelative(this, obj)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        private static bool eqIndex ( IDX o1, IDX o2 )  {
            int first = o1.getIndex();
            int second = o2.getIndex();
            return (first == second);
        }
        private static bool eqRelative ( IDX o1, IDX o2 )  {
            bool first = o1.getRelative();
            bool second = o2.getRelative();
            return (first == second);
        }
        public override string ToString ( )  {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("{");
            builder.Append("index=");
            builder.Append(getIndex());
            builder.Append(", ");
            builder.Append("relative=");
            builder.Append(getRelative() ? "true" : "false");
            builder.Append("}");
            return builder.ToString();
        }
        public override int GetHashCode ( )  {
            if ( hash == 0) {
                int code = 72349;
                // The index plus its offset constant is computed first and then XORed in, since +
                // binds tighter than ^.
                code = code ^ index + -1604946558;
                // Each flag value contributes a different constant.
                code = code ^ ((!relative) ? 2053820387 : -2053820388);
                // A zero result falls back to the type constant so the cache stays non-zero once
                // filled.
                hash = ( code != 0) ? code : 72349;
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone ( ) /* throws java.lang.CloneNotSupportedException */ {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
