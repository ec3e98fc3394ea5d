/*
 * Holds an immutable record of an entity reference, an attribute reference, a name string, an
 * optional expression format and a break-symbol format. Instances come from create, which rejects
 * null for every field except the format, and each set method returns a fresh copy with one field
 * replaced. Constr builds an instance field by field in the fixed order 0 to 4 through its
 * FieldConstr, finalizing each nested constructor when the next field starts. FieldTraverser
 * exposes the same five fields by index for reading. Equality compares all five fields, and the
 * hash is computed once and cached.
 */
using System;
using System.ComponentModel;

namespace genrap.fileformatold.types.ufn {

/// <summary>
/// Fields never change after construction; the only field written later is the cached hash.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class UFAttrName : schema.runtime.datatypes.ImmObject {
    //-------------------------------
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFAttrName));
    //------------ INTERNAL DECLARATIONS --------------
    public const string TYPE_NAME = "UFAttrName";
    /// <summary>
    /// Seed for GetHashCode, and also its fallback when the mixed hash comes out as zero, so a
    /// stored zero can keep meaning "not yet computed".
    /// </summary>
    private const int TYPE_HASH = -873089587; // start hash
    /// <summary>
    /// Cached hash, where 0 means not computed yet. Each constructor call resets it, so copies made
    /// by the set methods compute their own.
    /// </summary>
    private int hash;
    //---------- FACADE FOR SCHEMA STRUCT -------------
    private readonly genrap.fileformatold.types.erschema.EntityRef ent;
    private readonly genrap.fileformatold.types.erschema.AttrRef attr;
    private readonly string name;
    /// <summary>
    /// The only field that may be null: create and setFormat accept a null format, and the
    /// equality, hash and traverser code treat null as absent.
    /// </summary>
    private readonly ExprFormat format;
    private readonly BreakSymbolFormat breakSymbol;
    /// <summary>
    /// Value that skipNextDefField stores when the break symbol is skipped during construction, and
    /// the value isDefault compares against.
    /// </summary>
    private static readonly BreakSymbolFormat DEFAULT_BREAKSYMBOL_VALUE = BreakSymbolFormat.createDefault();

    //-----------------------------------------------
    private UFAttrName(genrap.fileformatold.types.erschema.EntityRef ent, genrap.fileformatold.types.erschema.AttrRef attr, string name, ExprFormat format, BreakSymbolFormat breakSymbol) {
        // The constructor validates nothing itself; outside callers go through create or a set
        // method, which check for null first.
        hash = 0;
        this.ent = ent;
        this.attr = attr;
        this.name = name;
        this.format = format;
        this.breakSymbol = breakSymbol;
    }

    /// <summary>
    /// Entry point for outside callers: every argument except formatOrNull must be non-null,
    /// otherwise the ensure check fails before anything is built.
    /// </summary>
    public static UFAttrName create(genrap.fileformatold.types.erschema.EntityRef ent, genrap.fileformatold.types.erschema.AttrRef attr, string name, ExprFormat formatOrNull, BreakSymbolFormat breakSymbol)
    {
        schema.runtime.err.SchemaException.ensure(null != ent);
        schema.runtime.err.SchemaException.ensure(null != attr);
        schema.runtime.err.SchemaException.ensure(null != name);
        schema.runtime.err.SchemaException.ensure(null != breakSymbol);
        return new UFAttrName(ent, attr, name, formatOrNull, breakSymbol);
    }

    // metody readOnly: 

    public virtual genrap.fileformatold.types.erschema.EntityRef getEnt() {
        return ent;
    }

    public virtual genrap.fileformatold.types.erschema.AttrRef getAttr() {
        return attr;
    }

    public virtual string getName() {
        return name;
    }

    /// <summary>
    /// Returns null when the record has no format, so callers must check before use, as
    /// FieldTraverser does for field 3.
    /// </summary>
    public virtual ExprFormat tryGetFormat() {
        return format;
    }

    public virtual BreakSymbolFormat getBreakSymbol() {
        return breakSymbol;
    }

    // metody modifikujace:
    public virtual UFAttrName setEnt(genrap.fileformatold.types.erschema.EntityRef ent) {
        // Builds a new record with only ent replaced. The receiver stays unchanged, and the copy
        // starts with an empty hash cache.
        schema.runtime.err.SchemaException.ensure(null != ent);
        return new UFAttrName(ent, attr, name, format, breakSymbol);
    }

    public virtual UFAttrName setAttr(genrap.fileformatold.types.erschema.AttrRef attr) {
        schema.runtime.err.SchemaException.ensure(null != attr);
        return new UFAttrName(ent, attr, name, format, breakSymbol);
    }

    public virtual UFAttrName setName(string name) {
        schema.runtime.err.SchemaException.ensure(null != name);
        return new UFAttrName(ent, attr, name, format, breakSymbol);
    }

    public virtual UFAttrName setFormat(ExprFormat formatOrNull) {
        // Unlike the other setters this one has no null check, so passing null removes the format.
        return new UFAttrName(ent, attr, name, formatOrNull, breakSymbol);
    }

    public virtual UFAttrName setBreakSymbol(BreakSymbolFormat breakSymbol) {
        schema.runtime.err.SchemaException.ensure(null != breakSymbol);
        return new UFAttrName(ent, attr, name, format, breakSymbol);
    }

    //--- EQUALS: -----------------------------------
    public override bool Equals(object obj) {
        // Anything that is not a UFAttrName, null included, yields false before eq is reached.
        return ((obj is UFAttrName) && eq((UFAttrName) obj));
    }

    public virtual bool eq(UFAttrName obj) {
        if (null == obj) { return false; }
        // The same reference short-circuits the five field comparisons.
        if (this == obj) { return true; }
        // Fields are compared in declaration order and comparison stops at the first mismatch.
        // Nested types are compared with their own eq rather than Equals.
        return eqEnt(this, obj) && eqAttr(this, obj) && eqName(this, obj)
         && eqFormat(this, obj) && eqBreakSymbol(this, obj);
    }

    private static bool eqEnt(UFAttrName o1, UFAttrName o2) {
        genrap.fileformatold.types.erschema.EntityRef val1 = o1.getEnt();
        genrap.fileformatold.types.erschema.EntityRef val2 = o2.getEnt();
        // Null-tolerant pattern shared by the eq helpers: two nulls match, one null does not, and
        // otherwise the call goes to eq. Only the format can actually be null after create, but
        // every helper keeps the same shape.
        return ((null == val1) ? (null == val2) : (null != val2 && val1.eq(val2)));
    }

    private static bool eqAttr(UFAttrName o1, UFAttrName o2) {
        genrap.fileformatold.types.erschema.AttrRef val1 = o1.getAttr();
        genrap.fileformatold.types.erschema.AttrRef val2 = o2.getAttr();
        return ((null == val1) ? (null == val2) : (null != val2 && val1.eq(val2)));
    }

    private static bool eqName(UFAttrName o1, UFAttrName o2) {
        string val1 = o1.getName();
        string val2 = o2.getName();
        // The name is compared with string Equals, which is ordinal and case-sensitive.
        return ((null == val1) ? (null == val2) : (null != val2 && val1.Equals(val2)));
    }

    private static bool eqFormat(UFAttrName o1, UFAttrName o2) {
        ExprFormat val1 = o1.tryGetFormat();
        ExprFormat val2 = o2.tryGetFormat();
        return ((null == val1) ? (null == val2) : (null != val2 && val1.eq(val2)));
    }

    private static bool eqBreakSymbol(UFAttrName o1, UFAttrName o2) {
        BreakSymbolFormat val1 = o1.getBreakSymbol();
        BreakSymbolFormat val2 = o2.getBreakSymbol();
        return ((null == val1) ? (null == val2) : (null != val2 && val1.eq(val2)));
    }

    //--- ToString: -----------------------------------
    public override string ToString() {
        // Produces text like {ent=..., attr=..., name=..., format=..., breakSymbol=...} from each
        // field's own string form. An absent format goes through the same object append.
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("ent=");
        sb.append((object) getEnt());
        sb.append(", ");
        sb.append("attr=");
        sb.append((object) getAttr());
        sb.append(", ");
        sb.append("name=");
        sb.append(getName());
        sb.append(", ");
        sb.append("format=");
        sb.append((object) tryGetFormat());
        sb.append(", ");
        sb.append("breakSymbol=");
        sb.append((object) getBreakSymbol());
        sb.append("}");
        return sb.ToString();
    }

    //--- HashCode: -----------------------------------
    public override int GetHashCode() {
        // Computed on the first call only. If the XOR chain ever ended at 0, TYPE_HASH is stored
        // instead, so later calls still see a non-zero cache and skip the work.
        if (0 == hash) {
            int h = TYPE_HASH;
            // Each field hash is shifted by its own constant before being XORed into the running
            // value.
            h = h ^ (ent.GetHashCode() + 1227375003);
            h = h ^ (attr.GetHashCode() + -606193855);
            h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061);
            // An absent format still contributes the bare constant at this position.
            h = h ^ ((null != format) ? format.GetHashCode() + 1701724487 : 1701724487);
            h = h ^ (breakSymbol.GetHashCode() + 910608423);
            // Zero is reserved as the not-computed marker, hence the fallback to TYPE_HASH.
            hash = ((0 != h) ? h : TYPE_HASH);
        }
        return hash;
    }

    //--- traverser: -----------------------------------
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        // Wraps a FieldTraverser over this record, so schema-generic code can read the fields by
        // index 0 to 4.
        return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser) new FieldTraverser(this));
    }

    //-------------------------------
    //- constructor: ----------------
    //-------------------------------
    [com.ms.vjsharp.cor.JavaFlags(25)] public static UFAttrName.Constr constructor()
     {return new UFAttrName.Constr();}

    //---------------------
    [com.ms.vjsharp.cor.JavaFlags(4227077)] [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        // Returns a shallow copy through base.MemberwiseClone. The copy shares the same field
        // objects and carries over the cached hash.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    //======================================
    //-- constructor class: ----------------
    //======================================
    [com.ms.vjsharp.cor.JavaFlags(41)] public class Constr
        {
        //--- fields: ------------------------------
        private int next;
        /// <summary>
        /// next counts the fields started so far, from 0 up to 5. isDone becomes true once done has
        /// finalized the last field, and dispose refuses to build before that.
        /// </summary>
        private bool isDone;
        //--------------------------
        private genrap.fileformatold.types.erschema.EntityRef.Constr entConstrOrNull;
        /// <summary>
        /// Nested constructor of the field currently open. disposePrevious clears each one once it
        /// has taken its value, so at most one is set at a time.
        /// </summary>
        private genrap.fileformatold.types.erschema.AttrRef.Constr attrConstrOrNull;
        private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;
        private ExprFormat.Constr formatConstrOrNull;
        private BreakSymbolFormat.Constr breakSymbolConstrOrNull;
        //--------------------------
        private genrap.fileformatold.types.erschema.EntityRef entVal;
        /// <summary>
        /// Finished field values, filled by disposePrevious or the skip methods and passed to
        /// create by dispose.
        /// </summary>
        private genrap.fileformatold.types.erschema.AttrRef attrVal;
        private string nameVal;
        private ExprFormat formatVal;
        private BreakSymbolFormat breakSymbolVal;
        //------------------------------------------
        [com.ms.vjsharp.cor.JavaFlags(2)] public Constr()
        {
            next = 0;
            isDone = false;
            entConstrOrNull = null;
            attrConstrOrNull = null;
            nameConstrOrNull = null;
            formatConstrOrNull = null;
            breakSymbolConstrOrNull = null;
        }

        //--------------------------
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
        {
            // Hands out a new FieldConstr over this same builder state. Driving that FieldConstr
            // is what fills the values dispose later reads.
            return (new schema.runtime.accessors.constructors.UntypedConstr(
                new FieldConstr(this)
            ));
        }

        public virtual UFAttrName dispose()
        {
            // Valid only after FieldConstr.done has run; create then checks again that the
            // required values arrived non-null.
            schema.runtime.err.SchemaException.ensure(isDone);
            return UFAttrName.create(entVal, attrVal, nameVal, formatVal, breakSymbolVal);
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)] [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        //--------------------------
        //-- building StructConstr: 
        //--------------------------
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")] [com.ms.vjsharp.cor.JavaFlags(32)] [com.ms.vjsharp.cor.InnerAttribute]
    public class FieldConstr: schema.runtime.accessors.constructors.StructConstr
         {
            /// <summary>
            /// The builder whose counter, slots and values this FieldConstr reads and writes.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32770)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private UFAttrName.Constr fcg;

            /// <summary>
            /// Finalizes the field opened by the last nextFieldConstr, which sits at index next-1.
            /// Example: with next at 3, the name's SimpleConstr is disposed into nameVal as a
            /// string and then cleared.
            /// </summary>
            private void disposePrevious()
            {
		        switch (fcg.next-1) {
		        case -1: // nothing started yet
                    break;
		        case 0: // ent: 
                    // Required field: its constructor must exist, because neither skip method
                    // accepts this index.
                    schema.runtime.err.SchemaException.ensure(null != fcg.entConstrOrNull);
                    fcg.entVal = fcg.entConstrOrNull.dispose();
                    fcg.entConstrOrNull = null;
                    break;
		        case 1: // attr: 
                    schema.runtime.err.SchemaException.ensure(null != fcg.attrConstrOrNull);
                    fcg.attrVal = fcg.attrConstrOrNull.dispose();
                    fcg.attrConstrOrNull = null;
                    break;
		        case 2: // name: 
                    schema.runtime.err.SchemaException.ensure(null != fcg.nameConstrOrNull);
                    fcg.nameVal = fcg.nameConstrOrNull.dispose().asString();
                    fcg.nameConstrOrNull = null;
                    break;
		        case 3: // format: 
                    // The constructor is absent when the format was skipped, and skipNextOptField
                    // has then already set formatVal to null.
                    if (null != fcg.formatConstrOrNull) {
                        fcg.formatVal = fcg.formatConstrOrNull.dispose();
                        fcg.formatConstrOrNull = null;
			        }
			        break;
		        case 4: // breakSymbol: 
                    // Absent when skipNextDefField ran, which already stored the shared default.
                    if (null != fcg.breakSymbolConstrOrNull) {
                        fcg.breakSymbolVal = fcg.breakSymbolConstrOrNull.dispose();
                        fcg.breakSymbolConstrOrNull = null;
			        }
			        break;
		        default: 
                    // Reached when next has gone past 5.
                    throw schema.runtime.err.SchemaException.err();
                }
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
	        {
		        // Closes the previous field first, then opens field next and advances the counter.
		        // Example: at next 2 the name's SimpleConstr is created and next becomes 3; its
		        // value is read only on the following call or in done.
		        disposePrevious();
		        switch (fcg.next++) {
		        case 0: // ent
			        return (fcg.entConstrOrNull = genrap.fileformatold.types.erschema.EntityRef.constructor()).asUntyped();
		        case 1: // attr
			        return (fcg.attrConstrOrNull = genrap.fileformatold.types.erschema.AttrRef.constructor()).asUntyped();
		        case 2: // name
			        // The name is a plain string built by a SimpleConstr, so it is wrapped
			        // directly instead of going through a typed asUntyped.
			        return new schema.runtime.accessors.constructors.UntypedConstr(fcg.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create());
		        case 3: // format
			        return (fcg.formatConstrOrNull = ExprFormat.constructor()).asUntyped();
		        case 4: // breakSymbol
			        return (fcg.breakSymbolConstrOrNull = BreakSymbolFormat.constructor()).asUntyped();
		        default: 
			        // A sixth request fails; done is the call that ends construction.
			        throw schema.runtime.err.SchemaException.err();
                }
            }

            public virtual void skipNextOptField()
	        {
		        // Only index 3, the format, may be skipped as optional; any other position raises
		        // the schema error.
		        disposePrevious();
		        switch (fcg.next++) {
		        case 3: // format
			        fcg.formatVal = null;
			        break;
		        default: 
			        throw schema.runtime.err.SchemaException.err();
		        }
            }

            public virtual void skipNextDefField()
            {
		        // Only index 4 may be skipped as defaulted, and the break symbol then takes the
		        // shared default instance.
		        disposePrevious();
		        switch (fcg.next++) {
		        case 4: // breakSymbol
			        fcg.breakSymbolVal = UFAttrName.DEFAULT_BREAKSYMBOL_VALUE;
			        break;
		        default: 
			        throw schema.runtime.err.SchemaException.err();
		        }
            }

            public virtual void done()
	        {
		        // Allowed once, after all five fields were opened or skipped (next == 5). It
		        // finalizes field 4 and marks the builder done so that dispose can run.
		        schema.runtime.err.SchemaException.ensure(!fcg.isDone);
		        schema.runtime.err.SchemaException.ensure(fcg.next == 5);
		        disposePrevious();
                //---------------
		        fcg.isDone = true;
	        }
            
            public FieldConstr(UFAttrName.Constr a) {
				fcg = a;
				if (a == null) {
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}

            [com.ms.vjsharp.cor.JavaFlags(4227077)] [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
               com.ms.vjsharp.lang.ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
               return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

    }

    //=============================================
    //-- traverser class: -------------------------
    //=============================================
    [com.ms.vjsharp.cor.JavaFlags(32)] [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")] [com.ms.vjsharp.cor.InnerAttribute]
    public class FieldTraverser: schema.runtime.accessors.traversers.StructTraverser
    {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] [com.ms.vjsharp.cor.JavaFlags(32770)]
        private UFAttrName fch;

        /// <summary>
        /// The index order matches the builder: 0 ent, 1 attr, 2 name, 3 format, 4 breakSymbol.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
            case 0:
                return fch.getEnt().traverser();
            case 1:
                return fch.getAttr().traverser();
            case 2:
                return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(fch.getName()));
            case 3:
                // Gives null instead of a traverser when the format is absent, matching the
                // optional field 3 of the builder.
                return (((null == fch.tryGetFormat())) ? null : fch.tryGetFormat().traverser());
            case 4:
                return fch.getBreakSymbol().traverser();
            default:
                throw schema.runtime.err.SchemaException.err();
            }
        }

        public virtual bool isDefault(int fieldIndex) {
            switch (fieldIndex) {
            case 4: 
                // Only index 4 can report true, when the break symbol equals
                // DEFAULT_BREAKSYMBOL_VALUE by eq. A separately built value that matches also
                // counts, not just the shared instance.
                return ((null == UFAttrName.DEFAULT_BREAKSYMBOL_VALUE) ? (null == fch.getBreakSymbol()) : (null != fch.getBreakSymbol() && UFAttrName.DEFAULT_BREAKSYMBOL_VALUE.eq(fch.getBreakSymbol())));
            }
            return false;
        }

            public FieldTraverser(UFAttrName a) {
				fch = a;
				if (a == null) {
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)] [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
               com.ms.vjsharp.lang.ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
               return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
	    
    }

}
}
