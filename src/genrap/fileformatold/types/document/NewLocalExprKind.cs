/*
 * Models an immutable tagged union with eight variants, told apart by an integer tag from 0 to 7.
 * folioSum (0) and wordy (5) carry a payload object, while pageNr, pagesCount, rowNr, rowsCount,
 * evenRow and oddRow carry none and are served as shared static instances. Factory methods build
 * values, the is/as pairs test the tag and unwrap the payload, and ToString, eq and GetHashCode
 * all dispatch on the same tag. The nested Constr builds a value step by step through the schema
 * runtime's untyped constructor protocol, and the nested Traverser exposes the variant name and
 * payload to schema traversal; ToString, Constr and Traverser all use the same name strings.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NewLocalExprKind : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(NewLocalExprKind));
        public const string TYPE_NAME = "NewLocalExprKind";
        /// <summary>
        /// Fallback hash that is mixed in when there is no payload or when the computed hash is
        /// zero; GetHashCode writes the same number as a literal instead of naming this constant.
        /// </summary>
        private const int TYPE_HASH = -1823375852;
        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        /// <summary>
        /// Payload-free variants are single shared instances, so createPageNr and its siblings
        /// return the same object on each call; the tag numbers match the checks in the is methods,
        /// and 0 and 5 are left to the payload variants.
        /// </summary>
        private static readonly NewLocalExprKind CONST_PAGENR = new NewLocalExprKind(1);
        private static readonly NewLocalExprKind CONST_PAGESCOUNT = new NewLocalExprKind(2);
        private static readonly NewLocalExprKind CONST_ROWNR = new NewLocalExprKind(3);
        private static readonly NewLocalExprKind CONST_ROWSCOUNT = new NewLocalExprKind(4);
        private static readonly NewLocalExprKind CONST_EVENROW = new NewLocalExprKind(6);
        private static readonly NewLocalExprKind CONST_ODDROW = new NewLocalExprKind(7);
        /// <summary>
        /// Tag selecting the variant, from 0 to 7.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for folioSum and wordy, and null for every other variant; eq and GetHashCode
        /// rely on this.
        /// </summary>
        private readonly System.Object value;
    
        /// <summary>
        /// Used only for the payload-free variants, leaving value null.
        /// </summary>
        private NewLocalExprKind(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = (System.Object)null;
        }
    
        private NewLocalExprKind(int variant, System.Object value)
        {
            this.hash = 0;
            // Payload variants must carry a non-null value, and the ensure check rejects null
            // here, so asFolioSum and asWordy never return null.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
    
        public static NewLocalExprKind createFolioSum(NewFolioSum value)
        {
            return new NewLocalExprKind(0, (System.Object)value);
        }
    
        public static NewLocalExprKind createPageNr()
        {
            return NewLocalExprKind.CONST_PAGENR;
        }
    
        public static NewLocalExprKind createPagesCount()
        {
            return NewLocalExprKind.CONST_PAGESCOUNT;
        }
    
        public static NewLocalExprKind createRowNr()
        {
            return NewLocalExprKind.CONST_ROWNR;
        }
    
        public static NewLocalExprKind createRowsCount()
        {
            return NewLocalExprKind.CONST_ROWSCOUNT;
        }
    
        public static NewLocalExprKind createWordy(Wordy value)
        {
            return new NewLocalExprKind(5, (System.Object)value);
        }
    
        public static NewLocalExprKind createEvenRow()
        {
            return NewLocalExprKind.CONST_EVENROW;
        }
    
        public static NewLocalExprKind createOddRow()
        {
            return NewLocalExprKind.CONST_ODDROW;
        }

        /// <summary>
        /// Builds the NewFolioSum payload from its parts and wraps it with tag 0; mkWordy does the
        /// same for a Wordy payload with tag 5.
        /// </summary>
        public static NewLocalExprKind mkFolioSum(genrap.fileformatold.types.query.RSQueryVarRef expr, FolioSumKind kind)
        {
            return NewLocalExprKind.createFolioSum(NewFolioSum.create(expr, kind));
        }

        public static NewLocalExprKind mkWordy(VarRef value, VarRef majorText, VarRef minorText, string formatTextOrNull, WordyLang textLangOrNull)
        {
            return NewLocalExprKind.createWordy(Wordy.create(value, majorText, minorText, formatTextOrNull, textLangOrNull));
        }

        public virtual bool isFolioSum()
        {
            return this.variant == 0;
        }
    
        public virtual NewFolioSum asFolioSum()
        {
            // Unwrapping a different variant fails this ensure check instead of returning null or
            // making a wrong cast.
            SchemaException.ensure(this.isFolioSum());
            return (NewFolioSum)this.value;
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
    
        public virtual bool isWordy()
        {
            return this.variant == 5;
        }
    
        public virtual Wordy asWordy()
        {
            SchemaException.ensure(this.isWordy());
            return (Wordy)this.value;
        }
    
        public virtual bool isEvenRow()
        {
            return this.variant == 6;
        }
    
        public virtual bool isOddRow()
        {
            return this.variant == 7;
        }
    
        /// <summary>
        /// Checks that the tag is one of the eight known variants and throws the error built by
        /// Err.errM otherwise; the only constructors are private and are called with 0 to 7.
        /// </summary>
        public virtual void match()
        {
            if (this.isFolioSum())
                return;
            if (this.isPageNr())
                return;
            if (this.isPagesCount())
                return;
            if (this.isRowNr())
                return;
            if (this.isRowsCount())
                return;
            if (this.isWordy())
                return;
            if (this.isEvenRow())
                return;
            if (this.isOddRow())
                return;
            throw Err.errM((object)this);
        }
    
        /// <summary>
        /// Walks the tags in the same way as match, but for the two payload variants it also calls
        /// the accessor, which runs its ensure check on the tag again; the returned payload is
        /// discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isFolioSum())
                this.asFolioSum();
            else if (this.isPageNr())
                return;
            else if (this.isPagesCount())
                return;
            else if (this.isRowNr())
                return;
            else if (this.isRowsCount())
                return;
            else if (this.isWordy())
            {
                this.asWordy();
            }
            else
            {
                if (this.isEvenRow())
                    return;
                if (this.isOddRow())
                    return;
                throw Err.errM((object)this);
            }
        }
    
        /// <summary>
        /// Renders payload-free variants as their bare name and payload variants as name(payload),
        /// for example folioSum(x) where x is the payload's own string form; these names match the
        /// ones Constr accepts and Traverser reports.
        /// </summary>
        public override string ToString()
        {
            if (this.isFolioSum())
                return new java.lang.StringBuffer().append("folioSum(").append((object)this.asFolioSum()).append(")").ToString();
            if (this.isPageNr())
                return "pageNr";
            if (this.isPagesCount())
                return "pagesCount";
            if (this.isRowNr())
                return "rowNr";
            if (this.isRowsCount())
                return "rowsCount";
            if (this.isWordy())
                return new java.lang.StringBuffer().append("wordy(").append((object)this.asWordy()).append(")").ToString();
            if (this.isEvenRow())
                return "evenRow";
            if (this.isOddRow())
                return "oddRow";
            throw SchemaException.err();
        }

        /// <summary>
        /// Two values are equal when their tags match and their payloads are either both null or
        /// equal by Equals; the identity test is a shortcut that covers the shared payload-free
        /// instances.
        /// </summary>
        public virtual bool eq(NewLocalExprKind obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;
            return this.variant == obj.variant && (this.value != null ? obj.value != null && this.value.Equals(obj.value) : obj.value == null);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is NewLocalExprKind && this.eq((NewLocalExprKind)obj);
        }

        /// <summary>
        /// Computes the hash on first use and caches it. The tag is spread by variant * (variant -
        /// 79) + 1601, for example tag 1 gives 1 * -78 + 1601 = 1523 and tag 6 gives 6 * -73 + 1601
        /// = 1163. The result is then XORed with the payload's hash, or with the type hash when
        /// there is no payload.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    System.Object obj = this.value;
                    // String payloads are hashed with StringImpl.hashCode and all other objects
                    // with ObjectImpl.hashCode.
                    num ^= !(obj is string) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((string)obj);
                }
                else
                    num ^= -1823375852;
                // A result of 0 is replaced by the type hash so that the cache test above does not
                // recompute it on every call.
                this.hash = num == 0 ? -1823375852 : num;
            }
            return this.hash;
        }

        /// <summary>
        /// Wraps this value in the runtime's variant traverser so that schema-driven code can read
        /// the variant name and payload.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser((VariantTraverser)new NewLocalExprKind.Traverser(this));
        }

        [JavaFlags(25)]
        public static NewLocalExprKind.Constr constructor()
        {
            return new NewLocalExprKind.Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Nested builders for the payload variants; only the one that matches chosen is set,
            /// and done disposes it to get the payload.
            /// </summary>
            private NewFolioSum.Constr folioSumConstr;
            private Wordy.Constr wordyConstr;
            /// <summary>
            /// Selected tag, which stays -1 until a variant is chosen.
            /// </summary>
            private int chosen;
            /// <summary>
            /// Set by done and non-null afterwards, which is what dispose and a second call to done
            /// check.
            /// </summary>
            private NewLocalExprKind resultOrNull;
    
            [JavaFlags(2)]
            public Constr()
            {
                this.folioSumConstr = (NewFolioSum.Constr)null;
                this.wordyConstr = (Wordy.Constr)null;
                this.chosen = -1;
                this.resultOrNull = (NewLocalExprKind)null;
            }
    
            public virtual UntypedConstr asUntyped()
            {
                // Each call makes a new adapter over the same builder state, so several adapters
                // still share one choice and one result.
                return new UntypedConstr((VariantConstr)new NewLocalExprKind.Constr.ConstrVariant(this));
            }
    
            public virtual NewLocalExprKind dispose()
            {
                SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }
    
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
    
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            [InnerAttribute]
            public class ConstrVariant : VariantConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private NewLocalExprKind.Constr constr;
    
                /// <summary>
                /// Handles the payload variants: it sets the tag and returns the nested builder in
                /// untyped form, and the caller must fill that builder before calling done. Any
                /// name other than folioSum or wordy throws, and because the tag is assigned only
                /// after a name matches, a rejected name leaves the builder unchosen.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(System.String variantName)
                {
                    SchemaException.ensure(this.constr.chosen == -1);
                    if (StringImpl.equals(variantName, (object)"folioSum"))
                    {
                        this.constr.chosen = 0;
                        this.constr.folioSumConstr = NewFolioSum.constructor();
                        return this.constr.folioSumConstr.asUntyped();
                    }
                    if (!StringImpl.equals(variantName, (object)"wordy"))
                        throw SchemaException.err();
                    this.constr.chosen = 5;
                    this.constr.wordyConstr = Wordy.constructor();
                    return this.constr.wordyConstr.asUntyped();
                }
    
                /// <summary>
                /// Handles the six payload-free variants by name; folioSum and wordy are not
                /// accepted here and throw like any unknown name.
                /// </summary>
                public virtual void untypedVariantConstr(System.String variantName)
                {
                    SchemaException.ensure(this.constr.chosen == -1);
                    if (StringImpl.equals(variantName, (object)"pageNr"))
                        this.constr.chosen = 1;
                    else if (StringImpl.equals(variantName, (object)"pagesCount"))
                        this.constr.chosen = 2;
                    else if (StringImpl.equals(variantName, (object)"rowNr"))
                        this.constr.chosen = 3;
                    else if (StringImpl.equals(variantName, (object)"rowsCount"))
                        this.constr.chosen = 4;
                    else if (StringImpl.equals(variantName, (object)"evenRow"))
                        this.constr.chosen = 6;
                    else if (StringImpl.equals(variantName, (object)"oddRow"))
                        this.constr.chosen = 7;
                    else
                        throw SchemaException.err();
                }
    
                /// <summary>
                /// Builds the result from the chosen tag; for tags 0 and 5 it disposes the nested
                /// builder, so that builder must already be complete. If no choice was made the tag
                /// is still -1 and falls to the default throw.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(this.constr.resultOrNull == null);
                    switch (this.constr.chosen)
                    {
                    case 0:
                        this.constr.resultOrNull = NewLocalExprKind.createFolioSum(this.constr.folioSumConstr.dispose());
                        break;
                    case 1:
                        this.constr.resultOrNull = NewLocalExprKind.createPageNr();
                        break;
                    case 2:
                        this.constr.resultOrNull = NewLocalExprKind.createPagesCount();
                        break;
                    case 3:
                        this.constr.resultOrNull = NewLocalExprKind.createRowNr();
                        break;
                    case 4:
                        this.constr.resultOrNull = NewLocalExprKind.createRowsCount();
                        break;
                    case 5:
                        this.constr.resultOrNull = NewLocalExprKind.createWordy(this.constr.wordyConstr.dispose());
                        break;
                    case 6:
                        this.constr.resultOrNull = NewLocalExprKind.createEvenRow();
                        break;
                    case 7:
                        this.constr.resultOrNull = NewLocalExprKind.createOddRow();
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }
    
                public ConstrVariant(NewLocalExprKind.Constr constr)
                {
                    // Keeps a reference to the outer builder; all state lives there, not in this
                    // adapter.
                    this.constr = constr;
                    if (constr != null)
                        return;
                    ObjectImpl.getClass(constr);
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual System.Object MemberwiseClone()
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

        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(32)]
        public class Traverser : VariantTraverser
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private NewLocalExprKind kind;
    
            /// <summary>
            /// Returns the payload's own traverser for folioSum and wordy and null for the
            /// payload-free variants, so a null here means there is nothing to descend into.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
            {
                if (this.kind.isFolioSum())
                    return this.kind.asFolioSum().traverser();
                if (this.kind.isPageNr())
                    return (SchemaTraverser)null;
                if (this.kind.isPagesCount())
                    return (SchemaTraverser)null;
                if (this.kind.isRowNr())
                    return (SchemaTraverser)null;
                if (this.kind.isRowsCount())
                    return (SchemaTraverser)null;
                if (this.kind.isWordy())
                    return this.kind.asWordy().traverser();
                if (this.kind.isEvenRow())
                    return (SchemaTraverser)null;
                if (this.kind.isOddRow())
                    return (SchemaTraverser)null;
                throw SchemaException.err();
            }
    
            /// <summary>
            /// Gives the same names that ToString prints and ConstrVariant accepts, so a traversed
            /// value can be rebuilt through Constr.
            /// </summary>
            public virtual System.String getVariantName()
            {
                if (this.kind.isFolioSum())
                    return "folioSum";
                if (this.kind.isPageNr())
                    return "pageNr";
                if (this.kind.isPagesCount())
                    return "pagesCount";
                if (this.kind.isRowNr())
                    return "rowNr";
                if (this.kind.isRowsCount())
                    return "rowsCount";
                if (this.kind.isWordy())
                    return "wordy";
                if (this.kind.isEvenRow())
                    return "evenRow";
                if (this.kind.isOddRow())
                    return "oddRow";
                throw SchemaException.err();
            }
    
            public Traverser(NewLocalExprKind kind)
            {
                this.kind = kind;
                if (kind != null)
                    return;
                ObjectImpl.getClass(kind);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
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
