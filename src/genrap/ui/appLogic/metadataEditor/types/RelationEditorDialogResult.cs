/*
 * Represents the outcome of the relation editor dialog as a tagged value: variant 0 is OK and
 * carries a RelationData, and variant 1 is Cancel and carries nothing. Both constructors are
 * private, so instances come only from createOK and mkOK for OK and from the shared CONST_CANCEL
 * for Cancel. Callers test the variant with isOK or isCancel before they call asOK, because asOK
 * fails on Cancel. Equality and the cached hash both depend on the variant and the value.
 */
using System;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;
using genrap.ui.appLogic.metadataEditor.types;
using genrap.odl.intf.types.expr;
using sc = schema.runtime;
namespace genrap.ui.appLogic.metadataEditor.types {
    public class RelationEditorDialogResult : ImmObject {
        private const int TYPE_HASH = 401383630;
        private int hash;
        private readonly int variant;
        private readonly object value;
        /// <summary>
        /// The single Cancel instance, built once in the static constructor and returned by every
        /// createCancel call.
        /// </summary>
        private static readonly genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogResult CONST_CANCEL;
        /// <summary>
        /// Wraps value as the OK variant; the two-argument constructor rejects a null value through
        /// ensure.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogResult createOK( genrap.ui.appLogic.metadataEditor.types.RelationData value ) {
            return new genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogResult( 0, value );
        }
        public static genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogResult createCancel() {
            return RelationEditorDialogResult.CONST_CANCEL;
        }
        /// <summary>
        /// Shortcut that builds the RelationData with its null checks and wraps it as OK in one
        /// call.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogResult mkOK( string relRef, genrap.odl.intf.types.expr.Relationship rel, genrap.odl.intf.types.expr.EqConds eqConds ) {
            return RelationEditorDialogResult.createOK( genrap.ui.appLogic.metadataEditor.types.RelationData.create( relRef, rel, eqConds ) );
        }
        /// <summary>
        /// Runs before any static member is used, so CONST_CANCEL is set before createCancel can
        /// return it.
        /// </summary>
        static RelationEditorDialogResult() {
            CONST_CANCEL = new genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogResult( 1 );
        }
        /// <summary>
        /// Constructor with no value, used only for Cancel, where value stays null.
        /// </summary>
        private RelationEditorDialogResult( int variant ) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        private RelationEditorDialogResult( int variant, object value ) {
            this.hash = 0;
            sc.err.SchemaException.ensure( value != null );
            this.variant = variant;
            this.value = value;
        }
        public virtual bool isOK() {
            return ( this.variant == 0 );
        }
        /// <summary>
        /// Fails through ensure unless the variant is 0, then casts value back to RelationData; the
        /// cast holds because only createOK stores a value.
        /// </summary>
        public virtual genrap.ui.appLogic.metadataEditor.types.RelationData asOK() {
            sc.err.SchemaException.ensure( this.isOK() );
            return ( genrap.ui.appLogic.metadataEditor.types.RelationData )this.value;
        }
        public virtual bool isCancel() {
            return ( this.variant == 1 );
        }
        /// <summary>
        /// Checks that the variant is one of the two known ones; any other variant throws Err.errM
        /// with this result, and OK or Cancel does nothing.
        /// </summary>
        public virtual void match() {
            if ( this.isOK() ) {
            }
            else 
                if ( this.isCancel() ) {
                }
                else {
                    throw ocean.common.Err.errM( this );
                }
        }
        /// <summary>
        /// Like match, but on OK it also calls asOK, which runs the variant check and the cast on
        /// the stored value.
        /// </summary>
        public virtual void matchUnpack() {
            if ( this.isOK() ) {
                this.asOK();
            }
            else 
                if ( this.isCancel() ) {
                }
                else {
                    throw ocean.common.Err.errM( this );
                }
        }
        /// <summary>
        /// Prints OK(...) around the RelationData for OK and the word cancel for Cancel.
        /// </summary>
        public override string ToString() {
            if ( this.isOK() ) {
                return new java.lang.StringBuffer().append( "OK" ).append( "(" ).append( ( object )this.asOK() ).append( ")" ).ToString();
            }
            else 
                if ( this.isCancel() ) {
                    return "cancel";
                }
                else {
                    throw sc.err.SchemaException.err();
                }
        }
        public virtual bool eq( genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogResult obj ) {
            if ( obj == null ) 
                return false;
            if ( ( object )this == ( object )obj ) 
                return true;
            // Results are equal when the variants match and the values are both null or equal by
            // Equals; two Cancel results are both null-valued, and in practice both are
            // CONST_CANCEL.
            return ( ( this.variant == obj.variant )
                        && ( ( this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value) ) ) );
        }
        public override bool Equals( object obj ) {
            return ( ( obj is RelationEditorDialogResult ) 
                        && eq( ( RelationEditorDialogResult )obj ) );
        }
        public override int GetHashCode() {
            if ( this.hash == 0 ) {
                // Seed derived from the variant: 0 gives 0x641 (1601), and 1 gives 1*(1-79)+1601 =
                // 1523; the value's hash, or TYPE_HASH when there is no value, is then XORed in.
                int __h = ( ( this.variant * ( this.variant - 79 ) ) + 0x641 );
                if ( this.value != null ) {
                    __h = __h ^ ( ( this.value is string ) ? com.ms.vjsharp.lang.StringImpl.hashCode( ( string )this.value ) : com.ms.vjsharp.lang.ObjectImpl.hashCode( this.value ) );
                }
                else {
                    __h = __h ^ RelationEditorDialogResult.TYPE_HASH;
                }
                // A result of 0 is replaced by TYPE_HASH so that the 0 sentinel in the cache test
                // keeps meaning not computed.
                this.hash = ( __h != 0 ? __h : RelationEditorDialogResult.TYPE_HASH );
            }
            return this.hash;
        }
    }
}
