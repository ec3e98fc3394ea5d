/*
 * RSParElemKind is an immutable tagged union for the kinds of element a paragraph can hold: an int
 * tag from 0 to 8 picks the kind, and for text, expr, image, anchor and barcode an object field
 * holds the payload. Static create and mk methods build values, and the payload-free kinds reuse
 * shared instances. The is methods test the tag and the as methods check it before casting the
 * payload. ToString, eq, GetHashCode and the nested VariantTraverserImpl all branch on the same
 * tag. The nested Constr builds a value step by step: pick a variant by name through
 * VariantConstrImpl, fill any sub-builder it returns, call done, then read the result with
 * dispose.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.@base;
using java.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document
{
    /// <summary>
    /// Immutable once built, because variant and value are readonly. Only the hash cache is written
    /// after construction.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSParElemKind : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSParElemKind));
        public const string TYPE_NAME = "RSParElemKind";
        private const int TYPE_HASH = 94706307;
        /// <summary>
        /// Cached hash; 0 means not yet computed, so GetHashCode never stores 0 as a real result.
        /// </summary>
        private int hash;
        /// <summary>
        /// The payload-free variants are shared instances, so createBr and the others hand back the
        /// same object on every call.
        /// </summary>
        private static readonly RSParElemKind CONST_BR = new RSParElemKind(2);
        private static readonly RSParElemKind CONST_HTAB = new RSParElemKind(3);
        private static readonly RSParElemKind CONST_NBSP = new RSParElemKind(4);
        /// <summary>
        /// Tag 8 is a real variant with its own name, so an element of unknown kind can still be
        /// built, printed and traversed like the others.
        /// </summary>
        private static readonly RSParElemKind CONST_UNKNOWNVARIANT = new RSParElemKind(8);
        /// <summary>
        /// Tag meaning, used by every is method and by the Constr switch: 0 text, 1 expr, 2 br, 3
        /// hTab, 4 nbsp, 5 image, 6 anchor, 7 barcode, 8 unknownVariant.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Holds the payload for tags 0, 1, 5, 6 and 7, and is null for tags 2, 3, 4 and 8. Because
        /// of this, eq and GetHashCode can tell the two groups apart by nullness alone.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Only for payload-free variants; value stays null, which eq and GetHashCode depend on.
        /// </summary>
        private RSParElemKind(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Every payload variant must carry a non-null value; a null argument to any create method
        /// fails here with a SchemaException.
        /// </summary>
        private RSParElemKind(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RSParElemKind createText(string value)
        {
            // Builds a new instance on each call rather than a cached one, so identity comparison
            // is not a valid equality test for text elements.
            return new RSParElemKind(0, value);
        }

        public static RSParElemKind createExpr(FormatExpr value)
        {
            return new RSParElemKind(1, value);
        }

        public static RSParElemKind createBr()
        {
            return CONST_BR;
        }

        public static RSParElemKind createHTab()
        {
            return CONST_HTAB;
        }

        public static RSParElemKind createNbsp()
        {
            return CONST_NBSP;
        }

        public static RSParElemKind createImage(RSImage value)
        {
            return new RSParElemKind(5, value);
        }

        public static RSParElemKind createAnchor(RSAnchorData value)
        {
            return new RSParElemKind(6, value);
        }

        public static RSParElemKind createBarcode(RSBarcode value)
        {
            return new RSParElemKind(7, value);
        }

        public static RSParElemKind createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Helper that builds the FormatExpr payload first and then wraps it. Any check that
        /// FormatExpr.create makes happens before this element exists.
        /// </summary>
        public static RSParElemKind mkExpr(Expr expr, Formatting formatting)
        {
            return createExpr(FormatExpr.create(expr, formatting));
        }

        public static RSParElemKind mkAnchor(string label)
        {
            return createAnchor(RSAnchorData.create(label));
        }

        /// <summary>
        /// Passes all five arguments through to RSBarcode.create in the same order, then wraps the
        /// result as tag 7.
        /// </summary>
        public static RSParElemKind mkBarcode(Expr expr, RSBarcodeType type, Length width, Length height, Color fgcolor)
        {
            return createBarcode(RSBarcode.create(expr, type, width, height, fgcolor));
        }

        public virtual bool isText()
        {
            return this.variant == 0;
        }

        /// <summary>
        /// Each as accessor throws unless the matching is test holds, so callers check the variant
        /// before unpacking.
        /// </summary>
        public virtual string asText()
        {
            // The cast below cannot fail once this check passes, because tag 0 is only set through
            // createText, which takes a string.
            SchemaException.ensure(this.isText());
            return (string)this.value;
        }

        public virtual bool isExpr()
        {
            return this.variant == 1;
        }

        public virtual FormatExpr asExpr()
        {
            SchemaException.ensure(this.isExpr());
            return (FormatExpr)this.value;
        }

        public virtual bool isBr()
        {
            return this.variant == 2;
        }

        public virtual bool isHTab()
        {
            return this.variant == 3;
        }

        public virtual bool isNbsp()
        {
            return this.variant == 4;
        }

        public virtual bool isImage()
        {
            return this.variant == 5;
        }

        public virtual RSImage asImage()
        {
            SchemaException.ensure(this.isImage());
            return (RSImage)this.value;
        }

        public virtual bool isAnchor()
        {
            return this.variant == 6;
        }

        public virtual RSAnchorData asAnchor()
        {
            SchemaException.ensure(this.isAnchor());
            return (RSAnchorData)this.value;
        }

        public virtual bool isBarcode()
        {
            return this.variant == 7;
        }

        public virtual RSBarcode asBarcode()
        {
            SchemaException.ensure(this.isBarcode());
            return (RSBarcode)this.value;
        }

        public virtual bool isUnknownVariant()
        {
            return this.variant == 8;
        }

        /// <summary>
        /// Throws only when the tag is outside 0 to 8. The shown constructors never produce such a
        /// tag.
        /// </summary>
        public virtual void match()
        {
            // The tags are exclusive, so the order of the tests does not matter. For any tag from
            // 0 to 8 the method returns without doing anything.
            if (!this.isText())
            {
                if (!this.isExpr())
                {
                    if (!this.isBr())
                    {
                        if (!this.isHTab())
                        {
                            if (!this.isNbsp())
                            {
                                if (!this.isImage())
                                {
                                    if (!this.isAnchor())
                                    {
                                        // Barcode and unknownVariant share one test, since neither
                                        // needs a branch of its own here.
                                        if (!this.isBarcode() && !this.isUnknownVariant())
                                        {
                                            // The thrown object comes from Err.errM, which
                                            // receives this element.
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

        /// <summary>
        /// Calls each payload accessor for its check only and throws away the result. Like match,
        /// it throws for a tag outside the known set.
        /// </summary>
        public virtual void matchUnpack()
        {
            // The br, hTab and nbsp tags pass through the negated tests and do nothing, because
            // they have no payload to unpack.
            if (this.isText())
            {
                this.asText();
            }
            else if (this.isExpr())
            {
                this.asExpr();
            }
            else if (!this.isBr())
            {
                if (!this.isHTab())
                {
                    if (!this.isNbsp())
                    {
                        if (this.isImage())
                        {
                            this.asImage();
                        }
                        else if (this.isAnchor())
                        {
                            this.asAnchor();
                        }
                        else if (this.isBarcode())
                        {
                            this.asBarcode();
                        }
                        else if (!this.isUnknownVariant())
                        {
                            throw Err.errM(this);
                        }
                    }
                }
            }
        }

        public override string ToString()
        {
            // Payload kinds print as name(payload), so text "a" gives text(a). The payload is not
            // quoted, so text "br" prints as text(br), which is still different from the plain br
            // of tag 2.
            if (this.isText())
            {
                return new StringBuffer().append("text(").append(this.asText()).append(")").ToString();
            }
            if (this.isExpr())
            {
                // Casting to object picks the append overload that calls the payload's own
                // ToString.
                return new StringBuffer().append("expr(").append((object)this.asExpr()).append(")").ToString();
            }
            if (this.isBr())
            {
                return "br";
            }
            if (this.isHTab())
            {
                return "hTab";
            }
            if (this.isNbsp())
            {
                return "nbsp";
            }
            if (this.isImage())
            {
                return new StringBuffer().append("image(").append((object)this.asImage()).append(")").ToString();
            }
            if (this.isAnchor())
            {
                return new StringBuffer().append("anchor(").append((object)this.asAnchor()).append(")").ToString();
            }
            if (this.isBarcode())
            {
                return new StringBuffer().append("barcode(").append((object)this.asBarcode()).append(")").ToString();
            }
            if (this.isUnknownVariant())
            {
                return "unknownVariant";
            }
            // Reached only for a tag outside 0 to 8.
            throw SchemaException.err();
        }

        /// <summary>
        /// Equal when the tags match and the payloads are both null or equal by Equals. Because of
        /// this, two text elements with the same string are equal even when they are different
        /// instances.
        /// </summary>
        public virtual bool eq(RSParElemKind obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Shortcut for identical references. The shared br, hTab, nbsp and unknownVariant
            // instances are always decided here.
            if (this == obj)
            {
                return true;
            }
            if (this.variant == obj.variant)
            {
                // Elements with the same tag always agree on whether value is null, so for payload
                // kinds this reduces to value.Equals and for the others to true.
                if (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))
                {
                    return true;
                }
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            // Anything that is not an RSParElemKind, including null, is unequal without calling
            // eq.
            return obj is RSParElemKind && this.eq((RSParElemKind)obj);
        }

        /// <summary>
        /// The hash is computed once and cached. Equal elements get equal hashes as long as the
        /// payload's hash agrees with its Equals.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Mixes the tag into a seed. For br (variant 2): 2 * (2 - 79) + 1601 = 1447, which
                // is then XORed with TYPE_HASH because br has no payload.
                int resultCand = this.variant * (this.variant - 79) + 1601;
                // Text example: tag 0 gives 0 * (0 - 79) + 1601 = 1601, which is then XORed with
                // the Java-style hash of the string.
                if (this.value != null)
                {
                    object v = this.value;
                    // Strings are hashed through StringImpl so the result matches the Java string
                    // hash. Other payloads use their own hash through ObjectImpl.
                    resultCand ^= ((!(v is string)) ? ObjectImpl.hashCode(v) : StringImpl.hashCode((string)v));
                }
                else
                {
                    resultCand ^= 94706307;
                }
                // A zero result is replaced by TYPE_HASH so the cache test above never recomputes
                // the hash.
                this.hash = ((resultCand != 0) ? resultCand : 94706307);
            }
            // Returns the cached value, which is never 0 once computed.
            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            // The traverser reports the variant name and, for payload variants, a traverser over
            // the payload.
            return new SchemaTraverser(new RSParElemKind.VariantTraverserImpl(this));
        }

        /// <summary>
        /// Each call returns a fresh, independent builder. A builder cannot be reused after done,
        /// so build each element with its own.
        /// </summary>
        [JavaFlags(25)]
        public static RSParElemKind.Constr constructor()
        {
            return new RSParElemKind.Constr();
        }

        [JavaThrownExceptions(new string[]
		{
			"1;java/lang/CloneNotSupportedException;"
		}), JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Read-only view of one element for schema traversal. It gives the variant name and,
        /// through tryGetValue, a traverser over the payload.
        /// </summary>
        [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), InnerAttribute]
        public class VariantTraverserImpl : VariantTraverser
        {
            [JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RSParElemKind kind;
            /// <summary>
            /// Payload-free variants return null because they have no value to traverse.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                // A text payload is wrapped as a SimpleVal string. The other payload kinds provide
                // their own traverser.
                if (this.kind.isText())
                {
                    return new SchemaTraverser(SimpleVal.createString(this.kind.asText()));
                }
                if (this.kind.isExpr())
                {
                    return this.kind.asExpr().traverser();
                }
                if (this.kind.isBr())
                {
                    return null;
                }
                if (this.kind.isHTab())
                {
                    return null;
                }
                if (this.kind.isNbsp())
                {
                    return null;
                }
                if (this.kind.isImage())
                {
                    return this.kind.asImage().traverser();
                }
                if (this.kind.isAnchor())
                {
                    return this.kind.asAnchor().traverser();
                }
                if (this.kind.isBarcode())
                {
                    return this.kind.asBarcode().traverser();
                }
                if (this.kind.isUnknownVariant())
                {
                    return null;
                }
                // Reached only for a tag outside 0 to 8.
                throw SchemaException.err();
            }

            /// <summary>
            /// These names are the same strings that typedVariantConstr and untypedVariantConstr
            /// accept, so a traversal's names can be fed back into a Constr to rebuild an equal
            /// element.
            /// </summary>
            public virtual string getVariantName()
            {
                if (this.kind.isText())
                {
                    return "text";
                }
                if (this.kind.isExpr())
                {
                    return "expr";
                }
                if (this.kind.isBr())
                {
                    return "br";
                }
                if (this.kind.isHTab())
                {
                    return "hTab";
                }
                if (this.kind.isNbsp())
                {
                    return "nbsp";
                }
                if (this.kind.isImage())
                {
                    return "image";
                }
                if (this.kind.isAnchor())
                {
                    return "anchor";
                }
                if (this.kind.isBarcode())
                {
                    return "barcode";
                }
                if (this.kind.isUnknownVariant())
                {
                    return "unknownVariant";
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Holds a reference to the element rather than copying it. This is fine because the
            /// element cannot change.
            /// </summary>
            public VariantTraverserImpl(RSParElemKind kind)
            {
                this.kind = kind;
                // Only runs when kind is null. ObjectImpl.getClass on null raises the
                // null-reference error, so a traverser is never built without a target.
                if (kind == null)
                {
                    ObjectImpl.getClass(kind);
                }
            }

            [JavaThrownExceptions(new string[]
			{
				"1;java/lang/CloneNotSupportedException;"
			}), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// One-shot builder. Choose exactly one variant through VariantConstrImpl, then call done,
        /// then collect the result with dispose.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Of these five sub-builders, only the one for the chosen payload variant is set. The
            /// others stay null, and done reads only the matching one.
            /// </summary>
            private SimpleConstr textConstr;
            private FormatExpr.Constr exprConstr;
            private RSImage.Constr imageConstr;
            private RSAnchorData.Constr anchorConstr;
            private RSBarcode.Constr barcodeConstr;
            /// <summary>
            /// The value -1 means no variant has been chosen yet. Any other value is the tag that
            /// done will build.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Stays null until done succeeds, which is how both done and dispose detect the
            /// builder's state.
            /// </summary>
            private RSParElemKind resultOrNull;
            [JavaFlags(2)]
            public Constr()
            {
                this.textConstr = null;
                this.exprConstr = null;
                this.imageConstr = null;
                this.anchorConstr = null;
                this.barcodeConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }

            /// <summary>
            /// Each call wraps a new VariantConstrImpl, but all of them share this builder's
            /// fields. Choosing a variant through one wrapper blocks a choice through any other.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new RSParElemKind.Constr.VariantConstrImpl(this));
            }

            /// <summary>
            /// Throws until done has run and stored a result.
            /// </summary>
            public virtual RSParElemKind dispose()
            {
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }

            [JavaThrownExceptions(new string[]
			{
				"1;java/lang/CloneNotSupportedException;"
			}), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Adapter that drives the owning Constr through the generic VariantConstr calls,
            /// writing to the owner's fields directly.
            /// </summary>
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), JavaFlags(32), InnerAttribute]
            public class VariantConstrImpl : VariantConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(32770)]
                private RSParElemKind.Constr owner;
                /// <summary>
                /// Only for variants with a payload. It creates the sub-builder, which the caller
                /// must fill before done. A second choice, or a name that is not a payload variant,
                /// throws.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(string variantName)
                {
                    // Only one variant may be chosen per builder. A second typed or untyped choice
                    // fails here.
                    SchemaException.ensure(this.owner.chosen == -1);
                    // A null name fails on this call, before any state changes.
                    if (variantName.Equals("text"))
                    {
                        this.owner.chosen = 0;
                        // Text uses a generic SimpleConstr. Its value is read back as a string in
                        // done.
                        this.owner.textConstr = SimpleConstr.create();
                        return new UntypedConstr(this.owner.textConstr);
                    }
                    if (variantName.Equals("expr"))
                    {
                        this.owner.chosen = 1;
                        this.owner.exprConstr = FormatExpr.constructor();
                        return this.owner.exprConstr.asUntyped();
                    }
                    if (variantName.Equals("image"))
                    {
                        this.owner.chosen = 5;
                        this.owner.imageConstr = RSImage.constructor();
                        return this.owner.imageConstr.asUntyped();
                    }
                    if (variantName.Equals("anchor"))
                    {
                        this.owner.chosen = 6;
                        this.owner.anchorConstr = RSAnchorData.constructor();
                        return this.owner.anchorConstr.asUntyped();
                    }
                    if (variantName.Equals("barcode"))
                    {
                        this.owner.chosen = 7;
                        this.owner.barcodeConstr = RSBarcode.constructor();
                        return this.owner.barcodeConstr.asUntyped();
                    }
                    // An unknown name, or a payload-free name such as br, throws before chosen is
                    // set. The builder stays unchosen, so a later valid call can still succeed.
                    throw SchemaException.err();
                }

                /// <summary>
                /// Only for payload-free variants. The names must match those returned by
                /// getVariantName.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    // Shares the single-choice rule with typedVariantConstr, since both write the
                    // same chosen field.
                    SchemaException.ensure(this.owner.chosen == -1);
                    if (variantName.Equals("br"))
                    {
                        this.owner.chosen = 2;
                        return;
                    }
                    if (variantName.Equals("hTab"))
                    {
                        this.owner.chosen = 3;
                        return;
                    }
                    if (variantName.Equals("nbsp"))
                    {
                        this.owner.chosen = 4;
                        return;
                    }
                    if (variantName.Equals("unknownVariant"))
                    {
                        this.owner.chosen = 8;
                        return;
                    }
                    // A payload name such as text throws here, so each name works through only one
                    // of the two methods.
                    throw SchemaException.err();
                }

                /// <summary>
                /// May run once. It disposes the chosen sub-builder, so that sub-builder must
                /// already be complete. If no variant was chosen, chosen is still -1 and the
                /// default case throws.
                /// </summary>
                public virtual void done()
                {
                    // A second done after success fails here. If an earlier done threw, for
                    // example because a sub-builder was incomplete, the result is still null and
                    // done may be retried.
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    switch (this.owner.chosen)
                    {
                    case 0:
                        // The value disposed from the text sub-builder is turned into a string and
                        // checked for null by the payload constructor.
                        this.owner.resultOrNull = RSParElemKind.createText(this.owner.textConstr.dispose().asString());
                        return;
                    case 1:
                        this.owner.resultOrNull = RSParElemKind.createExpr(this.owner.exprConstr.dispose());
                        return;
                    case 2:
                        // Payload-free tags reuse the shared instances, so a built br is the same
                        // object that createBr returns.
                        this.owner.resultOrNull = RSParElemKind.createBr();
                        return;
                    case 3:
                        this.owner.resultOrNull = RSParElemKind.createHTab();
                        return;
                    case 4:
                        this.owner.resultOrNull = RSParElemKind.createNbsp();
                        return;
                    case 5:
                        this.owner.resultOrNull = RSParElemKind.createImage(this.owner.imageConstr.dispose());
                        return;
                    case 6:
                        this.owner.resultOrNull = RSParElemKind.createAnchor(this.owner.anchorConstr.dispose());
                        return;
                    case 7:
                        this.owner.resultOrNull = RSParElemKind.createBarcode(this.owner.barcodeConstr.dispose());
                        return;
                    case 8:
                        this.owner.resultOrNull = RSParElemKind.createUnknownVariant();
                        return;
                    default:
                        // Reached when no variant was chosen, because chosen is still -1.
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Holds the owner by reference. Every choice and done call changes that owner's
                /// state.
                /// </summary>
                public VariantConstrImpl(RSParElemKind.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }
                }

                [JavaThrownExceptions(new string[]
				{
					"1;java/lang/CloneNotSupportedException;"
				}), JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
    }
}
