/*
 * Represents an immutable choice among five kinds of local expression, numbered 0 to 4. The
 * folio-sum kind carries a FolioSum payload, while page number, page count, row number and row
 * count carry nothing. Every query, ToString, equality test and hash goes through the private
 * variant number, and asFolioSum is the only way to read the payload. For schema-driven writing,
 * traverser exposes the variant name and, for folio sums, a traverser over the payload. For
 * reading, Constr is driven in order: choose one variant by name, complete any nested FolioSum
 * builder, call done, then call dispose to get the value.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;

namespace genrap.fileformatold.types.document
{
    /**
     * Schema-based java implementation.
     */

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LocalExprKind : schema.runtime.datatypes.ImmObject
    {
        // ------- STATIC

        private static readonly LocalExprKind CONST_PAGENR = new LocalExprKind(1);


        private static readonly LocalExprKind CONST_PAGESCOUNT = new LocalExprKind(2);


        private static readonly LocalExprKind CONST_ROWNR = new LocalExprKind(3);


        private static readonly LocalExprKind CONST_ROWSCOUNT = new LocalExprKind(4);

        /// <summary>
        /// Schema metadata built from this type for the schema runtime.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(LocalExprKind));

        public const String TYPE_NAME = "LocalExprKind";

        /// <summary>
        /// Mixed into the hash of every value-less variant, and stored in place of the hash
        /// whenever the mixed result comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1731608468;

        /// <summary>
        /// Not readonly because GetHashCode writes it on first use; both constructors start it at
        /// zero.
        /// </summary>
        private int hash;

        /// <summary>
        /// Case number from 0 to 4, fixed at construction; every predicate, ToString, both
        /// traversers and the builder decide by it.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Holds the FolioSum for variant 0 and null for the other four, so eq and GetHashCode can
        /// branch on whether it is null.
        /// </summary>
        private readonly Object value;

        /// <summary>
        /// Used for the four variants that carry no value; they are each held as a single shared
        /// instance.
        /// </summary>
        private LocalExprKind(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// The folio-sum variant always carries a non-null value.
        /// </summary>
        private LocalExprKind(int variant, Object value)
        {
            this.hash = 0;
            // createFolioSum is the only caller of this constructor, so this check keeps variant 0
            // from holding null, which asFolioSum and ToString rely on.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Variant numbers are fixed: 0 folioSum, 1 pageNr, 2 pagesCount, 3 rowNr, 4 rowsCount; the
        /// builder, traverser and tests below all depend on this mapping.
        /// </summary>
        public static LocalExprKind createFolioSum(FolioSum value)
        {
            // Unlike the four other factories, each call allocates a fresh instance, so two equal
            // folio sums are usually different references and eq has to compare their payloads.
            return new LocalExprKind(0, value);
        }

        /// <summary>
        /// Returns the shared instance rather than a new one, so reference equality often
        /// short-circuits eq.
        /// </summary>
        public static LocalExprKind createPageNr()
        {
            return CONST_PAGENR;
        }

        public static LocalExprKind createPagesCount()
        {
            return CONST_PAGESCOUNT;
        }

        public static LocalExprKind createRowNr()
        {
            return CONST_ROWNR;
        }

        public static LocalExprKind createRowsCount()
        {
            return CONST_ROWSCOUNT;
        }

        /// <summary>
        /// The payload is built from its parts first, so a failure inside FolioSum.create happens
        /// before any LocalExprKind is allocated.
        /// </summary>
        public static LocalExprKind mkFolioSum(VarRef expr, FolioSumKind kind)
        {
            return createFolioSum(FolioSum.create(expr, kind));
        }

        // ------- METHODS

        public virtual bool isFolioSum()
        {
            // Each predicate is a single comparison on variant, and exactly one of the five holds
            // for any instance made here.
            return this.variant == 0;
        }

        /// <summary>
        /// Fails unless this is the folio-sum variant; no other variant has a value.
        /// </summary>
        public virtual FolioSum asFolioSum()
        {
            SchemaException.ensure(this.isFolioSum());
            // The cast holds because the one call to the two-argument constructor, in
            // createFolioSum, passes a FolioSum.
            return (FolioSum) this.value;
        }

        public virtual bool isPageNr()
        {
            return this.variant == 1;
        }

        public virtual bool isPagesCount()
        {
            return this.variant == 2;
        }

        public virtual bool isRowNr()
        {
            return this.variant == 3;
        }

        public virtual bool isRowsCount()
        {
            return this.variant == 4;
        }

        /// <summary>
        /// Does nothing for any of the five variants; its only effect is the Err.errM throw for a
        /// variant outside 0 to 4.
        /// </summary>
        public virtual void match()
        {
            if (this.isFolioSum())
            {
                return;
            }
            else if (this.isPageNr())
            {
                return;
            }
            else if (this.isPagesCount())
            {
                return;
            }
            else if (this.isRowNr())
            {
                return;
            }
            else if (this.isRowsCount())
            {
                return;
            }
            else
            {
                // Reached only if variant is outside 0 to 4, which the constructors here never
                // produce.
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Same shape as match, except that the folio-sum branch calls asFolioSum and discards the
        /// result, so that branch also runs the variant check inside it.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isFolioSum())
            {

                this.asFolioSum();
            }
            else if (this.isPageNr())
            {
                return;
            }
            else if (this.isPagesCount())
            {
                return;
            }
            else if (this.isRowNr())
            {
                return;
            }
            else if (this.isRowsCount())
            {
                return;
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Example: a folio sum prints as "folioSum(" followed by the payload's own ToString and
        /// ")", while the other variants print the same names that getVariantName returns.
        /// </summary>
        public override String ToString()
        {
            if (this.isFolioSum())
            {
                return new java.lang.StringBuffer().append("folioSum(").append((object)this.asFolioSum()).append(")").ToString();
            }
            else if (this.isPageNr())
            {
                return "pageNr";
            }
            else if (this.isPagesCount())
            {
                return "pagesCount";
            }
            else if (this.isRowNr())
            {
                return "rowNr";
            }
            else if (this.isRowsCount())
            {
                return "rowsCount";
            }
            else
            {
                // Reached only when variant lies outside 0 to 4.
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Null yields false, and the same reference yields true without looking at fields; a
        /// shared value-less instance compared with itself always takes this shortcut.
        /// </summary>
        public virtual bool eq(LocalExprKind obj)
        {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            // Same variant and equal payload; for the value-less variants both payloads are null,
            // so the variant number alone decides.
            return this.variant == obj.variant &&
              (this.value == null ? (obj.value == null) :
              (obj.value != null && this.value.Equals(obj.value)));
        }

        /// <summary>
        /// Null or any object that is not a LocalExprKind gives false; otherwise the result is
        /// whatever eq returns.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return (obj is LocalExprKind) && this.eq((LocalExprKind) obj);
        }

        /// <summary>
        /// Cached like LocalExpr's hash, with zero meaning "not yet computed" and a computed zero
        /// replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Spreads the small variant number: variant 0 gives 1601, variant 1 gives 1 * -78
                // + 1601 = 1523, variant 4 gives 4 * -75 + 1601 = 1301.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    Object value = this.value;
                    // The payload is always a FolioSum, never a String, so the ObjectImpl.hashCode
                    // branch is the one taken for values built here.
                    h ^= value is String ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
                }
                else
                {
                    // Value-less variants mix in TYPE_HASH in place of a payload hash.
                    h ^= TYPE_HASH;
                }
                // Example: for variant 0 the result is 1601 XOR the payload hash, and TYPE_HASH is
                // stored only if that XOR is exactly zero.
                this.hash = (h != 0 ? h : TYPE_HASH);
            }
            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            // Wraps this value for generic walkers, which read the variant name and then, for a
            // folio sum, descend into the payload.
            return new SchemaTraverser(new VariantTraverserImpl(this));
        }

        [JavaFlags(25)]
        public static Constr constructor()
        {
            // Each call gives a fresh builder with no variant chosen; one builder yields one
            // value.
            return new LocalExprKind.Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Variant builder: exactly one variant is picked by name, then done() builds it, and only
        /// after that does dispose() return it.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {

            /// <summary>
            /// Created only when folioSum is chosen and null for every other variant; done disposes
            /// it in case 0.
            /// </summary>
            private FolioSum.Constr folioSumConstr;

            /// <summary>
            /// Stays at -1 until a variant name is accepted, then uses the same 0 to 4 numbering as
            /// LocalExprKind.variant, which done switches on.
            /// </summary>
            private int chosen;

            /// <summary>
            /// Null until done runs; dispose refuses to return while it is still null.
            /// </summary>
            private LocalExprKind resultOrNull;

            [JavaFlags(2)]
            public Constr()
            {
                this.folioSumConstr = null;
                this.chosen = -1;
                this.resultOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                // Each call makes a new wrapper, but every wrapper writes into this builder's
                // fields, so a choice made through one wrapper blocks a choice through another.
                return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
            }

            /// <summary>
            /// Can be called again after done and returns the same instance each time, because
            /// nothing here clears the result.
            /// </summary>
            public virtual LocalExprKind dispose()
            {
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }



            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }



            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
            {
                /// <summary>
                /// The builder whose chosen, folioSumConstr and resultOrNull fields this wrapper
                /// reads and writes.
                /// </summary>
                [JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private genrap.fileformatold.types.document.LocalExprKind.Constr owner;

                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(String variantName)
                {
                    
                    // A variant may be chosen only once per builder.
                    SchemaException.ensure(this.owner.chosen == -1);
                    // Only folioSum carries a value, so only it may be opened here with a nested
                    // builder; the other names go through untypedVariantConstr.
                    if (variantName.Equals("folioSum"))
                    {
                        // chosen is set before the nested builder exists, so any later choose call
                        // fails even if the caller never fills the folio-sum builder.
                        this.owner.chosen = 0;
                        this.owner.folioSumConstr = FolioSum.constructor();

                        // The caller fills the FolioSum fields through this returned constructor,
                        // and done later disposes that same nested builder.
                        return this.owner.folioSumConstr.asUntyped();
                    } else
                    {
                        // Value-less names such as "pageNr" also end here, because they are
                        // accepted only by untypedVariantConstr.
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Handles the four variants without a value; any other name, including folioSum,
                /// is rejected.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName)
                {
                    SchemaException.ensure(this.owner.chosen == -1);
                    // Example: "rowNr" sets chosen to 3, and done then stores the shared rowNr
                    // instance; "folioSum" or an unknown name reaches the final else and throws
                    // before chosen changes.
                    if (variantName.Equals("pageNr"))
                    {
                        this.owner.chosen = 1;
                    }
                    else if (variantName.Equals("pagesCount"))
                    {
                        this.owner.chosen = 2;
                    }
                    else if (variantName.Equals("rowNr"))
                    {
                        this.owner.chosen = 3;
                    }
                    else
                    {
                        if (!variantName.Equals("rowsCount"))
                        {
                          throw SchemaException.err();
                        }
                        this.owner.chosen = 4;
                    }
                }

                public virtual void done()
                {
                    // done() may run only once; an unchosen variant (-1) falls to the default case
                    // and fails.
                    SchemaException.ensure(this.owner.resultOrNull == null);
                    // chosen is still -1 here if no variant was picked, which lands in the default
                    // case.
                    switch (this.owner.chosen)
                    {
                        case 0:
                            // The nested folio-sum builder must already be complete, since its
                            // dispose is called here.
                            this.owner.resultOrNull = LocalExprKind.createFolioSum(this.owner.folioSumConstr.dispose());

                            break;
                        // The value-less cases store shared instances, so two builders that choose
                        // the same name yield the same reference.
                        case 1:
                            this.owner.resultOrNull = LocalExprKind.createPageNr();

                            break;
                        case 2:
                            this.owner.resultOrNull = LocalExprKind.createPagesCount();
                    
                            break;
                        case 3:
                            this.owner.resultOrNull = LocalExprKind.createRowNr();
                            break;
                        case 4:
                            this.owner.resultOrNull = LocalExprKind.createRowsCount();
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
                public VariantConstrImpl(LocalExprKind.Constr a)
                {
                    this.owner = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }


                [JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
        {
            /// <summary>
            /// The value being walked; it is set once in the constructor.
            /// </summary>
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private genrap.fileformatold.types.document.LocalExprKind owner;

            /// <summary>
            /// Only folioSum has a value to walk; the other variants return null, meaning nothing
            /// to write beyond the name.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
            {
                if (this.owner.isFolioSum())
                {
                    // Hands back the payload's own traverser, so the walker continues into the
                    // FolioSum fields.
                    return this.owner.asFolioSum().traverser();
                }
                else if (this.owner.isPageNr())
                {
                    return null;
                }
                else if (this.owner.isPagesCount())
                {
                    return null;
                }
                else if (this.owner.isRowNr())
                {
                    return null;
                }
                else if (this.owner.isRowsCount())
                {
                    return null;
                }
                // Only a variant outside 0 to 4 gets past the checks above.
                throw SchemaException.err();
            }

            /// <summary>
            /// The names here must match those accepted by VariantConstrImpl so written data can be
            /// read back.
            /// </summary>
            public virtual String getVariantName()
            {
                if (this.owner.isFolioSum())
                {
                    return "folioSum";
                }
                else if (this.owner.isPageNr())
                {
                    return "pageNr";
                }
                else if (this.owner.isPagesCount())
                {
                    return "pagesCount";
                }
                else if (this.owner.isRowNr())
                {
                    return "rowNr";
                }
                else if (this.owner.isRowsCount())
                {
                    return "rowsCount";
                }
                // As in tryGetValue, only a variant outside 0 to 4 reaches this throw.
                throw SchemaException.err();
            }

            public VariantTraverserImpl(LocalExprKind a)
            {
                this.owner = a;
                if (a == null)
                {
                    ObjectImpl.getClass(a);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
