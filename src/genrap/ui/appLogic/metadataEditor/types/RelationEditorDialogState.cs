/*
 * Holds the working state of the relation editor dialog as one immutable value with five non-null
 * parts: the EntityDefs and RelationshipDefs, a StringInput named erName, the RelationData being
 * edited, and an EqCondOption selection. Each change goes through a set method that checks its
 * argument and builds a new state, copying the other four references, so earlier states stay as
 * they were. eq compares all five fields in declaration order, and GetHashCode mixes the five
 * component hashes once and caches them. Because every field is checked when an instance is built,
 * the later code calls methods on the fields without null guards.
 */
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;
using genrap.ui.appLogic.metadataEditor.types;
using genrap.ui.appLogic.dialog.types;
using sc = schema.runtime;
namespace genrap.ui.appLogic.metadataEditor.types {
    public class RelationEditorDialogState : ImmObject {
        private const int TYPE_HASH = -1371172416;
        /// <summary>
        /// Hash cache shared by GetHashCode only; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly genrap.ui.appLogic.metadataEditor.types.EntityDefs entities;
        private readonly genrap.odl.intf.types.erschema.RelationshipDefs rels;
        /// <summary>
        /// Text-input state for the name, kept as a StringInput object rather than a plain string,
        /// so its equality and hash come from StringInput.
        /// </summary>
        private readonly genrap.ui.appLogic.dialog.types.StringInput erName;
        /// <summary>
        /// Current relation being edited; the set method replaces it as a whole, and RelationData
        /// has its own set methods for changing one part.
        /// </summary>
        private readonly genrap.ui.appLogic.metadataEditor.types.RelationData relationData;
        /// <summary>
        /// Current EqCondOption choice, which takes part in equality and hashing like every other
        /// field.
        /// </summary>
        private readonly genrap.ui.appLogic.metadataEditor.types.EqCondOption selection;
        /// <summary>
        /// Every argument goes through SchemaException.ensure before construction, so a null in any
        /// of the five parameters throws here and no partial state is created.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogState create( genrap.ui.appLogic.metadataEditor.types.EntityDefs entities, genrap.odl.intf.types.erschema.RelationshipDefs rels, genrap.ui.appLogic.dialog.types.StringInput erName,  genrap.ui.appLogic.metadataEditor.types.RelationData relationData, genrap.ui.appLogic.metadataEditor.types.EqCondOption selection ) {
            sc.err.SchemaException.ensure( entities != null );
            sc.err.SchemaException.ensure( rels != null );
            sc.err.SchemaException.ensure( erName != null );
            sc.err.SchemaException.ensure( relationData != null );
            sc.err.SchemaException.ensure( selection != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogState( entities, rels, erName, relationData, selection );
        }
        /// <summary>
        /// Private, so only create and the set methods, which check for null first, can build a
        /// state.
        /// </summary>
        private RelationEditorDialogState( genrap.ui.appLogic.metadataEditor.types.EntityDefs entities, genrap.odl.intf.types.erschema.RelationshipDefs rels, genrap.ui.appLogic.dialog.types.StringInput erName,  genrap.ui.appLogic.metadataEditor.types.RelationData relationData, genrap.ui.appLogic.metadataEditor.types.EqCondOption selection ) {
            this.hash = 0;
            this.entities = entities;
            this.rels = rels;
            this.erName = erName;
            this.relationData = relationData;
            this.selection = selection;
        }
        public virtual genrap.ui.appLogic.metadataEditor.types.EntityDefs getEntities() {
            return this.entities;
        }
        public virtual genrap.odl.intf.types.erschema.RelationshipDefs getRels() {
            return this.rels;
        }
        public virtual genrap.ui.appLogic.dialog.types.StringInput getErName() {
            return this.erName;
        }
        public virtual  genrap.ui.appLogic.metadataEditor.types.RelationData getRelationData() {
            return this.relationData;
        }
        public virtual genrap.ui.appLogic.metadataEditor.types.EqCondOption getSelection() {
            return this.selection;
        }
        /// <summary>
        /// Replaces the entity definitions and keeps the other four fields; the result has a fresh
        /// hash cache, because the hash of the old state no longer applies.
        /// </summary>
        public virtual genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogState setEntities( genrap.ui.appLogic.metadataEditor.types.EntityDefs entities ) {
            sc.err.SchemaException.ensure( entities != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogState( entities, this.rels, this.erName,  this.relationData, this.selection );
        }
        /// <summary>
        /// Same copy pattern for the relationship definitions; the old state stays valid and
        /// unchanged.
        /// </summary>
        public virtual genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogState setRels( genrap.odl.intf.types.erschema.RelationshipDefs rels ) {
            sc.err.SchemaException.ensure( rels != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogState( this.entities, rels, this.erName,  this.relationData, this.selection );
        }
        /// <summary>
        /// Replaces the name input, which lets each edit produce a new state that can be compared
        /// with the previous one through eq.
        /// </summary>
        public virtual genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogState setErName( genrap.ui.appLogic.dialog.types.StringInput erName ) {
            sc.err.SchemaException.ensure( erName != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogState( this.entities, this.rels, erName,  this.relationData, this.selection );
        }
        /// <summary>
        /// Swaps in a new RelationData, for example one obtained from relationData.setRelRef, while
        /// keeping entities, rels, erName and selection.
        /// </summary>
        public virtual genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogState setRelationData(  genrap.ui.appLogic.metadataEditor.types.RelationData relationData ) {
            sc.err.SchemaException.ensure( relationData != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogState( this.entities, this.rels, this.erName, relationData, this.selection );
        }
        /// <summary>
        /// Replaces only the selection and returns a new state; selection is the last constructor
        /// argument, after relationData.
        /// </summary>
        public virtual genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogState setSelection( genrap.ui.appLogic.metadataEditor.types.EqCondOption selection ) {
            sc.err.SchemaException.ensure( selection != null );
            return new genrap.ui.appLogic.metadataEditor.types.RelationEditorDialogState( this.entities, this.rels, this.erName,  this.relationData, selection );
        }
        /// <summary>
        /// Returns false for null or any other type, because the is test fails before eq runs.
        /// </summary>
        public override bool Equals( object obj ) {
            return ( ( obj is RelationEditorDialogState ) 
                        && eq( ( RelationEditorDialogState )obj ) );
        }
        /// <summary>
        /// The same reference returns true at once; otherwise the five comparisons short-circuit,
        /// so the first field that differs ends the check.
        /// </summary>
        public virtual bool eq( RelationEditorDialogState obj ) {
            if ( obj == null ) 
                return false;
            if ( ( object )this == ( object )obj ) 
                return true;
            return ( eqEntities( this, obj )
                        && eqRels( this, obj )
                        && eqErName( this, obj )
                        && eqRelationData( this, obj )
                        && eqSelection( this, obj ) );
        }
        /// <summary>
        /// Compares entities through EntityDefs.eq, with matching nulls counted as equal and a
        /// single null counted as different.
        /// </summary>
        private static bool eqEntities( RelationEditorDialogState o1, RelationEditorDialogState o2 ) {
            genrap.ui.appLogic.metadataEditor.types.EntityDefs x1 = o1.getEntities();
            genrap.ui.appLogic.metadataEditor.types.EntityDefs x2 = o2.getEntities();
            return ( x1 == null ? x2 == null : x2 != null && x1.eq(x2) );
        }
        /// <summary>
        /// Compares the relationship definitions with RelationshipDefs.eq, using the same null
        /// handling as the other helpers.
        /// </summary>
        private static bool eqRels( RelationEditorDialogState o1, RelationEditorDialogState o2 ) {
            genrap.odl.intf.types.erschema.RelationshipDefs x1 = o1.getRels();
            genrap.odl.intf.types.erschema.RelationshipDefs x2 = o2.getRels();
            return ( x1 == null ? x2 == null : x2 != null && x1.eq(x2) );
        }
        /// <summary>
        /// Compares the name inputs with StringInput.eq instead of by reference.
        /// </summary>
        private static bool eqErName( RelationEditorDialogState o1, RelationEditorDialogState o2 ) {
            genrap.ui.appLogic.dialog.types.StringInput x1 = o1.getErName();
            genrap.ui.appLogic.dialog.types.StringInput x2 = o2.getErName();
            return ( x1 == null ? x2 == null : x2 != null && x1.eq(x2) );
        }
        /// <summary>
        /// Delegates to RelationData.eq, which in turn compares relRef, rel and eqConds.
        /// </summary>
        private static bool eqRelationData( RelationEditorDialogState o1, RelationEditorDialogState o2 ) {
            genrap.ui.appLogic.metadataEditor.types.RelationData x1 = o1.getRelationData();
            genrap.ui.appLogic.metadataEditor.types.RelationData x2 = o2.getRelationData();
            return ( x1 == null ? x2 == null : x2 != null && x1.eq(x2) );
        }
        /// <summary>
        /// Compares selections with EqCondOption.eq.
        /// </summary>
        private static bool eqSelection( RelationEditorDialogState o1, RelationEditorDialogState o2 ) {
            genrap.ui.appLogic.metadataEditor.types.EqCondOption x1 = o1.getSelection();
            genrap.ui.appLogic.metadataEditor.types.EqCondOption x2 = o2.getSelection();
            return ( x1 == null ? x2 == null : x2 != null && x1.eq(x2) );
        }
        /// <summary>
        /// Produces {entities=..., rels=..., erName=..., relationData=..., selection=...}, with
        /// each part in its own string form.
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
            buf.append( "erName" + "=" );
            buf.append( ( object )this.getErName() );
            buf.append( ", " );
            buf.append( "relationData" + "=" );
            buf.append( ( object )this.getRelationData() );
            buf.append( ", " );
            buf.append( "selection" + "=" );
            buf.append( ( object )this.getSelection() );
            buf.append( "}" );
            return buf.ToString();
        }
        public override int GetHashCode() {
            // Computed on the first call and reused after that; this is correct because none of
            // the five fields can be reassigned.
            if ( this.hash == 0 ) {
                int __h = RelationEditorDialogState.TYPE_HASH;
                // Each field hash gets a per-field offset before the XOR; the hash stays in step
                // with eq only while each component's GetHashCode agrees with its eq.
                __h = __h ^ ( this.entities.GetHashCode() + 693468433 );
                __h = __h ^ ( this.rels.GetHashCode() + -605702070 );
                __h = __h ^ ( this.erName.GetHashCode() + 1674782248 );
                __h = __h ^ ( this.relationData.GetHashCode() + 1303710998 );
                __h = __h ^ ( this.selection.GetHashCode() + -952244676 );
                // A zero result is stored as TYPE_HASH (-1371172416), so the cache never holds 0
                // and never recomputes.
                this.hash = ( __h != 0 ? __h : RelationEditorDialogState.TYPE_HASH );
            }
            return this.hash;
        }
    }
}
