/*
 * Defines two immutable values that schema runtime code can walk and rebuild. StyleAction is a
 * closed set of fourteen variants with no payload, each held as one shared instance. SubMenuItem
 * is a record pairing a DictLabelKey with a MenuItems. Each type has a traverser that describes a
 * value to the runtime: the variant name, or each field by index. Each also has a Constr builder
 * that rebuilds the value through the runtime's untyped constructor calls. A builder is stateful
 * and used once. StyleAction's builder takes one variant name, then done. SubMenuItem's builder
 * takes its two fields in order, then done. After that, dispose returns the value.
 */
using genrap.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;	
namespace genrap.fileformat.ui
{
    /// <summary>
    /// Enumeration-like value type whose identity is the private variant number. Instances are only
    /// created by the static initializers below, so every StyleAction in use is one of the fourteen
    /// shared constants.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StyleAction : ImmObject
    {
        public static readonly Schema SCHEMA = null;

        public const String TYPE_NAME = "StyleAction";
        private const int TYPE_HASH = 841901863;
    
        /// <summary>
        /// Variant number in the range 0 to 13. The is* predicates, ToString, hashing and the
        /// builder all switch on this one value.
        /// </summary>
        private readonly int variant;
        private StyleAction(int variant) { this.variant = variant; }
    
        /// <summary>
        /// One shared instance per variant. The create* factories return these, so two StyleActions
        /// with the same variant are also the same reference.
        /// </summary>
        private static readonly StyleAction CONST_SHOWFONTDIALOG = new StyleAction(0);
        private static readonly StyleAction CONST_BOLD = new StyleAction(1);
        private static readonly StyleAction CONST_ITALIC = new StyleAction(2);
        private static readonly StyleAction CONST_UNDERLINE = new StyleAction(3);
        private static readonly StyleAction CONST_ALIGNLEFT = new StyleAction(4);
        private static readonly StyleAction CONST_ALIGNCENTER = new StyleAction(5);
        private static readonly StyleAction CONST_ALIGNRIGHT = new StyleAction(6);
        private static readonly StyleAction CONST_JUSTIFY = new StyleAction(7);
        private static readonly StyleAction CONST_SUP = new StyleAction(8);
        private static readonly StyleAction CONST_SUB = new StyleAction(9);
        private static readonly StyleAction CONST_SINGLESTRIKE = new StyleAction(10);
        private static readonly StyleAction CONST_DOUBLESTRIKE = new StyleAction(11);
        private static readonly StyleAction CONST_SHADE = new StyleAction(12);
        private static readonly StyleAction CONST_UNKNOWNVARIANT = new StyleAction(13);
    
        /// <summary>
        /// Factories take no arguments and allocate nothing. Each returns its preallocated
        /// constant.
        /// </summary>
        public static StyleAction createShowFontDialog() { return CONST_SHOWFONTDIALOG; }
        public static StyleAction createBold() { return CONST_BOLD; }
        public static StyleAction createItalic() { return CONST_ITALIC; }
        public static StyleAction createUnderline() { return CONST_UNDERLINE; }
        public static StyleAction createAlignLeft() { return CONST_ALIGNLEFT; }
        public static StyleAction createAlignCenter() { return CONST_ALIGNCENTER; }
        public static StyleAction createAlignRight() { return CONST_ALIGNRIGHT; }
        public static StyleAction createJustify() { return CONST_JUSTIFY; }
        public static StyleAction createSup() { return CONST_SUP; }
        public static StyleAction createSub() { return CONST_SUB; }
        public static StyleAction createSingleStrike() { return CONST_SINGLESTRIKE; }
        public static StyleAction createDoubleStrike() { return CONST_DOUBLESTRIKE; }
        public static StyleAction createShade() { return CONST_SHADE; }
        public static StyleAction createUnknownVariant() { return CONST_UNKNOWNVARIANT; }
    
        /// <summary>
        /// Tests the predicates in declaration order and does nothing in any matched branch. It
        /// throws through Err.errM only when no predicate holds, which cannot happen for the
        /// variants 0–13 built here.
        /// </summary>
        public virtual void match() {
            if (isShowFontDialog()) {
            }
            else if (isBold()) {
            }
            else if (isItalic()) {
            }
            else if (isUnderline()) {
            }
            else if (isAlignLeft()) {
            }
            else if (isAlignCenter()) {
            }
            else if (isAlignRight()) {
            }
            else if (isJustify()) {
            }
            else if (isSup()) {
            }
            else if (isSub()) {
            }
            else if (isSingleStrike()) {
            }
            else if (isDoubleStrike()) {
            }
            else if (isShade()) {
            }
            else if (isUnknownVariant()) {
            }
            else {
                throw Err.errM(this);
            }
        }
    
        /// <summary>
        /// Each predicate compares variant to one fixed number, so exactly one of the fourteen is
        /// true for any instance.
        /// </summary>
        public virtual bool isShowFontDialog() { return variant == 0 ? true : false; }
        public virtual bool isBold() { return variant == 1 ? true : false; }
        public virtual bool isItalic() { return variant == 2 ? true : false; }
        public virtual bool isUnderline() { return variant == 3 ? true : false; }
        public virtual bool isAlignLeft() { return variant == 4 ? true : false; }
        public virtual bool isAlignCenter() { return variant == 5 ? true : false; }
        public virtual bool isAlignRight() { return variant == 6 ? true : false; }
        public virtual bool isJustify() { return variant == 7 ? true : false; }
        public virtual bool isSup() { return variant == 8 ? true : false; }
        public virtual bool isSub() { return variant == 9 ? true : false; }
        public virtual bool isSingleStrike() { return variant == 10 ? true : false; }
        public virtual bool isDoubleStrike() { return variant == 11 ? true : false; }
        public virtual bool isShade() { return variant == 12 ? true : false; }
        public virtual bool isUnknownVariant() { return variant == 13 ? true : false; }
    
        /// <summary>
        /// Returns the lower-camel-case variant name. These strings must stay identical to those in
        /// untypedVariantConstr and getVariantName, or text produced here would no longer be
        /// accepted by the builder. The SchemaException is reached only for a variant outside 0–13.
        /// </summary>
        public override String ToString() {
            if (isShowFontDialog()) return "showFontDialog";
            if (isBold()) return "bold";
            if (isItalic()) return "italic";
            if (isUnderline()) return "underline";
            if (isAlignLeft()) return "alignLeft";
            if (isAlignCenter()) return "alignCenter";
            if (isAlignRight()) return "alignRight";
            if (isJustify()) return "justify";
            if (isSup()) return "sup";
            if (isSub()) return "sub";
            if (isSingleStrike()) return "singleStrike";
            if (isDoubleStrike()) return "doubleStrike";
            if (isShade()) return "shade";
            if (isUnknownVariant()) return "unknownVariant";
    
            throw SchemaException.err();
        }
    
        /// <summary>
        /// Equality is by variant number alone. A null argument gives false rather than an
        /// exception.
        /// </summary>
        public virtual bool eq(StyleAction obj) {
            if (obj == null) return false;
            return variant == obj.variant ? true : false;
        }

        /// <summary>
        /// Any object that is not a StyleAction, including null, is unequal. Otherwise the check
        /// defers to eq.
        /// </summary>
        public override bool Equals(Object obj) {
            return obj is StyleAction && eq((StyleAction) obj) ? true : false;
        }
    
        /// <summary>
        /// Mixes the variant through a small quadratic before XOR with the type constant. For
        /// example, variant 1 gives 1 * (1 - 79) + 1601 = 1523, and variant 0 gives 1601, each then
        /// XORed with TYPE_HASH. Equal variants always hash equally, as Equals requires.
        /// </summary>
        public override int GetHashCode() {
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }
    
        /// <summary>
        /// Wraps this value in a variant traverser so generic schema code can read its variant name
        /// without knowing this type.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }
    
        /// <summary>
        /// Each call returns a fresh, empty builder. Builders are not shared, so one can be driven
        /// while another is in use.
        /// </summary>
        [JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }

        /// <summary>
        /// Calls the runtime's clone hook before returning the framework's shallow MemberwiseClone.
        /// The attribute declares that CloneNotSupportedException may come out of this call.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    
        /// <summary>
        /// Builder for StyleAction. The expected sequence is asUntyped, then untypedVariantConstr
        /// with a name, then done, then dispose. Skipping a step makes a SchemaException check
        /// fail.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Variant number picked by name, or -1 while no name has been given. The -1 also
            /// guards against choosing twice.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Stays null until done stores the chosen singleton. dispose refuses to return while
            /// it is null.
            /// </summary>
            private StyleAction resultOrNull;
    
            [JavaFlags(2)]
            public Constr() {
                chosen = -1;
                resultOrNull = null;
            }
    
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new VariantConstrImpl(this));
            }
        
            /// <summary>
            /// Fails unless done has already run. Calling it again returns the same shared
            /// instance, since nothing is reset.
            /// </summary>
            public virtual StyleAction dispose() {
                SchemaException.ensure(resultOrNull != null ? true : false);
                return resultOrNull;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }

            /// <summary>
            /// Adapter through which the runtime drives the owning Constr. All of its state lives
            /// in the owner's chosen and resultOrNull fields.
            /// </summary>
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [JavaFlags(32)]
            [InnerAttribute]
            public class VariantConstrImpl : VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr owner;
        
                /// <summary>
                /// Always throws, because no StyleAction variant carries a payload that would need
                /// its own constructor.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName) {
                    throw SchemaException.err();
                }
            
                /// <summary>
                /// Accepts a name only once per builder, because the ensure requires chosen to
                /// still be -1. The name is matched exactly and case-sensitively against the
                /// ToString names, so "bold" selects 1. An unknown name throws and leaves chosen at
                /// -1.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName) {
                    SchemaException.ensure(owner.chosen == -1 ? true : false);
                    if (variantName.Equals((Object) "showFontDialog")) owner.chosen = 0;
                    else if (variantName.Equals((Object) "bold")) owner.chosen = 1;
                    else if (variantName.Equals((Object) "italic")) owner.chosen = 2;
                    else if (variantName.Equals((Object) "underline")) owner.chosen = 3;
                    else if (variantName.Equals((Object) "alignLeft")) owner.chosen = 4;
                    else if (variantName.Equals((Object) "alignCenter")) owner.chosen = 5;
                    else if (variantName.Equals((Object) "alignRight")) owner.chosen = 6;
                    else if (variantName.Equals((Object) "justify")) owner.chosen = 7;
                    else if (variantName.Equals((Object) "sup")) owner.chosen = 8;
                    else if (variantName.Equals((Object) "sub")) owner.chosen = 9;
                    else if (variantName.Equals((Object) "singleStrike")) owner.chosen = 10;
                    else if (variantName.Equals((Object) "doubleStrike")) owner.chosen = 11;
                    else if (variantName.Equals((Object) "shade")) owner.chosen = 12;
                    else if (variantName.Equals((Object) "unknownVariant")) owner.chosen = 13;
                    else throw SchemaException.err();
                }
            
                /// <summary>
                /// Runs at most once, because resultOrNull must still be null. If no name was
                /// chosen, chosen is still -1 and falls to the default branch, which throws.
                /// Otherwise it stores the matching singleton, ready for dispose.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(owner.resultOrNull == null ? true : false);
                    switch (owner.chosen) {
                        case 0: owner.resultOrNull = StyleAction.createShowFontDialog(); break;
                        case 1: owner.resultOrNull = StyleAction.createBold(); break;
                        case 2: owner.resultOrNull = StyleAction.createItalic(); break;
                        case 3: owner.resultOrNull = StyleAction.createUnderline(); break;
                        case 4: owner.resultOrNull = StyleAction.createAlignLeft(); break;
                        case 5: owner.resultOrNull = StyleAction.createAlignCenter(); break;
                        case 6: owner.resultOrNull = StyleAction.createAlignRight(); break;
                        case 7: owner.resultOrNull = StyleAction.createJustify(); break;
                        case 8: owner.resultOrNull = StyleAction.createSup(); break;
                        case 9: owner.resultOrNull = StyleAction.createSub(); break;
                        case 10: owner.resultOrNull = StyleAction.createSingleStrike(); break;
                        case 11: owner.resultOrNull = StyleAction.createDoubleStrike(); break;
                        case 12: owner.resultOrNull = StyleAction.createShade(); break;
                        case 13: owner.resultOrNull = StyleAction.createUnknownVariant(); break;
                        default: throw SchemaException.err();
                    }
                }
            
                /// <summary>
                /// Stores the owner before the null branch. Every later call dereferences owner, so
                /// a null owner fails at the first use.
                /// </summary>
                public VariantConstrImpl(Constr owner) {
                    this.owner = owner;
                    if (owner == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }
                }
            
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual Object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
            
                [JavaFlags(4227073)]
                public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
            }
        }
        
        /// <summary>
        /// Read-only view of one StyleAction for schema traversal. It exposes only the variant
        /// name.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class VariantTraverserImpl : VariantTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private StyleAction value;
    
            /// <summary>
            /// Returns null because no variant has an inner value to traverse.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                return null;
            }
        
            /// <summary>
            /// Returns the same names in the same order as StyleAction.ToString, so a traversed
            /// value can be fed back to untypedVariantConstr by name.
            /// </summary>
            public virtual string getVariantName() {
                if (value.isShowFontDialog()) return "showFontDialog";
                if (value.isBold()) return "bold";
                if (value.isItalic()) return "italic";
                if (value.isUnderline()) return "underline";
                if (value.isAlignLeft()) return "alignLeft";
                if (value.isAlignCenter()) return "alignCenter";
                if (value.isAlignRight()) return "alignRight";
                if (value.isJustify()) return "justify";
                if (value.isSup()) return "sup";
                if (value.isSub()) return "sub";
                if (value.isSingleStrike()) return "singleStrike";
                if (value.isDoubleStrike()) return "doubleStrike";
                if (value.isShade()) return "shade";
                if (value.isUnknownVariant()) return "unknownVariant";
                throw SchemaException.err();
            }
            
            /// <summary>
            /// Keeps a reference to the traversed value. getVariantName reads it, so a null value
            /// fails only when a name is requested.
            /// </summary>
            public VariantTraverserImpl(StyleAction value) {
                this.value = value;
                if (value == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(value);
                }
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
    }
    


    /// <summary>
    /// Immutable record of a label key and a list of menu items. Both fields are non-null whenever
    /// the value is made through create, setId, setItems or the builder.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SubMenuItem : ImmObject
    {
        public static readonly Schema SCHEMA = null;

        public const String TYPE_NAME = "SubMenuItem";
        private const int TYPE_HASH = -1916680366;
        /// <summary>
        /// Cached hash, where 0 means not yet computed. It is the only mutable field and is filled
        /// lazily by GetHashCode.
        /// </summary>
        private int hash;
    
        private readonly DictLabelKey id;
        private readonly MenuItems items;
    
        /// <summary>
        /// Performs no null checks itself. Every caller shown either checks its new argument or
        /// passes on a field that was already checked.
        /// </summary>
        private SubMenuItem(DictLabelKey id, MenuItems items) {
            hash = 0;
            this.id = id;
            this.items = items;
        }
    
        /// <summary>
        /// Rejects a null id or items through SchemaException.ensure before building the value.
        /// </summary>
        public static SubMenuItem create(DictLabelKey id, MenuItems items) {
            SchemaException.ensure(id != null ? true : false);
            SchemaException.ensure(items != null ? true : false);
            return new SubMenuItem(id, items);
        }
    
        public virtual DictLabelKey getId() { return id; }
        public virtual MenuItems getItems() { return items; }
    
        /// <summary>
        /// Copy-on-write setter: returns a new SubMenuItem with the new id and the existing items,
        /// leaving this one unchanged. The new instance starts with hash 0, so its hash is computed
        /// afresh.
        /// </summary>
        public virtual SubMenuItem setId(DictLabelKey id) {
            SchemaException.ensure(id != null ? true : false);
            return new SubMenuItem(id, items);
        }
    
        /// <summary>
        /// Same pattern as setId, replacing only items and checking it for null.
        /// </summary>
        public virtual SubMenuItem setItems(MenuItems items) {
            SchemaException.ensure(items != null ? true : false);
            return new SubMenuItem(id, items);
        }

        /// <summary>
        /// Non-SubMenuItem or null arguments compare unequal. Otherwise the check defers to eq.
        /// </summary>
        public override bool Equals(Object obj) {
            return obj is SubMenuItem && eq((SubMenuItem) obj) ? true : false;
        }
    
        /// <summary>
        /// The same reference gives true without comparing fields. Otherwise both id and items must
        /// be equal through their own eq methods.
        /// </summary>
        public virtual bool eq(SubMenuItem obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqId(this, obj) && eqItems(this, obj) ? true : false;
        }
    
        /// <summary>
        /// Treats two null ids as equal and one null as unequal before calling eq. This guards a
        /// value whose fields could be null, even though create never allows it.
        /// </summary>
        private static bool eqId(SubMenuItem o1, SubMenuItem o2) {
            DictLabelKey v1 = o1.getId();
            DictLabelKey v2 = o2.getId();
            return v1 == null ? v2 == null ? true : false
                 : v2 == null ? false
                 : v1.eq(v2) ? true : false;
        }
    
        /// <summary>
        /// Same null-aware comparison as eqId, applied to the items field.
        /// </summary>
        private static bool eqItems(SubMenuItem o1, SubMenuItem o2) {
            MenuItems v1 = o1.getItems();
            MenuItems v2 = o2.getItems();
            return v1 == null ? v2 == null ? true : false
                 : v2 == null ? false
                 : v1.eq(v2) ? true : false;
        }

        /// <summary>
        /// Formats the value as {id=&lt;id&gt;, items=&lt;items&gt;}, using each field's own string
        /// form.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("id");
            sb.append("=");
            sb.append((Object) getId());
            sb.append(", ");
            sb.append("items");
            sb.append("=");
            sb.append((Object) getItems());
            sb.append("}");
            return sb.ToString();
        }
    
        /// <summary>
        /// Computed on first call and cached. Each field's hash is offset by its own constant and
        /// XORed into TYPE_HASH. If the result happens to be 0, it is replaced by TYPE_HASH, so the
        /// cache never keeps the "not computed" marker and never recomputes. Calls id and items
        /// without null checks, which relies on both being non-null.
        /// </summary>
        public override int GetHashCode() {
            if(hash == 0) {
                int hashVal = TYPE_HASH;
                hashVal = hashVal ^ (id.GetHashCode() + -1345880469);
                hashVal = hashVal ^ (items.GetHashCode() + -1604766608);
                hash = hashVal != 0 ? hashVal : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Exposes the two fields to generic schema code by index through a struct traverser.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new StructTraverserImpl(this));
        }

        /// <summary>
        /// Returns a fresh builder each time. Every builder walks the fields from the start.
        /// </summary>
        [JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
    
        /// <summary>
        /// Same clone hook followed by a shallow MemberwiseClone as in StyleAction.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builder for SubMenuItem. The runtime asks for field 0 (id), then field 1 (items). Each
        /// field is built by its own sub-builder. Then done is called, and after it dispose.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Count of field builders handed out so far. The field being built is next - 1, and
            /// done requires exactly 2.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Sub-builder for the field now in progress. It is set when the field is requested and
            /// cleared once its value has been taken by disposePrevious.
            /// </summary>
            private DictLabelKey.Constr idConstrOrNull;
            private MenuItems.Constr itemsConstrOrNull;
            /// <summary>
            /// Finished field values, filled in by disposePrevious. dispose passes them to create.
            /// </summary>
            private DictLabelKey idVal;
            private MenuItems itemsVal;
    
            [JavaFlags(2)]
            public Constr() {
                next = 0;
                isDone = false;
                idConstrOrNull = null;
                itemsConstrOrNull = null;
            }
    
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new StructConstrImpl(this));
            }
        
            /// <summary>
            /// Requires done. Each call runs create again, so it returns a new but equal
            /// SubMenuItem and repeats the null checks on both fields.
            /// </summary>
            public virtual SubMenuItem dispose() {
                SchemaException.ensure(isDone);
                return create(idVal, itemsVal);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
            
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [JavaFlags(32)]
            [InnerAttribute]
            public class StructConstrImpl : StructConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr owner;
        
                /// <summary>
                /// Finishes the field handed out most recently, if any. With next = 0 there is
                /// nothing to finish (case -1). With next = 1 the id sub-builder is disposed into
                /// idVal, and with next = 2 the items sub-builder goes into itemsVal. Clearing the
                /// sub-builder afterwards makes a second dispose of the same field fail the
                /// non-null check.
                /// </summary>
                private void disposePrevious() {
                    switch (owner.next-1) {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(owner.idConstrOrNull != null ? true : false);
                            owner.idVal = owner.idConstrOrNull.dispose();
                            owner.idConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(owner.itemsConstrOrNull != null ? true : false);
                            owner.itemsVal = owner.itemsConstrOrNull.dispose();
                            owner.itemsConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Finishes the previous field first, then hands out the next one. Trace: the first
                /// call finishes nothing and returns the id builder with next = 1. The second
                /// finishes id and returns the items builder with next = 2. A third call finishes
                /// items, then throws because no case matches; by then next has already risen to 3.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    disposePrevious();
                    switch(owner.next++) {
                        case 0:
                            owner.idConstrOrNull = DictLabelKey.constructor();
                            return owner.idConstrOrNull.asUntyped();
                        case 1:
                            owner.itemsConstrOrNull = MenuItems.constructor();
                            return owner.itemsConstrOrNull.asUntyped();
                    }
                    throw SchemaException.err();
                }

                /// <summary>
                /// The switch has no cases because neither field is optional, so this always
                /// throws. Before throwing it still finishes the previous field and raises next.
                /// </summary>
                public virtual void skipNextOptField() {
                    disposePrevious();
                    switch(owner.next++) {
                    }
                    throw SchemaException.err();
                }
            
                /// <summary>
                /// Always throws, as neither field has a default value.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
            
                /// <summary>
                /// Allowed once, and only after both fields were requested, so next must be 2. The
                /// final disposePrevious is what fills itemsVal, so dispose would see no items
                /// value without this call.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!owner.isDone);
                    SchemaException.ensure(owner.next == 2 ? true : false);
                    disposePrevious();
                    owner.isDone = true;
                }

                /// <summary>
                /// Stores the owner. The builder state all lives in that Constr, so several
                /// adapters over one owner share the same progress.
                /// </summary>
                public StructConstrImpl(Constr owner) {
                    this.owner = owner;
                    if (owner == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual Object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
            
                [JavaFlags(4227073)]
                public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
            }
        }

        /// <summary>
        /// Read-only view of one SubMenuItem that hands each field's own traverser to schema code.
        /// </summary>
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [InnerAttribute]
        public class StructTraverserImpl : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private SubMenuItem value;

            /// <summary>
            /// Index 0 yields the id's traverser and index 1 the items' traverser. Any other index
            /// throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: return value.getId().traverser();
                    case 1: return value.getItems().traverser();
                    default: throw SchemaException.err();
                }
            }
            
            /// <summary>
            /// Always false, because neither field has a default that traversal could omit.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }

            /// <summary>
            /// Keeps the traversed value. tryGetField dereferences it, so a null value fails only
            /// when a field is requested.
            /// </summary>
            public StructTraverserImpl(SubMenuItem value) {
                this.value = value;
                if (value == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(value);
                }
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
    }
}
