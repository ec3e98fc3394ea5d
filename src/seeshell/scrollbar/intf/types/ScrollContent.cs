/*
 * Represents an immutable two-case value that is either none or holds a Scroll, with case tests,
 * checked accessors, structural equality and a cached hash. The none case is one shared instance
 * with a null payload. The scroll case is built fresh by createScroll and must carry a non-null
 * Scroll. Callers test with isNone or isScroll before calling asScroll, because asScroll fails its
 * check on the none case.
 */
namespace seeshell.scrollbar.intf.types {
    using System;
    using ocean.common;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ScrollContent : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH =  -2085927732 ;
        /// <summary>
        /// Cached hash code where zero means not yet computed; GetHashCode never stores zero, so
        /// the cache is filled at most once per instance.
        /// </summary>
        private int hash;
        private static readonly ScrollContent CONST_NONE = new ScrollContent(0);
        /// <summary>
        /// Case tag: 0 is none and 1 is scroll, and every test, eq and GetHashCode branch on it.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        private  ScrollContent ( int variant )  {
            hash = 0;
            this.variant = variant;
            value = null;
        }
        /// <summary>
        /// Rejects a null payload through SchemaException.ensure, so every scroll instance holds a
        /// value.
        /// </summary>
        private  ScrollContent ( int variant, object value )  {
            hash = 0;
            int hasValue;
            if ( value == null ) {
                hasValue = 0;
            }
            else {
                hasValue = 1;
            }
            SchemaException.ensure(1 == hasValue);
            this.variant = variant;
            this.value = value;
        }
        /// <summary>
        /// Returns the same shared instance on every call, so two none values are equal by
        /// reference.
        /// </summary>
        public static ScrollContent createNone ( )  {
            return CONST_NONE;
        }
        public static ScrollContent createScroll ( seeshell.types.Scroll value )  {
            return new ScrollContent(1, value);
        }
        public virtual bool isNone ( )  {
            int result;
            if ( variant != 0) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        public virtual bool isScroll ( )  {
            return ( variant == 1 ) ? true : false;
        }
        /// <summary>
        /// Fails the check for the none case instead of handing back its null payload.
        /// </summary>
        public virtual seeshell.types.Scroll asScroll ( )  {
            SchemaException.ensure(isScroll());
            return (seeshell.types.Scroll)value;
        }
        /// <summary>
        /// Throws Err.errM for a tag other than 0 or 1.
        /// </summary>
        public virtual void match ( )  {
            if ( isNone() ) {
            }
            else if ( isScroll() ) {
            }
            else {
                throw Err.errM((object)this);
            }
        }
        /// <summary>
        /// Like match, but on the scroll case it also calls asScroll to run its check and cast; the
        /// returned Scroll is not kept.
        /// </summary>
        public virtual void matchUnpack ( )  {
            if ( isNone() ) {
            }
            else if ( isScroll() ) {
                asScroll();
            }
            else {
                throw Err.errM((object)this);
            }
        }
        public override string ToString ( )  {
            if ( isNone() ) {
                return "none";
            }
            if ( isScroll() ) {
                return new System.Text.StringBuilder("scroll(").Append(asScroll()).Append(")").ToString();
            }
            throw SchemaException.err();
        }
        /// <summary>
        /// Equal when the tags match and the payloads are both null or equal by Equals, so none
        /// equals none and scroll(a) equals scroll(b) only when a.Equals(b).
        /// </summary>
        public virtual bool eq ( ScrollContent obj )  {
            if ( obj == null ) {
                return false;
            }
            if ( this == obj ) {
                return true;
            }
            int result = 0;
            if ( variant == obj.variant ) {
                int sameValue;
                if ( value == null ) {
                    if ( obj.value != null ) {
                        sameValue = 0;
                    }
                    else {
                        sameValue = 1;
                    }
                }
                else if ( obj.value == null || ! value.Equals(obj.value)) {
                    sameValue = 0;
                }
                else {
                    sameValue = 1;
                }
                result = sameValue;
            }
            return ( 0 != result) ? true : false;
        }
        public override bool Equals ( object obj )  {
            int result;
            if ( ! (obj is seeshell.scrollbar.intf.types.ScrollContent) || ! eq((seeshell.scrollbar.intf.types.ScrollContent)obj)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        public override int GetHashCode ( )  {
            if ( hash == 0) {
                // Spreads the tag as variant*(variant-79)+1601: none gives 1601 and scroll gives
                // 1*(-78)+1601 = 1523.
                int code = variant * (variant - 79) + 1601;
                if ( value != null ) {
                    int previous = code;
                    object val = value;
                    // String payloads are hashed with StringImpl.hashCode and other payloads with
                    // ObjectImpl.hashCode, then XORed into the tag value.
                    code = previous ^ ((! (val is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(val) : com.ms.vjsharp.lang.StringImpl.hashCode((string)val));
                }
                else {
                    // Only the none case reaches here, so its hash is 1601 XOR the type constant.
                    code = code ^ -2085927732;
                }
                // A computed zero is replaced by the type constant so it can be cached without
                // looking uncomputed.
                hash = ( code != 0) ? code : -2085927732;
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
