/*
 * Holds an immutable pair of a character count and a relative flag. Setters return new instances,
 * equality compares field by field, and the hash is cached once it is computed. No range is
 * enforced on chars, so any int, including a negative one, is kept as given.
 */
namespace seeshell.textbox.intf.types {
    using ocean.common;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CursorMove : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH =  2080834663 ;
        /// <summary>
        /// Cached hash, where zero marks it as not computed yet.
        /// </summary>
        private int hash;
        private readonly int chars;
        private readonly bool relative;
        private  CursorMove ( int chars, bool relative )  {
            hash = 0;
            this.chars = chars;
            this.relative = relative;
        }
        /// <summary>
        /// Both checks pass unconditionally, so any int and either flag are accepted.
        /// </summary>
        public static CursorMove create ( int chars, bool relative )  {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new CursorMove(chars, relative);
        }
        public virtual int getChars ( )  {
            return chars;
        }
        public virtual bool getRelative ( )  {
            return relative;
        }
        /// <summary>
        /// Returns a copy with the new count and the old flag; setRelative likewise keeps chars.
        /// </summary>
        public virtual CursorMove setChars ( int chars )  {
            SchemaException.ensure(true);
            return new CursorMove(chars, relative);
        }
        public virtual CursorMove setRelative ( bool relative )  {
            SchemaException.ensure(true);
            return new CursorMove(chars, relative);
        }
        public override bool Equals ( object obj )  {
            int result;
            if ( ! (obj is seeshell.textbox.intf.types.CursorMove) || ! eq((seeshell.textbox.intf.types.CursorMove)obj)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        /// <summary>
        /// The same reference short-circuits to true; otherwise both chars and relative must match.
        /// </summary>
        public virtual bool eq ( CursorMove obj )  {
            if ( obj == null ) {
                return false;
            }
            if ( this == obj ) {
                return true;
            }
            int result;
            if ( ! eqChars(this, obj) || ! eqRelative(this, obj)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        private static bool eqChars ( CursorMove o1, CursorMove o2 )  {
            int first = o1.getChars();
            int second = o2.getChars();
            return (first == second);
        }
        private static bool eqRelative ( CursorMove o1, CursorMove o2 )  {
            bool first = o1.getRelative();
            bool second = o2.getRelative();
            return (first == second);
        }
        /// <summary>
        /// Produces text such as {chars=3, relative=true}.
        /// </summary>
        public override string ToString ( )  {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("{");
            builder.Append("chars=");
            builder.Append(getChars());
            builder.Append(", ");
            builder.Append("relative=");
            builder.Append(getRelative() ? "true" : "false");
            builder.Append("}");
            return builder.ToString();
        }
        public override int GetHashCode ( )  {
            if ( hash == 0) {
                int code = 2080834663;
                // The sum chars + -1610668915 is formed first, because + binds tighter than ^, and
                // is then XORed into the running code.
                code = code ^ chars + -1610668915;
                // Each flag value mixes in its own constant, so two moves that differ only in
                // relative hash differently.
                code = code ^ ((!relative) ? 2053820387 : -2053820388);
                // A zero result is swapped for the type constant so the cache field never stays
                // zero after computing.
                hash = ( code != 0) ? code : 2080834663;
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
