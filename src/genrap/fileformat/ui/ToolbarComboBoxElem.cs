/*
 * Represents nine toolbar drop-down kinds as shared immutable instances told apart by a variant
 * number, and reads and writes them by name through the schema runtime. Writing goes through
 * traverser(): its VariantTraverserImpl reports the variant's name and no payload. Reading goes
 * through constructor() and asUntyped(). The reader makes one untypedVariantConstr call to record
 * the number, done() maps that number to the shared instance, and dispose() hands it out. Constr
 * and VariantConstrImpl share the chosen and resultOrNull state, and each step checks that state,
 * so the calls must come in that order.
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
    /// <summary>
    /// Closed set naming which toolbar drop-down is meant. Values are shared instances compared by
    /// variant number.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ToolbarComboBoxElem : ImmObject {
	    
	    /// <summary>
	    /// Schema descriptor for this type, built once during static initialization.
	    /// </summary>
	    public static readonly Schema SCHEMA = new Schema(typeof(ToolbarComboBoxElem));
	    
	    public const String TYPE_NAME = "ToolbarComboBoxElem";
	    
	    private const int TYPE_HASH = -704769657;
	    
	    /// <summary>
	    /// The nine constants are created in variant order 0 to 8 during static initialization;
	    /// every value handed out by this class is one of them.
	    /// </summary>
	    private static readonly ToolbarComboBoxElem CONST_FONTNAME = new ToolbarComboBoxElem(0);
	    
	    private static readonly ToolbarComboBoxElem CONST_FONTSIZE = new ToolbarComboBoxElem(1);
	    
	    private static readonly ToolbarComboBoxElem CONST_ZOOM = new ToolbarComboBoxElem(2);
	    
	    private static readonly ToolbarComboBoxElem CONST_LINETYPE = new ToolbarComboBoxElem(3);
	    
	    private static readonly ToolbarComboBoxElem CONST_LINETHICKNESS = new ToolbarComboBoxElem(4);
	    
	    private static readonly ToolbarComboBoxElem CONST_ENTITYNAME = new ToolbarComboBoxElem(5);
	    
	    private static readonly ToolbarComboBoxElem CONST_PAGENUMBER = new ToolbarComboBoxElem(6);
	    
	    private static readonly ToolbarComboBoxElem CONST_CHARTSTYLE = new ToolbarComboBoxElem(7);
	    
	    private static readonly ToolbarComboBoxElem CONST_UNKNOWNVARIANT = new ToolbarComboBoxElem(8);
	    
	    /// <summary>
	    /// Variant numbers: 0 fontName, 1 fontSize, 2 zoom, 3 lineType, 4 lineThickness, 5
	    /// entityName, 6 pageNumber, 7 chartStyle, 8 unknownVariant. The is* tests, the parser,
	    /// done() and the name lookups must all keep this order.
	    /// </summary>
	    private readonly int variant;
	
	    /// <summary>
	    /// Private, so the nine constants below are the only instances this class creates, and each
	    /// carries a variant in 0..8.
	    /// </summary>
	    private ToolbarComboBoxElem(int variant) : base() {
	        this.variant = variant;
	    }
	    
	    /// <summary>
	    /// Each create method hands back the shared instance for its variant; none of them builds a
	    /// new object.
	    /// </summary>
	    public static ToolbarComboBoxElem createFontName () {
	        return CONST_FONTNAME;
	    }
	    
	    public static ToolbarComboBoxElem createFontSize () {
	        return CONST_FONTSIZE;
	    }
	    
	    public static ToolbarComboBoxElem createZoom () {
	        return CONST_ZOOM;
	    }
	    
	    public static ToolbarComboBoxElem createLineType () {
	        return CONST_LINETYPE;
	    }
	    
	    public static ToolbarComboBoxElem createLineThickness () {
	        return CONST_LINETHICKNESS;
	    }
	    
	    public static ToolbarComboBoxElem createEntityName () {
	        return CONST_ENTITYNAME;
	    }
	    
	    public static ToolbarComboBoxElem createPageNumber () {
	        return CONST_PAGENUMBER;
	    }
	    
	    public static ToolbarComboBoxElem createChartStyle () {
	        return CONST_CHARTSTYLE;
	    }
	    
	    public static ToolbarComboBoxElem createUnknownVariant () {
	        return CONST_UNKNOWNVARIANT;
	    }
	    
	    /// <summary>
	    /// Only validates the variant against the nine known numbers, and throws through Err.errM
	    /// for anything else.
	    /// </summary>
	    public virtual void match () {
	        if (isFontName()) {
	        }
	         else {
	            if (isFontSize()) {
	            }
	             else {
	                if (isZoom()) {
	                }
	                 else {
	                    if (isLineType()) {
	                    }
	                     else {
	                        if (isLineThickness()) {
	                        }
	                         else {
	                            if (isEntityName()) {
	                            }
	                             else {
	                                if (isPageNumber()) {
	                                }
	                                 else {
	                                    if (isChartStyle()) {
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
	                    }
	                }
	            }
	        }
	    }
	    
	    /// <summary>
	    /// Each is* test compares against one fixed number, so exactly one test is true for a
	    /// variant in 0..8. For any other number none is true, which is the case where match,
	    /// ToString and getVariantName throw.
	    /// </summary>
	    public virtual bool isFontName () {
	        return variant == 0 ? true : false;
	    }
	    
	    public virtual bool isFontSize () {
	        return variant == 1 ? true : false;
	    }
	    
	    public virtual bool isZoom () {
	        return variant == 2 ? true : false;
	    }
	    
	    public virtual bool isLineType () {
	        return variant == 3 ? true : false;
	    }
	    
	    public virtual bool isLineThickness () {
	        return variant == 4 ? true : false;
	    }
	    
	    public virtual bool isEntityName () {
	        return variant == 5 ? true : false;
	    }
	    
	    public virtual bool isPageNumber () {
	        return variant == 6 ? true : false;
	    }
	    
	    public virtual bool isChartStyle () {
	        return variant == 7 ? true : false;
	    }
	    
	    public virtual bool isUnknownVariant () {
	        return variant == 8 ? true : false;
	    }
	    
	    /// <summary>
	    /// Stored name per variant, matching what untypedVariantConstr accepts. A variant outside
	    /// 0..8 throws.
	    /// </summary>
	    public override String ToString () {
	        if (isFontName()) {
	            return "fontName";
	        }
	        if (isFontSize()) {
	            return "fontSize";
	        }
	        if (isZoom()) {
	            return "zoom";
	        }
	        if (isLineType()) {
	            return "lineType";
	        }
	        if (isLineThickness()) {
	            return "lineThickness";
	        }
	        if (isEntityName()) {
	            return "entityName";
	        }
	        if (isPageNumber()) {
	            return "pageNumber";
	        }
	        if (isChartStyle()) {
	            return "chartStyle";
	        }
	        if (isUnknownVariant()) {
	            return "unknownVariant";
	        }
	        // Only reachable if variant lies outside 0..8, which no instance created in this class
	        // does.
	        throw SchemaException.err();
	    }
	    
	    /// <summary>
	    /// Equality by variant number only. A null argument gives false.
	    /// </summary>
	    public virtual bool eq (ToolbarComboBoxElem obj) {
	        if (obj == null) {
	            return false;
	        }
	        // Compares numbers, not references, so two distinct instances with the same variant
	        // are still equal.
	        return variant == obj.variant ? true : false;
	    }
	    
	    /// <summary>
	    /// Null or a non-ToolbarComboBoxElem is unequal.
	    /// </summary>
	    public override bool Equals (Object obj) {
	        // The is test comes first and && short-circuits, so the cast only runs on a matching
	        // type, and a null argument never reaches eq.
	        return obj is ToolbarComboBoxElem && eq((ToolbarComboBoxElem)obj) ? true : false;
	    }
	    
	    /// <summary>
	    /// Computed as (v*(v-79)+1601) XOR TYPE_HASH. For example, v=8 gives 8*(-71)+1601 = 1033
	    /// and v=0 gives 1601, each XORed with TYPE_HASH, which is negative here.
	    /// </summary>
	    public override int GetHashCode() {
	        // In C# + binds tighter than ^, so the XOR applies to the whole sum. For v in 0..8 the
	        // sums are 1601, 1523, 1447, 1373, 1301, 1231, 1163, 1097 and 1033, all distinct, so
	        // the nine variants get nine different hashes. The literal has the same value as
	        // TYPE_HASH.
	        return variant * (variant - 79) + 1601 ^ -704769657;
	    }
	    
	    /// <summary>
	    /// Walks the value as a name-only variant.
	    /// </summary>
	    public virtual SchemaTraverser traverser () {
	        // Builds a fresh traverser on each call; it keeps a reference to this instance and
	        // reads its variant when asked for a name.
	        return new SchemaTraverser(new VariantTraverserImpl(this));
	    }
	    
	    [JavaFlags(25)]
	    public static Constr constructor() {
	        // Each call starts a fresh builder with chosen at -1. A builder accepts one name and
	        // produces one result, so one builder is needed per value read.
	        return new Constr();
	    }
#pragma warning disable 108
	    /// <summary>
	    /// The new modifier hides the inherited protected MemberwiseClone with a public virtual
	    /// one, so code outside the class can call it.
	    /// </summary>
	    [JavaFlags(4227077)]
	    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	    public virtual new Object MemberwiseClone() {
	        ObjectImpl.clone(this);
	        return base.MemberwiseClone();
	    }
#pragma warning restore 108
	    
	    [JavaFlags(41)]
	    public class Constr {
	        
	        /// <summary>
	        /// Variant number picked by the parser, or -1 while none has been picked. done() reads
	        /// it to decide which shared instance to return.
	        /// </summary>
	        private int chosen;
	        
	        /// <summary>
	        /// Stays null until done() succeeds. The ensure checks in done() and dispose() depend
	        /// on that.
	        /// </summary>
	        private ToolbarComboBoxElem resultOrNull;
	    
	        [JavaFlags(2)]
	        public Constr() : base() {
	            // This start state is what lets the first untypedVariantConstr and done() pass
	            // their ensure checks. Any other start state would make a fresh builder fail.
	            this.chosen = -1;
	            this.resultOrNull = null;
	        }
	        
	        public virtual UntypedConstr asUntyped () {
	            // Each call wraps a new VariantConstrImpl around this same Constr, so all wrappers
	            // read and write one shared chosen and resultOrNull.
	            return new UntypedConstr(new VariantConstrImpl(this));
	        }
	        
	        /// <summary>
	        /// Fails the ensure unless done() has run first.
	        /// </summary>
	        public virtual ToolbarComboBoxElem dispose () {
	            // Does not clear resultOrNull, so repeated calls after done() keep returning the
	            // same shared instance.
	            SchemaException.ensure(resultOrNull != null);
	            return resultOrNull;
	        }
	    
	        [JavaFlags(32)]
	        [InnerAttribute]
	        [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
	        public class VariantConstrImpl : VariantConstr {
	            
	            /// <summary>
	            /// Back reference to the owning builder. This class writes the builder's chosen and
	            /// resultOrNull fields directly instead of keeping state of its own.
	            /// </summary>
	            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	            [JavaFlags(32770)]
	            private Constr constr;
	        
	            /// <summary>
	            /// No variant carries a payload, so this always throws.
	            /// </summary>
	            public virtual UntypedConstr typedVariantConstr (String variantName) {
	                throw SchemaException.err();
	            }
	            
	            /// <summary>
	            /// Exactly one name per builder; a repeat fails because chosen is already set.
	            /// Names are compared exactly and are case-sensitive. An unknown name throws, and a
	            /// null name throws at the first Equals.
	            /// </summary>
	            public virtual void untypedVariantConstr (String variantName) {
	                // Checked before the name is compared, so a second call fails even with a
	                // valid name and the first choice stands. For example, after "zoom" sets
	                // chosen to 2, a following "fontName" fails here and chosen stays 2.
	                SchemaException.ensure(constr.chosen == -1);
	                if (variantName.Equals("fontName")) {
	                    constr.chosen = 0;
	                }
	                 else {
	                    if (variantName.Equals("fontSize")) {
	                        constr.chosen = 1;
	                    }
	                     else {
	                        if (variantName.Equals("zoom")) {
	                            constr.chosen = 2;
	                        }
	                         else {
	                            if (variantName.Equals("lineType")) {
	                                constr.chosen = 3;
	                            }
	                             else {
	                                if (variantName.Equals("lineThickness")) {
	                                    constr.chosen = 4;
	                                }
	                                 else {
	                                    if (variantName.Equals("entityName")) {
	                                        constr.chosen = 5;
	                                    }
	                                     else {
	                                        if (variantName.Equals("pageNumber")) {
	                                            constr.chosen = 6;
	                                        }
	                                         else {
	                                            if (variantName.Equals("chartStyle")) {
	                                                constr.chosen = 7;
	                                            }
	                                             else {
	                                                if (variantName.Equals("unknownVariant")) {
	                                                    constr.chosen = 8;
	                                                }
	                                                 else {
	                                                    // An unknown name throws without touching chosen. It
	                                                    // stays -1, so a later call with a valid name can
	                                                    // still succeed on this builder.
	                                                    throw SchemaException.err();
	                                                }
	                                            }
	                                        }
	                                    }
	                                }
	                            }
	                        }
	                    }
	                }
	            }
	            
	            /// <summary>
	            /// Runs once only. With no name chosen, -1 reaches the default case and throws.
	            /// </summary>
	            public virtual void done () {
	                // resultOrNull is set by the first successful done(), so a second call fails
	                // here before the switch.
	                SchemaException.ensure(constr.resultOrNull == null);
	                // Maps the stored number back to its shared instance. For example, chosen 2
	                // goes to createZoom and yields CONST_ZOOM, the same object createZoom returns
	                // everywhere.
	                switch (constr.chosen) {
	                    case 0:
	                        constr.resultOrNull = ToolbarComboBoxElem.createFontName();
	                        break;
	                    case 1:
	                        constr.resultOrNull = ToolbarComboBoxElem.createFontSize();
	                        break;
	                    case 2:
	                        constr.resultOrNull = ToolbarComboBoxElem.createZoom();
	                        break;
	                    case 3:
	                        constr.resultOrNull = ToolbarComboBoxElem.createLineType();
	                        break;
	                    case 4:
	                        constr.resultOrNull = ToolbarComboBoxElem.createLineThickness();
	                        break;
	                    case 5:
	                        constr.resultOrNull = ToolbarComboBoxElem.createEntityName();
	                        break;
	                    case 6:
	                        constr.resultOrNull = ToolbarComboBoxElem.createPageNumber();
	                        break;
	                    case 7:
	                        constr.resultOrNull = ToolbarComboBoxElem.createChartStyle();
	                        break;
	                    case 8:
	                        constr.resultOrNull = ToolbarComboBoxElem.createUnknownVariant();
	                        break;
	                    default:
	                        // The parser only ever stores 0..8, so in practice this branch is hit
	                        // when chosen is still -1 because no name was given.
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
	                // Same hiding pattern as the outer class's MemberwiseClone, here for the
	                // element builder.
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
	            // Same hiding pattern as the outer class's MemberwiseClone, here for the builder.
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
	        private ToolbarComboBoxElem value;
	    
	        /// <summary>
	        /// There is never a payload, so the result is always null.
	        /// </summary>
	        public virtual SchemaTraverser tryGetValue () {
	            // The schema reader pairs this with getVariantName. Because no payload is written,
	            // the name alone must rebuild the value through untypedVariantConstr.
	            return null;
	        }
	        
	        /// <summary>
	        /// Must match ToString and the parser name for name, or a saved layout will not load
	        /// back.
	        /// </summary>
	        public virtual String getVariantName () {
	            // Reads the variant through the held value's is* tests, so the name always
	            // reflects the instance given to the constructor.
	            if (value.isFontName()) {
	                return "fontName";
	            }
	             else {
	                if (value.isFontSize()) {
	                    return "fontSize";
	                }
	                else {
	                    if (value.isZoom()) {
	                        return "zoom";
	                    }
	                    else {
	                        if (value.isLineType()) {
	                            return "lineType";
	                        }
	                        else {
	                            if (value.isLineThickness()) {
	                                return "lineThickness";
	                            }
	                            else {
	                                if (value.isEntityName()) {
	                                    return "entityName";
	                                }
	                                else {
	                                    if (value.isPageNumber()) {
	                                        return "pageNumber";
	                                    }
	                                    else {
	                                        if (value.isChartStyle()) {
	                                            return "chartStyle";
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
	                        }
	                    }
	                }
	            }
	        }
	        /// <summary>
	        /// Stores the value to traverse. traverser() always passes its own instance, so the
	        /// value is not null on that path.
	        /// </summary>
	        public VariantTraverserImpl(ToolbarComboBoxElem value){
	            this.value = value;
	            if (value == null) {
	                ObjectImpl.getClass(value);
	            }
	        }
#pragma warning disable 108
	        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	        [JavaFlags(4227077)]
	        public virtual new Object MemberwiseClone() {
	            // Same hiding pattern as the outer class's MemberwiseClone, here for the
	            // traverser.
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
