/*
 * Models a two-case choice: variant 0 wraps a ValueFromListInputCmd and variant 1 wraps a
 * SettingsDefaultValueInputCmd, and both are stored in one object field. The factories are the
 * only way to build an instance, so each variant number is paired with the matching value type.
 * The as methods check the variant before casting. Equality, text and hashing all combine the
 * variant with the wrapped value.
 */
using sys = System;
using text = System.Text;

namespace genrap.ui.appLogic.mgrs.prompting.types {
    public class ListValueSettingsCmd : schema.runtime.datatypes.ImmObject {
        const int	TYPE_HASH	=   2102024388;
        int hash;
        readonly int variant;
        readonly object value;

        ListValueSettingsCmd( int variant, object value ) {
            hash = 0;
            // Both factories pass their argument straight through, so a null command is caught
            // here rather than at a later as call.
            schema.runtime.err.SchemaException.ensure( value != null );
            this.variant = variant;
            this.value = value;
        }

        public static ListValueSettingsCmd createDefaultVal( ValueFromListInputCmd value ) {
            return new ListValueSettingsCmd( 0,  value );
        }

        public static ListValueSettingsCmd createNewValDefault( SettingsDefaultValueInputCmd value ) {
            return new ListValueSettingsCmd( 1,  value );
        }

        public virtual bool isDefaultVal() {
            return ( variant == 0 );
        }

        /// <summary>
        /// Calling this on a variant-1 instance fails the check before the cast is reached.
        /// </summary>
        public virtual ValueFromListInputCmd asDefaultVal() {
            schema.runtime.err.SchemaException.ensure( isDefaultVal() );
            return ((ValueFromListInputCmd) value);
        }

        public virtual bool isNewValDefault() {
            return ( variant == 1 );
        }

        public virtual SettingsDefaultValueInputCmd asNewValDefault() {
            schema.runtime.err.SchemaException.ensure( isNewValDefault() );
            return ((SettingsDefaultValueInputCmd) value);
        }

        /// <summary>
        /// Only confirms that the variant is 0 or 1; any other number reaches
        /// ocean.common.Err.errM.
        /// </summary>
        public virtual void match() {
            if( isDefaultVal() ) {}
            else if( isNewValDefault() ) {}
            else {
                throw ocean.common.Err.errM( this );
            }
        }

        /// <summary>
        /// Works like match but also runs the matching as accessor, so the variant check and the
        /// cast are exercised as well.
        /// </summary>
        public virtual void matchUnpack() {
            if( isDefaultVal() ) {
                asDefaultVal();
            }
            else if( isNewValDefault() ) {
                asNewValDefault();
            }
            else {
                throw ocean.common.Err.errM( this );
            }
        }

        public override string ToString() {
            if( isDefaultVal() ) {
                return "defaultVal(" + asDefaultVal() + ")";
            }
            else if( isNewValDefault() ) {
                return "newValDefault(" + asNewValDefault() + ")";
            }
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq( ListValueSettingsCmd obj ) {
            if( obj == null )
                return false;
            if( this == obj )
                return true;
            // Wrapped values are compared with their own Equals, so two commands match only when
            // both the case and the payload agree.
            if( ( variant == obj.variant ) && ( ( value == null ?
                                                                  obj.value == null :
                                                                  obj.value != null && value.Equals( obj.value ) ) ) ) {
                return true;
            }
            return false;
        }

        public override bool Equals( object obj ) {
            return ( ( ( obj   is ListValueSettingsCmd ) ) && ( eq( ((ListValueSettingsCmd) obj) ) ) );
        }

        public override int GetHashCode() {
            if( hash == 0 ) {
                // The seed separates the cases before the value hash is XORed in: variant 0 gives
                // 1601, and variant 1 gives 1 * -78 + 1601 = 1523.
                int h = variant * ( variant-79 ) + 1601;
                if( value != null ) {
                    h ^= ( ( value   is string ) ? value.GetHashCode() : value.GetHashCode() );
                }
                else {
                    h ^= TYPE_HASH;
                }
                hash = ( ( h != 0 ) ?
                                            h :
                                            TYPE_HASH );
            }
            return hash;
        }
    }
}
