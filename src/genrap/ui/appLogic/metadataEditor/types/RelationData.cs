/*
 * Holds a relation reference string, a Relationship and its EqConds as one immutable value that
 * refuses null fields when it is built. Callers create it through create, and each set method
 * checks its argument and returns a new instance that keeps the other two fields, so the original
 * is never changed. Equality compares the three fields one by one through their own eq methods.
 * The hash is computed once from all three fields and cached in the only field that is not
 * readonly.
 */
using System;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;
using genrap.odl.intf.types.expr;
using sc = schema.runtime;
namespace genrap.ui.appLogic.metadataEditor.types {
    public class RelationData : ImmObject {
        private const int TYPE_HASH = -98937882;
        /// <summary>
        /// Cache for GetHashCode, where 0 means the hash has not been computed yet.
        /// </summary>
        private int hash;
        private readonly string relRef;
        private readonly genrap.odl.intf.types.expr.Relationship rel;
        private readonly genrap.odl.intf.types.expr.EqConds eqConds;
        /// <summary>
        /// The only public way to build an instance: SchemaException.ensure rejects a null in any
        /// argument before the private constructor runs, so the getters never return null for
        /// objects built here.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.RelationData create( string relRef, genrap.odl.intf.types.expr.Relationship rel, genrap.odl.intf.types.expr.EqConds eqConds ) {
            sc.err.SchemaException.ensure( relRef != null );
            sc.err.SchemaException.ensure( rel != null );
            sc.err.SchemaException.ensure( eqConds != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationData( relRef, rel, eqConds );
        }
        private RelationData( string relRef, genrap.odl.intf.types.expr.Relationship rel, genrap.odl.intf.types.expr.EqConds eqConds ) {
            this.hash = 0;
            this.relRef = relRef;
            this.rel = rel;
            this.eqConds = eqConds;
        }
        public virtual string getRelRef() {
            return this.relRef;
        }
        public virtual genrap.odl.intf.types.expr.Relationship getRel() {
            return this.rel;
        }
        public virtual genrap.odl.intf.types.expr.EqConds getEqConds() {
            return this.eqConds;
        }
        /// <summary>
        /// Copy-on-write update that returns a new RelationData with only relRef replaced; the new
        /// object starts with its own uncached hash, and this instance keeps its old value.
        /// </summary>
        public virtual genrap.ui.appLogic.metadataEditor.types.RelationData setRelRef( string relRef ) {
            sc.err.SchemaException.ensure( relRef != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationData( relRef, this.rel, this.eqConds );
        }
        public virtual genrap.ui.appLogic.metadataEditor.types.RelationData setRel( genrap.odl.intf.types.expr.Relationship rel ) {
            sc.err.SchemaException.ensure( rel != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationData( this.relRef, rel, this.eqConds );
        }
        public virtual genrap.ui.appLogic.metadataEditor.types.RelationData setEqConds( genrap.odl.intf.types.expr.EqConds eqConds ) {
            sc.err.SchemaException.ensure( eqConds != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationData( this.relRef, this.rel, eqConds );
        }
        public override bool Equals( object obj ) {
            return ( ( obj is RelationData ) 
                        && eq( ( RelationData )obj ) );
        }
        /// <summary>
        /// A null argument gives false, and the same reference gives true without checking any
        /// field; otherwise the three field comparisons run in order and stop at the first
        /// mismatch.
        /// </summary>
        public virtual bool eq( RelationData obj ) {
            if ( obj == null ) 
                return false;
            if ( ( object )this == ( object )obj ) 
                return true;
            return ( eqRelRef( this, obj )
                        && eqRel( this, obj )
                        && eqEqConds( this, obj ) );
        }
        private static bool eqRelRef( RelationData o1, RelationData o2 ) {
            string x1 = o1.getRelRef();
            string x2 = o2.getRelRef();
            // relRef is compared by string content with Equals, not by reference.
            return ( x1 == null ? x2 == null : x2 != null && x1.Equals(x2) );
        }
        private static bool eqRel( RelationData o1, RelationData o2 ) {
            genrap.odl.intf.types.expr.Relationship x1 = o1.getRel();
            genrap.odl.intf.types.expr.Relationship x2 = o2.getRel();
            return ( x1 == null ? x2 == null : x2 != null && x1.eq(x2) );
        }
        private static bool eqEqConds( RelationData o1, RelationData o2 ) {
            genrap.odl.intf.types.expr.EqConds x1 = o1.getEqConds();
            genrap.odl.intf.types.expr.EqConds x2 = o2.getEqConds();
            return ( x1 == null ? x2 == null : x2 != null && x1.eq(x2) );
        }
        public override string ToString() {
            // Builds text of the form {relRef=..., rel=..., eqConds=...}, where rel and eqConds
            // appear in their own string form.
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append( "{" );
            buf.append( "relRef" + "=" );
            buf.append( this.getRelRef() );
            buf.append( ", " );
            buf.append( "rel" + "=" );
            buf.append( ( object )this.getRel() );
            buf.append( ", " );
            buf.append( "eqConds" + "=" );
            buf.append( ( object )this.getEqConds() );
            buf.append( "}" );
            return buf.ToString();
        }
        public override int GetHashCode() {
            // The hash is computed on the first call only; because the fields are readonly, the
            // cached value stays correct for the life of the object.
            if ( this.hash == 0 ) {
                int __h = RelationData.TYPE_HASH;
                // Each field's hash gets its own constant offset before it is XORed in, so equal
                // hashes in different fields add different amounts; this keeps equal objects
                // hashing equal as long as each component's GetHashCode agrees with its eq.
                __h = __h ^ ( com.ms.vjsharp.lang.StringImpl.hashCode( this.relRef ) + 2035834506 );
                __h = __h ^ ( this.rel.GetHashCode() + 1227387209 );
                __h = __h ^ ( this.eqConds.GetHashCode() + 340272373 );
                // A computed 0 would look uncomputed and be recalculated on every call, so it is
                // stored as TYPE_HASH (-98937882) instead; any other value is kept as it is.
                this.hash = ( __h != 0 ? __h : RelationData.TYPE_HASH );
            }
            return this.hash;
        }
    }
}
