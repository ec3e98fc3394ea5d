/*
 * Represents the kind of a local expression as an immutable tagged union of nine variants, each
 * identified by an integer code from 0 to 8. Only folioSum (0) and wordy (5) carry a payload; the
 * other seven are shared singleton instances. Factory methods create values, the is/as methods
 * test and unwrap them, and eq, Equals and GetHashCode give value equality with a lazily cached
 * hash. The nested Constr builds an instance step by step through the schema runtime's untyped
 * constructor interface: choose a variant once by name, fill payload variants through a nested
 * builder, call done(), then dispose(). VariantTraverserImpl works the other way, reporting the
 * variant name and a traverser over any payload, using the same names the builder accepts.
 */
namespace genrap.fileformat.types.document;

using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using ocean.common;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class NewLocalExprKind : ImmObject
{
    public static readonly Schema SCHEMA = new Schema(typeof(NewLocalExprKind));
    public const string TYPE_NAME = "NewLocalExprKind";
    /// <summary>
    /// Mixed into the hash of payload-free variants, and used in place of a computed hash of zero,
    /// because zero marks the cache as empty.
    /// </summary>
    private const int TYPE_HASH = -1823375852;
    /// <summary>
    /// Lazily computed hash cache; 0 means not yet computed, which is why GetHashCode never stores
    /// 0.
    /// </summary>
    private int hash;
    /// <summary>
    /// Payload-free variants are created once here and returned by their create methods, so each of
    /// these kinds has one shared instance; code 0 and code 5 are skipped because those variants
    /// carry a payload.
    /// </summary>
    private static readonly NewLocalExprKind CONST_PAGENR = new NewLocalExprKind(1);
    private static readonly NewLocalExprKind CONST_PAGESCOUNT = new NewLocalExprKind(2);
    private static readonly NewLocalExprKind CONST_ROWNR = new NewLocalExprKind(3);
    private static readonly NewLocalExprKind CONST_ROWSCOUNT = new NewLocalExprKind(4);
    private static readonly NewLocalExprKind CONST_EVENROW = new NewLocalExprKind(6);
    private static readonly NewLocalExprKind CONST_ODDROW = new NewLocalExprKind(7);
    private static readonly NewLocalExprKind CONST_UNKNOWNVARIANT = new NewLocalExprKind(8);
    /// <summary>
    /// Variant code from 0 to 8; every is* test compares against it, and the builder, traverser and
    /// ToString branch on it.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// The payload for folioSum or wordy, and null for every other variant; eq and GetHashCode rely
    /// on that split.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Used only for the payload-free singletons, so value stays null.
    /// </summary>
    private NewLocalExprKind(int variant)
    {
        this.hash = 0;
        this.variant = variant;
        this.value = null;
    }

    private NewLocalExprKind(int variant, object value)
    {
        this.hash = 0;
        // Rejects a null payload, so a payload variant always holds a non-null value and
        // asFolioSum or asWordy cannot return null.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    /// <summary>
    /// Builds a new instance on each call, unlike the payload-free variants, which return
    /// singletons.
    /// </summary>
    public static NewLocalExprKind createFolioSum(NewFolioSum value)
    {
        return new NewLocalExprKind(0, value);
    }

    /// <summary>
    /// Returns the shared instance, so repeated calls give the same reference.
    /// </summary>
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

    /// <summary>
    /// Wraps the Wordy payload under code 5; a null argument fails the ensure check in the
    /// two-argument constructor.
    /// </summary>
    public static NewLocalExprKind createWordy(Wordy value)
    {
        return new NewLocalExprKind(5, value);
    }

    public static NewLocalExprKind createEvenRow()
    {
        return NewLocalExprKind.CONST_EVENROW;
    }

    public static NewLocalExprKind createOddRow()
    {
        return NewLocalExprKind.CONST_ODDROW;
    }

    public static NewLocalExprKind createUnknownVariant()
    {
        return NewLocalExprKind.CONST_UNKNOWNVARIANT;
    }

    /// <summary>
    /// Shortcut that builds the NewFolioSum payload from its parts and wraps it in one step.
    /// </summary>
    public static NewLocalExprKind mkFolioSum(
        genrap.fileformat.types.query.RSQueryVarRef expr,
        FolioSumKind kind)
    {
        return NewLocalExprKind.createFolioSum(NewFolioSum.create(expr, kind));
    }

    /// <summary>
    /// Shortcut that builds the Wordy payload and wraps it; the parameter names mark the format
    /// text and language as allowed to be null, and Wordy.create receives them unchanged.
    /// </summary>
    public static NewLocalExprKind mkWordy(
        VarRef value,
        VarRef majorText,
        VarRef minorText,
        string formatTextOrNull,
        WordyLang textLangOrNull)
    {
        return NewLocalExprKind.createWordy(
            Wordy.create(value, majorText, minorText, formatTextOrNull, textLangOrNull));
    }

    public virtual bool isFolioSum()
    {
        return this.variant == 0;
    }

    /// <summary>
    /// Fails the ensure check unless the variant is folioSum, so the cast only runs on the payload
    /// that the folioSum constructor stored.
    /// </summary>
    public virtual NewFolioSum asFolioSum()
    {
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

    /// <summary>
    /// Same guard-then-cast pattern as asFolioSum, but for code 5.
    /// </summary>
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

    public virtual bool isUnknownVariant()
    {
        return this.variant == 8;
    }

    /// <summary>
    /// Dispatch skeleton with one branch per variant in code order. Only a code outside the nine
    /// known variants reaches the throw.
    /// </summary>
    public virtual void match()
    {
        if (this.isFolioSum())
        {
        }
        else if (this.isPageNr())
        {
        }
        else if (this.isPagesCount())
        {
        }
        else if (this.isRowNr())
        {
        }
        else if (this.isRowsCount())
        {
        }
        else if (this.isWordy())
        {
        }
        else if (this.isEvenRow())
        {
        }
        else if (this.isOddRow())
        {
        }
        else
        {
            if (!this.isUnknownVariant())
                throw Err.errM((object)this);
        }
    }

    /// <summary>
    /// Like match, but in the two payload branches it calls the accessor, which runs that
    /// accessor's ensure check and cast.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (this.isFolioSum())
        {
            this.asFolioSum();
        }
        else if (this.isPageNr())
        {
        }
        else if (this.isPagesCount())
        {
        }
        else if (this.isRowNr())
        {
        }
        else if (this.isRowsCount())
        {
        }
        else if (this.isWordy())
        {
            this.asWordy();
        }
        else if (this.isEvenRow())
        {
        }
        else if (this.isOddRow())
        {
        }
        else
        {
            if (!this.isUnknownVariant())
                throw Err.errM((object)this);
        }
    }

    /// <summary>
    /// Payload variants print as name(payload), for example folioSum(...) with the payload's own
    /// string; the other variants print just their name, such as pageNr.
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
        if (this.isUnknownVariant())
            return "unknownVariant";
        throw SchemaException.err();
    }

    /// <summary>
    /// Value equality: identical references match at once; otherwise the variant codes must be
    /// equal and both payloads either null or equal by Equals. Two folioSum instances built
    /// separately from equal payloads are therefore equal.
    /// </summary>
    public virtual bool eq(NewLocalExprKind obj)
    {
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        // Payload-free variants always have a null value, so for them the code comparison alone
        // decides.
        return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
    }

    /// <summary>
    /// Accepts only NewLocalExprKind arguments, so any other type, including null, gives false
    /// before eq runs.
    /// </summary>
    public override bool Equals(object obj)
    {
        return obj is NewLocalExprKind && this.eq((NewLocalExprKind)obj);
    }

    /// <summary>
    /// Computes the hash once and caches it in the hash field; later calls return the cached value.
    /// </summary>
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            // Seeds the hash from the variant code. For pageNr, code 1 gives 1 * (1 - 79) + 1601 =
            // 1523; for folioSum, code 0 gives 1601.
            int num = this.variant * (this.variant - 79) + 1601;
            if (this.value != null)
            {
                object obj = this.value;
                // String payloads use the string hash and all other payloads use the object hash,
                // so equal payloads under the same code give equal hashes, as eq requires.
                num ^= !(obj is string) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((string)obj);
            }
            else
                num ^= TYPE_HASH;
            // A result of zero is replaced by TYPE_HASH so the cache never stores the empty marker
            // and the value is not recomputed on every call.
            this.hash = num != 0 ? num : TYPE_HASH;
        }
        return this.hash;
    }

    /// <summary>
    /// Wraps this value in a variant traverser so schema runtime code can walk it generically by
    /// variant name and payload.
    /// </summary>
    public virtual SchemaTraverser traverser()
    {
        return new SchemaTraverser((VariantTraverser)new NewLocalExprKind.VariantTraverserImpl(this));
    }

    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static Constr constructor()
    {
        return new Constr();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr
    {
        /// <summary>
        /// Set only when folioSum is chosen; done reads its payload from here.
        /// </summary>
        private NewFolioSum.Constr folioSumConstr;
        /// <summary>
        /// Set only when wordy is chosen; done reads its payload from here.
        /// </summary>
        private Wordy.Constr wordyConstr;
        /// <summary>
        /// Chosen variant code, or -1 before a choice; the choice methods require -1, so a variant
        /// can be picked only once.
        /// </summary>
        private int chosen;
        /// <summary>
        /// Null until done succeeds; dispose requires it to be set, and done requires it to still
        /// be null.
        /// </summary>
        private NewLocalExprKind resultOrNull;

        [com.ms.vjsharp.cor.JavaFlags(2)]
        public Constr()
        {
            this.folioSumConstr = null;
            this.wordyConstr = null;
            this.chosen = -1;
            this.resultOrNull = null;
        }

        /// <summary>
        /// Each call makes a new adapter, but all adapters share this builder's state through their
        /// owner field.
        /// </summary>
        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr((VariantConstr)new NewLocalExprKind.Constr.VariantConstrImpl(this));
        }

        /// <summary>
        /// Returns the built value; calling it before done fails the ensure check.
        /// </summary>
        public virtual NewLocalExprKind dispose()
        {
            SchemaException.ensure(this.resultOrNull != null);
            return this.resultOrNull;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class VariantConstrImpl : VariantConstr
        {
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private Constr owner;

            /// <summary>
            /// Chooses a payload variant by name and returns the untyped form of a new nested
            /// builder, which the caller must fill. Only "folioSum" and "wordy" are accepted here;
            /// any other name throws and leaves the builder unchosen.
            /// </summary>
            public virtual UntypedConstr typedVariantConstr(String variantName)
            {
                SchemaException.ensure(this.owner.chosen == -1);
                if (StringImpl.equals(variantName, (object)"folioSum"))
                {
                    this.owner.chosen = 0;
                    this.owner.folioSumConstr = NewFolioSum.constructor();
                    return this.owner.folioSumConstr.asUntyped();
                }
                if (StringImpl.equals(variantName, (object)"wordy"))
                {
                    this.owner.chosen = 5;
                    this.owner.wordyConstr = Wordy.constructor();
                    return this.owner.wordyConstr.asUntyped();
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Chooses a payload-free variant by name. Payload names such as "wordy" are not
            /// accepted here, so they reach the final check and throw without setting chosen.
            /// </summary>
            public virtual void untypedVariantConstr(String variantName)
            {
                SchemaException.ensure(this.owner.chosen == -1);
                if (StringImpl.equals(variantName, (object)"pageNr"))
                    this.owner.chosen = 1;
                else if (StringImpl.equals(variantName, (object)"pagesCount"))
                    this.owner.chosen = 2;
                else if (StringImpl.equals(variantName, (object)"rowNr"))
                    this.owner.chosen = 3;
                else if (StringImpl.equals(variantName, (object)"rowsCount"))
                    this.owner.chosen = 4;
                else if (StringImpl.equals(variantName, (object)"evenRow"))
                    this.owner.chosen = 6;
                else if (StringImpl.equals(variantName, (object)"oddRow"))
                    this.owner.chosen = 7;
                else
                {
                    if (!StringImpl.equals(variantName, (object)"unknownVariant"))
                        throw SchemaException.err();
                    this.owner.chosen = 8;
                }
            }

            /// <summary>
            /// Assembles the result for the chosen code. Payload variants take their value from the
            /// nested builder's dispose, so that builder must be finished first. Payload-free
            /// variants reuse the singletons.
            /// </summary>
            public virtual void done()
            {
                // Prevents a second call to done from replacing an existing result.
                SchemaException.ensure(this.owner.resultOrNull == null);
                switch (this.owner.chosen)
                {
                    case 0:
                        this.owner.resultOrNull = NewLocalExprKind.createFolioSum(this.owner.folioSumConstr.dispose());
                        break;
                    case 1:
                        this.owner.resultOrNull = NewLocalExprKind.createPageNr();
                        break;
                    case 2:
                        this.owner.resultOrNull = NewLocalExprKind.createPagesCount();
                        break;
                    case 3:
                        this.owner.resultOrNull = NewLocalExprKind.createRowNr();
                        break;
                    case 4:
                        this.owner.resultOrNull = NewLocalExprKind.createRowsCount();
                        break;
                    case 5:
                        this.owner.resultOrNull = NewLocalExprKind.createWordy(this.owner.wordyConstr.dispose());
                        break;
                    case 6:
                        this.owner.resultOrNull = NewLocalExprKind.createEvenRow();
                        break;
                    case 7:
                        this.owner.resultOrNull = NewLocalExprKind.createOddRow();
                        break;
                    case 8:
                        this.owner.resultOrNull = NewLocalExprKind.createUnknownVariant();
                        break;
                    // Reached when no variant was chosen, because chosen is still -1.
                    default:
                        throw SchemaException.err();
                }
            }

            public VariantConstrImpl(Constr owner)
            {
                this.owner = owner;
                if (owner == null)
                    ObjectImpl.getClass(owner);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }

    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
    [com.ms.vjsharp.cor.InnerAttribute]
    public class VariantTraverserImpl : VariantTraverser
    {
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private NewLocalExprKind owner;

        /// <summary>
        /// Returns a traverser over the payload for folioSum and wordy, and null for the seven
        /// payload-free variants, which have nothing nested to walk.
        /// </summary>
        public virtual SchemaTraverser tryGetValue()
        {
            if (this.owner.isFolioSum())
                return this.owner.asFolioSum().traverser();
            if (this.owner.isPageNr())
                return (SchemaTraverser)null;
            if (this.owner.isPagesCount())
                return (SchemaTraverser)null;
            if (this.owner.isRowNr())
                return (SchemaTraverser)null;
            if (this.owner.isRowsCount())
                return (SchemaTraverser)null;
            if (this.owner.isWordy())
                return this.owner.asWordy().traverser();
            if (this.owner.isEvenRow())
                return (SchemaTraverser)null;
            if (this.owner.isOddRow())
                return (SchemaTraverser)null;
            if (this.owner.isUnknownVariant())
                return (SchemaTraverser)null;
            throw SchemaException.err();
        }

        /// <summary>
        /// The names returned here are the same strings that VariantConstrImpl matches when it
        /// chooses a variant.
        /// </summary>
        public virtual String getVariantName()
        {
            if (this.owner.isFolioSum())
                return "folioSum";
            if (this.owner.isPageNr())
                return "pageNr";
            if (this.owner.isPagesCount())
                return "pagesCount";
            if (this.owner.isRowNr())
                return "rowNr";
            if (this.owner.isRowsCount())
                return "rowsCount";
            if (this.owner.isWordy())
                return "wordy";
            if (this.owner.isEvenRow())
                return "evenRow";
            if (this.owner.isOddRow())
                return "oddRow";
            if (this.owner.isUnknownVariant())
                return "unknownVariant";
            throw SchemaException.err();
        }

        public VariantTraverserImpl(NewLocalExprKind owner)
        {
            this.owner = owner;
            if (owner == null)
                ObjectImpl.getClass(owner);
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
