/*
 * Keeps an immutable ordered list of AttrRef values on top of ObjectArray. Every change, such as
 * add, put, insert, remove or move, wraps the new array that the same ObjectArray operation
 * returns in a new RemovedAttrs. Add, put and insert reject a null element through ensure.
 * Equality and hashing are handed off to the underlying array, so two lists match when their
 * arrays do.
 */
using System;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;
using genrap.odl.intf.types.expr;
using sc = schema.runtime;
namespace genrap.ui.appLogic.metadataEditor.types {
    public class RemovedAttrs : ImmObject {
        /// <summary>
        /// Shared empty list, set in the static constructor; it is the same as what new
        /// RemovedAttrs() produces.
        /// </summary>
        public static readonly genrap.ui.appLogic.metadataEditor.types.RemovedAttrs EMPTY;
        private readonly sc.@internal.datatypes.ObjectArray arr;
        /// <summary>
        /// Private wrapper used by every change method to turn the array returned by ObjectArray
        /// into a new list.
        /// </summary>
        private RemovedAttrs( sc.@internal.datatypes.ObjectArray arr ) {
            this.arr = arr;
        }
        /// <summary>
        /// Public constructor that starts from ObjectArray.ZERO, giving a list of size 0.
        /// </summary>
        public RemovedAttrs() : 
                this( sc.@internal.datatypes.ObjectArray.ZERO ) {
        }
        /// <summary>
        /// Compares the wrapped arrays with ObjectArray.Equals; obj must not be null, because
        /// obj.arr is read directly, and Equals filters out null with its is test.
        /// </summary>
        public virtual bool eq( genrap.ui.appLogic.metadataEditor.types.RemovedAttrs obj ) {
            return this.arr.Equals( ( object )obj.arr );
        }
        public override bool Equals( object obj ) {
            return ( ( obj is RemovedAttrs ) 
                        && eq( ( RemovedAttrs )obj ) );
        }
        public virtual int size() {
            return this.arr.size();
        }
        /// <summary>
        /// Appends elem at the end of a new list; the receiver keeps its old length.
        /// </summary>
        public virtual genrap.ui.appLogic.metadataEditor.types.RemovedAttrs add( genrap.odl.intf.types.expr.AttrRef elem ) {
            sc.err.SchemaException.ensure( elem != null );
            return new genrap.ui.appLogic.metadataEditor.types.RemovedAttrs( this.arr.add( elem ) );
        }
        public virtual genrap.ui.appLogic.metadataEditor.types.RemovedAttrs put( int i, genrap.odl.intf.types.expr.AttrRef elem ) {
            sc.err.SchemaException.ensure( elem != null );
            return new genrap.ui.appLogic.metadataEditor.types.RemovedAttrs( this.arr.put( i, elem ) );
        }
        public virtual genrap.ui.appLogic.metadataEditor.types.RemovedAttrs insert( int pos, genrap.odl.intf.types.expr.AttrRef elem ) {
            sc.err.SchemaException.ensure( elem != null );
            return new genrap.ui.appLogic.metadataEditor.types.RemovedAttrs( this.arr.insert( pos, elem ) );
        }
        public virtual genrap.ui.appLogic.metadataEditor.types.RemovedAttrs remove( int index ) {
            return new genrap.ui.appLogic.metadataEditor.types.RemovedAttrs( this.arr.remove( index ) );
        }
        public virtual genrap.ui.appLogic.metadataEditor.types.RemovedAttrs move( int oldpos, int newpos ) {
            return new genrap.ui.appLogic.metadataEditor.types.RemovedAttrs( this.arr.move( oldpos, newpos ) );
        }
        /// <summary>
        /// Appends the elements of obj one at a time in index order, building a new list at each
        /// step; if obj is empty, this same instance is returned.
        /// </summary>
        public virtual genrap.ui.appLogic.metadataEditor.types.RemovedAttrs concat( genrap.ui.appLogic.metadataEditor.types.RemovedAttrs obj ) {
            genrap.ui.appLogic.metadataEditor.types.RemovedAttrs @this = this;
            for ( int i = 0; i < obj.size(); ++i) {
                @this = @this.add( obj.get( i ) );
            }
            return @this;
        }
        /// <summary>
        /// Casts the stored element back to AttrRef; the cast holds because the add, put and insert
        /// methods here accept only AttrRef.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.AttrRef get( int ix ) {
            return ( genrap.odl.intf.types.expr.AttrRef )this.arr.get( ix );
        }
        public virtual int find( genrap.odl.intf.types.expr.AttrRef elem ) {
            return this.arr.find( elem );
        }
        /// <summary>
        /// Prints the elements in index order, separated by commas, inside brackets, for example
        /// [a, b]; an empty list prints [].
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append( "[" );
            for ( int i = 0; i < this.size(); ++i) {
                buf.append( ( object )this.get( i ) );
                if ( i < this.size() - 1 ) {
                    buf.append( ", " );
                }
            }
            buf.append( "]" );
            return buf.ToString();
        }
        /// <summary>
        /// Uses the array's hash, which matches eq because both use the same underlying array.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        static RemovedAttrs() {
            EMPTY = new RemovedAttrs();
        }
    }
}
