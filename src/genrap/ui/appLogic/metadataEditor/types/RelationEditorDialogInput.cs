/*
 * Bundles EntityDefs, RelationshipDefs and an EditorType into one immutable value, and none of the
 * three may be null. Instances come only from create, and each set method returns a copy with one
 * field replaced, so a holder of an instance never sees it change. eq compares the fields in
 * declaration order through the components' own eq, and GetHashCode mixes the three component
 * hashes once and caches the result. Equals and GetHashCode both depend on all three fields, which
 * keeps equal inputs hashing alike.
 */
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;
using genrap.ui.appLogic.metadataEditor.types;
using sc = schema.runtime;
namespace genrap.ui.appLogic.metadataEditor.types {
    public class RelationEditorDialogInput : ImmObject {
        private const int TYPE_HASH = -1380571911;
        /// <summary>
        /// Lazily filled hash cache; 0 stands for not computed, which is why GetHashCode never
        /// stores 0.
        /// </summary>
        private int hash;
        private readonly genrap.ui.appLogic.metadataEditor.types.EntityDefs entities;
        private readonly genrap.odl.intf.types.erschema.RelationshipDefs rels;
        private readonly genrap.ui.appLogic.metadataEditor.types.EditorType editType;
        /// <summary>
        /// Checks each argument with SchemaException.ensure, so a null entities, rels or editType
        /// fails here rather than later in eq or GetHashCode, which call methods on the fields
        /// without null checks.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogInput create( genrap.ui.appLogic.metadataEditor.types.EntityDefs entities, genrap.odl.intf.types.erschema.RelationshipDefs rels, genrap.ui.appLogic.metadataEditor.types.EditorType editType ) {
            sc.err.SchemaException.ensure( entities != null );
            sc.err.SchemaException.ensure( rels != null );
            sc.err.SchemaException.ensure( editType != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogInput( entities, rels, editType );
        }
        private RelationEditorDialogInput( genrap.ui.appLogic.metadataEditor.types.EntityDefs entities, genrap.odl.intf.types.erschema.RelationshipDefs rels, genrap.ui.appLogic.metadataEditor.types.EditorType editType ) {
            this.hash = 0;
            this.entities = entities;
            this.rels = rels;
            this.editType = editType;
        }
        public virtual genrap.ui.appLogic.metadataEditor.types.EntityDefs getEntities() {
            return this.entities;
        }
        public virtual genrap.odl.intf.types.erschema.RelationshipDefs getRels() {
            return this.rels;
        }
        public virtual genrap.ui.appLogic.metadataEditor.types.EditorType getEditType() {
            return this.editType;
        }
        /// <summary>
        /// Returns a new input with only entities replaced and rels and editType shared; the
        /// receiver is left as it was.
        /// </summary>
        public virtual genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogInput setEntities( genrap.ui.appLogic.metadataEditor.types.EntityDefs entities ) {
            sc.err.SchemaException.ensure( entities != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogInput( entities, this.rels, this.editType );
        }
        public virtual genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogInput setRels( genrap.odl.intf.types.erschema.RelationshipDefs rels ) {
            sc.err.SchemaException.ensure( rels != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogInput( this.entities, rels, this.editType );
        }
        public virtual genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogInput setEditType( genrap.ui.appLogic.metadataEditor.types.EditorType editType ) {
            sc.err.SchemaException.ensure( editType != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogInput( this.entities, this.rels, editType );
        }
        /// <summary>
        /// Only another RelationEditorDialogInput can be equal; for any other type, or for null,
        /// the is check fails and eq is never called.
        /// </summary>
        public override bool Equals( object obj ) {
            return ( ( obj is RelationEditorDialogInput ) 
                        && eq( ( RelationEditorDialogInput )obj ) );
        }
        /// <summary>
        /// Reference identity returns true at once, and otherwise entities, rels and editType are
        /// compared in that order, stopping at the first one that differs.
        /// </summary>
        public virtual bool eq( RelationEditorDialogInput obj ) {
            if ( obj == null ) 
                return false;
            if ( ( object )this == ( object )obj ) 
                return true;
            return ( eqEntities( this, obj )
                        && eqRels( this, obj )
                        && eqEditType( this, obj ) );
        }
        private static bool eqEntities( RelationEditorDialogInput o1, RelationEditorDialogInput o2 ) {
            genrap.ui.appLogic.metadataEditor.types.EntityDefs x1 = o1.getEntities();
            genrap.ui.appLogic.metadataEditor.types.EntityDefs x2 = o2.getEntities();
            // The null branches only matter for fields that could be null; the instances built
            // here hold non-null fields, so in practice the result comes from x1.eq(x2).
            return ( x1 == null ? x2 == null : x2 != null && x1.eq(x2) );
        }
        private static bool eqRels( RelationEditorDialogInput o1, RelationEditorDialogInput o2 ) {
            genrap.odl.intf.types.erschema.RelationshipDefs x1 = o1.getRels();
            genrap.odl.intf.types.erschema.RelationshipDefs x2 = o2.getRels();
            return ( x1 == null ? x2 == null : x2 != null && x1.eq(x2) );
        }
        private static bool eqEditType( RelationEditorDialogInput o1, RelationEditorDialogInput o2 ) {
            genrap.ui.appLogic.metadataEditor.types.EditorType x1 = o1.getEditType();
            genrap.ui.appLogic.metadataEditor.types.EditorType x2 = o2.getEditType();
            return ( x1 == null ? x2 == null : x2 != null && x1.eq(x2) );
        }
        /// <summary>
        /// Produces {entities=..., rels=..., editType=...}, with each part shown in its own string
        /// form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append( "{" );
            buf.append( "entities" + "=" );
            buf.append( ( object )this.getEntities() );
            buf.append( ", " );
            buf.append( "rels" + "=" );
            buf.append( ( object )this.getRels() );
            buf.append( ", " );
            buf.append( "editType" + "=" );
            buf.append( ( object )this.getEditType() );
            buf.append( "}" );
            return buf.ToString();
        }
        public override int GetHashCode() {
            // The hash is computed only on the first call and then reused, which is correct
            // because all three fields are readonly.
            if ( this.hash == 0 ) {
                int __h = RelationEditorDialogInput.TYPE_HASH;
                // Starts from TYPE_HASH and XORs in each field's hash plus a per-field constant,
                // so a change in any field changes the input to the hash.
                __h = __h ^ ( this.entities.GetHashCode() + 693468433 );
                __h = __h ^ ( this.rels.GetHashCode() + -605702070 );
                __h = __h ^ ( this.editType.GetHashCode() + 102666676 );
                // If the XOR comes out as 0, TYPE_HASH is stored instead, so the cache test above
                // never sees 0 after the first computation and never recomputes.
                this.hash = ( __h != 0 ? __h : RelationEditorDialogInput.TYPE_HASH );
            }
            return this.hash;
        }
    }
}
