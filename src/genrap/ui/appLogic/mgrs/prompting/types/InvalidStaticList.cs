/*
 * Represents a single-case outcome, "wrongType", as an immutable value: the private constructor is
 * only called with variant 0, so every instance handed out is the shared CONST_WRONGTYPE
 * singleton.
 */
using System;

namespace genrap.ui.appLogic.mgrs.prompting.types {
    public class InvalidStaticList : schema.runtime.datatypes.ImmObject {
        const int	TYPE_HASH	=   1308512611;
        static readonly InvalidStaticList CONST_WRONGTYPE = new InvalidStaticList( 0 );
        readonly int variant;

        InvalidStaticList( int variant ) {
            this.variant = variant;
        }

        public static InvalidStaticList createWrongType() {
            return CONST_WRONGTYPE;
        }

        /// <summary>
        /// Checks that the variant is a known case; any variant other than 0 reaches the error from
        /// ocean.common.Err.errM.
        /// </summary>
        public virtual void match() {
            if( isWrongType() ) {}
            else {
                throw ocean.common.Err.errM( this );
            }
        }

        public virtual bool isWrongType() {
            return ( variant == 0 );
        }

        public override string ToString() {
            if( isWrongType() ) {
                return "wrongType";
            }
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq( InvalidStaticList obj ) {
            if( obj == null )
                return false;
            return ( variant == obj.variant );
        }

        public override bool Equals( Object obj ) {
            return ( ( ( obj   is InvalidStaticList ) ) && ( eq( ((InvalidStaticList) obj) ) ) );
        }

        /// <summary>
        /// With variant 0 the expression is (0 * -79 + 1601) ^ TYPE_HASH, because + binds tighter
        /// than ^.
        /// </summary>
        public override int GetHashCode() {
            return (variant * ( variant-79 ) + 1601 ^ TYPE_HASH);
        }
    }
}
