/*
 * Models a closed set of table actions as shared immutable instances, told apart only by an
 * integer variant: 0 is createTable and 1 is unknownVariant. Callers get instances from the static
 * factories, test them with the is-methods and compare them by variant. A schema runtime reads a
 * value through traverser(), which reports the variant name. It builds a value through
 * constructor(): a name is chosen on the untyped view, done() resolves it to the shared instance,
 * and dispose() hands that instance back.
 */
using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.fileformat.ui {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableAction : ImmObject {
	    
	    /// <summary>
	    /// Built once for the type, so every instance shares the same schema object.
	    /// </summary>
	    public static readonly Schema SCHEMA = new Schema(typeof(TableAction));
	    
	    public const String TYPE_NAME = "TableAction";
	    
	    private const int TYPE_HASH = 1400486788;
	    
	    /// <summary>
	    /// Each factory returns one of these static instances, so two calls to createCreateTable
	    /// give the same object; equality still goes by variant rather than by reference.
	    /// </summary>
	    private static readonly TableAction CONST_CREATETABLE = new TableAction(0);
	    
	    private static readonly TableAction CONST_UNKNOWNVARIANT = new TableAction(1);
	    
	    /// <summary>
	    /// 0 is createTable and 1 is unknownVariant; the is-methods, ToString, the traverser and
	    /// the constructor all use this numbering, so a new variant needs its number added in every
	    /// one of them.
	    /// </summary>
	    private readonly int variant;
	
	    /// <summary>
	    /// Private, so outside code gets instances only through the factories or through the schema
	    /// constructor.
	    /// </summary>
	    private TableAction(int variant) : base() {
	        this.variant = variant;
	    }
	    
	    public static TableAction createCreateTable () {
	        return CONST_CREATETABLE;
	    }
	    
	    public static TableAction createUnknownVariant () {
	        return CONST_UNKNOWNVARIANT;
	    }
	    
	    /// <summary>
	    /// The empty branches make this a check that the variant is a known one; it throws Err.errM
	    /// with this value when it is not.
	    /// </summary>
	    public virtual void match () {
	        if (isCreateTable()) {
	        }
	         else {
	            if (isUnknownVariant()) {
	            }
	             else {
	                throw Err.errM(this);
	            }
	        }
	    }
	    
	    public virtual bool isCreateTable () {
	        return variant == 0 ? true : false;
	    }
	    
	    public virtual bool isUnknownVariant () {
	        return variant == 1 ? true : false;
	    }
	    
	    /// <summary>
	    /// Returns the same names that VariantTraverserImpl.getVariantName reports and
	    /// untypedVariantConstr accepts, so a printed name can be fed back through the constructor.
	    /// </summary>
	    public override String ToString () {
	        if (isCreateTable()) {
	            return "createTable";
	        }
	        if (isUnknownVariant()) {
	            return "unknownVariant";
	        }
	        throw SchemaException.err();
	    }
	    
	    /// <summary>
	    /// A null argument gives false rather than an exception.
	    /// </summary>
	    public virtual bool eq (TableAction obj) {
	        if (obj == null) {
	            return false;
	        }
	        return variant == obj.variant ? true : false;
	    }
	    
	    public override bool Equals (Object obj) {
	        return obj is TableAction && eq((TableAction)obj) ? true : false;
	    }
	    
	    /// <summary>
	    /// Precedence makes this (variant * (variant - 79) + 1601) XOR the literal, which equals
	    /// TYPE_HASH; createTable (0) gives 1601 ^ 1400486788 and unknownVariant (1) gives 1523 ^
	    /// 1400486788, and equal variants give equal hashes, as Equals requires.
	    /// </summary>
	    public override int GetHashCode() {
	        return variant * (variant - 79) + 1601 ^ 1400486788;
	    }
	    
	    /// <summary>
	    /// Binds a fresh VariantTraverserImpl to this value; tryGetValue on it returns null because
	    /// no variant here carries data.
	    /// </summary>
	    public virtual SchemaTraverser traverser () {
	        return new SchemaTraverser(new VariantTraverserImpl(this));
	    }
	    
	    [JavaFlags(25)]
	    public static Constr constructor() {
	        return new Constr();
	    }
#pragma warning disable 108
	    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	    [JavaFlags(4227077)]
	    public virtual new Object MemberwiseClone() {
	        ObjectImpl.clone(this);
	        return base.MemberwiseClone();
	    }
#pragma warning restore 108
	    
	    /// <summary>
	    /// Builder used in three steps: choose a variant name through asUntyped(), call done() on
	    /// that view, then take the value with dispose(); chosen and resultOrNull are the state
	    /// every view made from it writes to.
	    /// </summary>
	    [JavaFlags(41)]
	    public class Constr {
	        
	        /// <summary>
	        /// -1 means no variant is picked yet; untypedVariantConstr sets it once, to 0 or 1.
	        /// </summary>
	        private int chosen;
	        
	        /// <summary>
	        /// Stays null until done() runs, and dispose() fails while it is null.
	        /// </summary>
	        private TableAction resultOrNull;
	    
	        [JavaFlags(2)]
	        public Constr() : base() {
	            this.chosen = -1;
	            this.resultOrNull = null;
	        }
	        
	        /// <summary>
	        /// Each call makes a new view, but all views share this builder's state, so a second
	        /// view cannot choose again once a variant is set.
	        /// </summary>
	        public virtual UntypedConstr asUntyped () {
	            return new UntypedConstr(new VariantConstrImpl(this));
	        }
	        
	        /// <summary>
	        /// Does not reset the builder, so calling it again returns the same instance.
	        /// </summary>
	        public virtual TableAction dispose () {
	            SchemaException.ensure(resultOrNull != null);
	            return resultOrNull;
	        }
	    
	        [JavaFlags(32)]
	        [InnerAttribute]
	        [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
	        public class VariantConstrImpl : VariantConstr {
	            
	            [JavaFlags(32770)]
	            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	            private Constr constr;
	        
	            /// <summary>
	            /// Always throws: no variant here takes a nested value, so only the untyped form
	            /// can be used.
	            /// </summary>
	            public virtual UntypedConstr typedVariantConstr (String variantName) {
	                throw SchemaException.err();
	            }
	            
	            /// <summary>
	            /// Fails if a variant was already chosen; an unmatched name throws SchemaException,
	            /// and a null name throws NullReferenceException from Equals.
	            /// </summary>
	            public virtual void untypedVariantConstr (String variantName) {
	                SchemaException.ensure(constr.chosen == -1);
	                if (variantName.Equals("createTable")) {
	                    constr.chosen = 0;
	                }
	                 else {
	                    if (variantName.Equals("unknownVariant")) {
	                        constr.chosen = 1;
	                    }
	                     else {
	                        throw SchemaException.err();
	                    }
	                }
	            }
	            
	            /// <summary>
	            /// Requires that done() has not run yet; with chosen still -1 the default branch
	            /// throws, so untypedVariantConstr must come first.
	            /// </summary>
	            public virtual void done () {
	                SchemaException.ensure(constr.resultOrNull == null);
	                switch (constr.chosen) {
	                    case 0:
	                        constr.resultOrNull = TableAction.createCreateTable();
	                        break;
	                    case 1:
	                        constr.resultOrNull = TableAction.createUnknownVariant();
	                        break;
	                    default:
	                        throw SchemaException.err();
	                }
	            }
	            public VariantConstrImpl(Constr constr){
	                this.constr = constr;
	                if (constr == null) {
	                    ObjectImpl.getClass(constr);
	                }
	            }
#pragma warning disable 108
	            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	            [JavaFlags(4227077)]
	            public virtual new Object MemberwiseClone() {
	                ObjectImpl.clone(this);
	                return base.MemberwiseClone();
	            }
	            [JavaFlags(4227073)]
	            public override String ToString() {
	                return ObjectImpl.jloToString(this);
	            }
#pragma warning restore 108
	        }
#pragma warning disable 108
	        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	        [JavaFlags(4227077)]
	        public virtual new Object MemberwiseClone() {
	            ObjectImpl.clone(this);
	            return base.MemberwiseClone();
	        }
	        [JavaFlags(4227073)]
	        public override String ToString() {
	            return ObjectImpl.jloToString(this);
	        }
#pragma warning restore 108
	    }
	    
	    [JavaFlags(32)]
	    [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	    [InnerAttribute]
	    public class VariantTraverserImpl : VariantTraverser {
	        
	        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	        [JavaFlags(32770)]
	        private TableAction value;
	    
	        /// <summary>
	        /// Null because neither variant carries a value.
	        /// </summary>
	        public virtual SchemaTraverser tryGetValue () {
	            return null;
	        }
	        
	        /// <summary>
	        /// Must stay in step with ToString and with the names untypedVariantConstr accepts.
	        /// </summary>
	        public virtual String getVariantName () {
	            if (value.isCreateTable()) {
	                return "createTable";
	            }
	             else {
	                if (value.isUnknownVariant()) {
	                    return "unknownVariant";
	                }
	                else {
	                    throw SchemaException.err();
	                }
	            }
	        }
	        public VariantTraverserImpl(TableAction value){
	            this.value = value;
	            if (value == null) {
	                ObjectImpl.getClass(value);
	            }
	        }
#pragma warning disable 108
	        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	        [JavaFlags(4227077)]
	        public virtual new Object MemberwiseClone() {
	            ObjectImpl.clone(this);
	            return base.MemberwiseClone();
	        }
	        [JavaFlags(4227073)]
	        public override String ToString() {
	            return ObjectImpl.jloToString(this);
	        }
#pragma warning restore 108
	    }
	}
}
