/*
 * Models the colour targets a toolbar colour chooser can apply to, as shared immutable instances
 * told apart by an integer variant: 0 fontColor, 1 fontBackgroundColor, 2 borderLineColor, 3
 * unknownVariant. Callers take instances from the static factories and test them with the
 * is-methods; equality and hashing use only the variant. A schema runtime reads a value through
 * traverser(), which yields the variant name. It writes one through constructor(), whose untyped
 * view takes a name, then done() picks the matching shared instance and dispose() returns it. All
 * four name-to-number mappings must agree.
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
	public class ToolbarColorChooserElem : ImmObject {
	    
	    public static readonly Schema SCHEMA = new Schema(typeof(ToolbarColorChooserElem));
	    
	    public const String TYPE_NAME = "ToolbarColorChooserElem";
	    
	    private const int TYPE_HASH = 502896002;
	    
	    /// <summary>
	    /// The factories hand out these four instances, so repeated calls return the same object;
	    /// still compare with Equals or eq, which check the variant.
	    /// </summary>
	    private static readonly ToolbarColorChooserElem CONST_FONTCOLOR = new ToolbarColorChooserElem(0);
	    
	    private static readonly ToolbarColorChooserElem CONST_FONTBACKGROUNDCOLOR = new ToolbarColorChooserElem(1);
	    
	    private static readonly ToolbarColorChooserElem CONST_BORDERLINECOLOR = new ToolbarColorChooserElem(2);
	    
	    private static readonly ToolbarColorChooserElem CONST_UNKNOWNVARIANT = new ToolbarColorChooserElem(3);
	    
	    /// <summary>
	    /// 0 is fontColor, 1 fontBackgroundColor, 2 borderLineColor and 3 unknownVariant; this
	    /// numbering is repeated in the is-methods, ToString, getVariantName, untypedVariantConstr
	    /// and done, so adding a variant means updating each of them.
	    /// </summary>
	    private readonly int variant;
	
	    /// <summary>
	    /// Private, so the only ways in are the four factories and the schema constructor.
	    /// </summary>
	    private ToolbarColorChooserElem(int variant) : base() {
	        this.variant = variant;
	    }
	    
	    public static ToolbarColorChooserElem createFontColor () {
	        return CONST_FONTCOLOR;
	    }
	    
	    public static ToolbarColorChooserElem createFontBackgroundColor () {
	        return CONST_FONTBACKGROUNDCOLOR;
	    }
	    
	    public static ToolbarColorChooserElem createBorderLineColor () {
	        return CONST_BORDERLINECOLOR;
	    }
	    
	    public static ToolbarColorChooserElem createUnknownVariant () {
	        return CONST_UNKNOWNVARIANT;
	    }
	    
	    /// <summary>
	    /// Checks the variants in numbering order and does nothing for a known one; any other
	    /// variant value throws Err.errM with this instance.
	    /// </summary>
	    public virtual void match () {
	        if (isFontColor()) {
	        }
	         else {
	            if (isFontBackgroundColor()) {
	            }
	             else {
	                if (isBorderLineColor()) {
	                }
	                 else {
	                    if (isUnknownVariant()) {
	                    }
	                     else {
	                        throw Err.errM(this);
	                    }
	                }
	            }
	        }
	    }
	    
	    public virtual bool isFontColor () {
	        return variant == 0 ? true : false;
	    }
	    
	    public virtual bool isFontBackgroundColor () {
	        return variant == 1 ? true : false;
	    }
	    
	    public virtual bool isBorderLineColor () {
	        return variant == 2 ? true : false;
	    }
	    
	    public virtual bool isUnknownVariant () {
	        return variant == 3 ? true : false;
	    }
	    
	    /// <summary>
	    /// The strings match getVariantName and untypedVariantConstr exactly, so a name printed
	    /// here can be passed back to the constructor to get the same instance.
	    /// </summary>
	    public override String ToString () {
	        if (isFontColor()) {
	            return "fontColor";
	        }
	        if (isFontBackgroundColor()) {
	            return "fontBackgroundColor";
	        }
	        if (isBorderLineColor()) {
	            return "borderLineColor";
	        }
	        if (isUnknownVariant()) {
	            return "unknownVariant";
	        }
	        throw SchemaException.err();
	    }
	    
	    /// <summary>
	    /// Null yields false; otherwise only the variant numbers are compared.
	    /// </summary>
	    public virtual bool eq (ToolbarColorChooserElem obj) {
	        if (obj == null) {
	            return false;
	        }
	        return variant == obj.variant ? true : false;
	    }
	    
	    public override bool Equals (Object obj) {
	        return obj is ToolbarColorChooserElem && eq((ToolbarColorChooserElem)obj) ? true : false;
	    }
	    
	    /// <summary>
	    /// Evaluated as (variant * (variant - 79) + 1601) XOR the literal, which equals TYPE_HASH;
	    /// the variants 0, 1, 2 and 3 give 1601, 1523, 1447 and 1373 before the XOR, so all four
	    /// hashes differ.
	    /// </summary>
	    public override int GetHashCode() {
	        return variant * (variant - 79) + 1601 ^ 502896002;
	    }
	    
	    /// <summary>
	    /// The traverser keeps a reference to this instance and answers from its variant.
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
	    /// Build order is asUntyped(), then untypedVariantConstr with a name, then done(), then
	    /// dispose(); skipping a step makes a later ensure or the default switch branch throw.
	    /// </summary>
	    [JavaFlags(41)]
	    public class Constr {
	        
	        /// <summary>
	        /// -1 until a name is accepted; afterwards one of 0 to 3.
	        /// </summary>
	        private int chosen;
	        
	        /// <summary>
	        /// Filled by done() with one of the shared instances; null until then.
	        /// </summary>
	        private ToolbarColorChooserElem resultOrNull;
	    
	        [JavaFlags(2)]
	        public Constr() : base() {
	            this.chosen = -1;
	            this.resultOrNull = null;
	        }
	        
	        /// <summary>
	        /// The view and this builder share chosen and resultOrNull, so state set through the
	        /// view is what dispose() reads.
	        /// </summary>
	        public virtual UntypedConstr asUntyped () {
	            return new UntypedConstr(new VariantConstrImpl(this));
	        }
	        
	        /// <summary>
	        /// Throws if done() has not produced a value; leaves the state unchanged, so repeated
	        /// calls give the same instance.
	        /// </summary>
	        public virtual ToolbarColorChooserElem dispose () {
	            SchemaException.ensure(resultOrNull != null);
	            return resultOrNull;
	        }
	    
	        [JavaFlags(32)]
	        [InnerAttribute]
	        [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
	        public class VariantConstrImpl : VariantConstr {
	            
	            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	            [JavaFlags(32770)]
	            private Constr constr;
	        
	            /// <summary>
	            /// Always throws: none of the four variants has a nested value to construct.
	            /// </summary>
	            public virtual UntypedConstr typedVariantConstr (String variantName) {
	                throw SchemaException.err();
	            }
	            
	            /// <summary>
	            /// A second call fails the ensure because chosen is no longer -1; a name outside
	            /// the four listed ones throws SchemaException, and a null name throws
	            /// NullReferenceException on Equals.
	            /// </summary>
	            public virtual void untypedVariantConstr (String variantName) {
	                SchemaException.ensure(constr.chosen == -1);
	                if (variantName.Equals("fontColor")) {
	                    constr.chosen = 0;
	                }
	                 else {
	                    if (variantName.Equals("fontBackgroundColor")) {
	                        constr.chosen = 1;
	                    }
	                     else {
	                        if (variantName.Equals("borderLineColor")) {
	                            constr.chosen = 2;
	                        }
	                         else {
	                            if (variantName.Equals("unknownVariant")) {
	                                constr.chosen = 3;
	                            }
	                             else {
	                                throw SchemaException.err();
	                            }
	                        }
	                    }
	                }
	            }
	            
	            /// <summary>
	            /// Runs at most once per builder because of the ensure; for example, after
	            /// "borderLineColor" chosen is 2, so the shared border-line instance is stored.
	            /// </summary>
	            public virtual void done () {
	                SchemaException.ensure(constr.resultOrNull == null);
	                switch (constr.chosen) {
	                    case 0:
	                        constr.resultOrNull = ToolbarColorChooserElem.createFontColor();
	                        break;
	                    case 1:
	                        constr.resultOrNull = ToolbarColorChooserElem.createFontBackgroundColor();
	                        break;
	                    case 2:
	                        constr.resultOrNull = ToolbarColorChooserElem.createBorderLineColor();
	                        break;
	                    case 3:
	                        constr.resultOrNull = ToolbarColorChooserElem.createUnknownVariant();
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
	    
	    [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
	    [JavaFlags(32)]
	    [InnerAttribute]
	    public class VariantTraverserImpl : VariantTraverser {
	        
	        [JavaFlags(32770)]
	        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	        private ToolbarColorChooserElem value;
	    
	        /// <summary>
	        /// Returns null because these variants carry no data beyond their name.
	        /// </summary>
	        public virtual SchemaTraverser tryGetValue () {
	            return null;
	        }
	        
	        /// <summary>
	        /// Tests the variants in the same order as ToString and throws SchemaException if none
	        /// matches.
	        /// </summary>
	        public virtual String getVariantName () {
	            if (value.isFontColor()) {
	                return "fontColor";
	            }
	             else {
	                if (value.isFontBackgroundColor()) {
	                    return "fontBackgroundColor";
	                }
	                else {
	                    if (value.isBorderLineColor()) {
	                        return "borderLineColor";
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
	            }
	        }
	        public VariantTraverserImpl(ToolbarColorChooserElem value){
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
