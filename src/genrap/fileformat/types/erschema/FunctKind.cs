/*
 * Defines three immutable value types for an ER schema file format. FunctKind is a four-way tag
 * with no payload, GroupOption is a tag whose group case carries a GroupRef, and GroupRef is a
 * record holding a group name. Each type has static factories, equality and hashing over its
 * contents, a Traverser that lets generic schema walkers read the value, and a Constr builder that
 * rebuilds a value from a generic sequence of calls. A builder is used by wrapping it with
 * asUntyped, picking a variant or filling fields in order, calling done once, and then calling
 * dispose to get the value. GroupOption's builder nests a GroupRef builder for its group case, so
 * the inner builder must be finished before the outer done.
 */
using System;

namespace genrap.fileformat.types.erschema {

/**
 * Opis funkcji lub procedury.
 * (w tablicy {@link t.ERSchemaDef} o nazwie "FunctionDef").
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class FunctKind : schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// Schema descriptor built from this class's own Type and shared by every instance.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(FunctKind));
    /// <summary>
    /// Variant index as read by the is* tests: 0 func, 1 proc, 2 query, 3 unknownVariant. It is
    /// fixed at construction, and it is the only state a FunctKind has.
    /// </summary>
    private readonly int variant;
    /*constructor*/
    private FunctKind(int variant) {
        this.variant = variant;
    }
    public const string TYPE_NAME = "FunctKind";
    private const int TYPE_HASH = 1862495684;
    /// <summary>
    /// The factories hand out the shared instances declared at the end of the class, so they
    /// allocate nothing. Equality still compares variant rather than identity.
    /// </summary>
    public static FunctKind createFunc() { return CONST_FUNC; }
    public static FunctKind createProc() { return CONST_PROC; }
    public static FunctKind createQuery() { return CONST_QUERY; }
    public static FunctKind createUnknownVariant() { return CONST_UNKNOWNVARIANT; }
    /// <summary>
    /// Dispatch skeleton with one empty branch per variant. It returns for indexes 0 to 3 and
    /// throws the Err.errM error for any other index; the four static instances use only 0 to 3.
    /// </summary>
    public virtual void match() {
        if (isFunc()) {
            return;
        } else if (isProc()) {
            return;
        } else if (isQuery()) {
            return;
        } else if (isUnknownVariant()) {
            return;
        } else {
            throw ocean.common.Err.errM(this);
        }
    }
    public virtual bool isFunc() { return variant == 0; }
    public virtual bool isProc() { return variant == 1; }
    public virtual bool isQuery() { return variant == 2; }
    public virtual bool isUnknownVariant() { return variant == 3; }
    /// <summary>
    /// These names are the ones untypedVariantConstr accepts and getVariantName returns, so a
    /// variant written out by name can be rebuilt from that name.
    /// </summary>
    public override String ToString() {
        if (isFunc()) {
            return "func";
        } else if (isProc()) {
            return "proc";
        } else if (isQuery()) {
            return "query";
        } else if (isUnknownVariant()) {
            return "unknownVariant";
        } else {
            throw schema.runtime.err.SchemaException.err();
        }
    }
    /// <summary>
    /// A null argument gives false. Since FunctKind carries no payload, the variant index alone
    /// decides equality.
    /// </summary>
    public virtual bool eq(FunctKind obj) {
        if (obj == null) {
            return false;
        }
        if (variant != obj.variant)
            return false;
        return true;
    }
    /// <summary>
    /// The `is` test fails for null and for other types, so both give false before eq is reached.
    /// </summary>
    public override bool Equals(Object obj) {
        if (!(obj is FunctKind) || !eq((FunctKind)obj)) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Computed on every call. For example, variant 0 gives 1601, variant 1 gives 1*(1-79)+1601 =
    /// 1523, variant 2 gives 1447 and variant 3 gives 1373. Each is then XORed with TYPE_HASH, so
    /// the four variants hash differently.
    /// </summary>
    public override int GetHashCode() {
        return (variant * (variant-79) + 1601) ^ TYPE_HASH;
    }
    /// <summary>
    /// Wraps this value in a VariantTraverser adaptor, so generic code can ask for the variant name
    /// and payload without knowing the concrete type.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        return new schema.runtime.accessors.traversers.SchemaTraverser(new Traverser(this));
    }
    [ com.ms.vjsharp.cor.InnerAttribute]
    [ com.ms.vjsharp.cor.JavaFlags((int)0x0020)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
    public class Traverser : schema.runtime.accessors.traversers.VariantTraverser {
        /// <summary>
        /// The FunctKind being traversed, set once by the constructor.
        /// </summary>
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [ com.ms.vjsharp.cor.JavaFlags((int)0x8000 | (int)0x0002)]
        private genrap.fileformat.types.erschema.FunctKind target;
        /// <summary>
        /// Returns null for every variant because no FunctKind variant carries a payload.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() { return null; }
        /// <summary>
        /// Returns the same strings as FunctKind.ToString.
        /// </summary>
        public virtual string getVariantName() {
            if (target.isFunc()) {
                return "func";
            } else if (target.isProc()) {
                return "proc";
            } else if (target.isQuery()) {
                return "query";
            } else if (target.isUnknownVariant()) {
                return "unknownVariant";
            } else {
                throw schema.runtime.err.SchemaException.err();
            }
        }
        /*constructor*/public Traverser(FunctKind a) { target = a; if(a == null) com.ms.vjsharp.lang.ObjectImpl.getClass(a); }

        /// <summary>
        /// Runs ObjectImpl.clone on this before returning the runtime's shallow copy, which shares
        /// target with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0004 | (int)0x0001)]
        public virtual object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
        [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0001)]
        public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
    }
    /// <summary>
    /// One-shot builder. chosen stays -1 until a variant name is accepted, and resultOrNull stays
    /// null until done stores the built value.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags((int)0x0020 | (int)0x0008 | (int)0x0001)]
    public class Constr {
        private int chosen; private genrap.fileformat.types.erschema.FunctKind resultOrNull;
        [ com.ms.vjsharp.cor.JavaFlags((int)0x0002)]
        /*constructor*/public Constr() { chosen = -1; resultOrNull = null; }
        /// <summary>
        /// The VariantConstrImpl shares this builder's state, so calls made through the untyped
        /// view change this Constr, and dispose later reads what done stored.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
        }
        /// <summary>
        /// Valid only after done has run. Repeated calls return the same instance.
        /// </summary>
        public virtual genrap.fileformat.types.erschema.FunctKind dispose()  {
            schema.runtime.err.SchemaException.ensure(resultOrNull != null);
            return resultOrNull;
        }
        [ com.ms.vjsharp.cor.InnerAttribute]
        [ com.ms.vjsharp.cor.JavaFlags((int)0x0020)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
        public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr {
            [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [ com.ms.vjsharp.cor.JavaFlags((int)0x8000 | (int)0x0002)]
            private genrap.fileformat.types.erschema.FunctKind.Constr owner;
            /// <summary>
            /// Always throws, because no FunctKind variant takes a value; only untypedVariantConstr
            /// can choose a variant.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(String variantName) {
                throw schema.runtime.err.SchemaException.err();
            }
            /// <summary>
            /// May succeed once, while chosen is still -1. It maps a name to its index, for example
            /// "query" gives 2. An unrecognised name throws and leaves chosen at -1.
            /// </summary>
            public virtual void untypedVariantConstr(String variantName) {
                schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
                if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "func")) {
                    owner.chosen = 0;
                } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "proc")) {
                    owner.chosen = 1;
                } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "query")) {
                    owner.chosen = 2;
                } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant")) {
                    owner.chosen = 3;
                } else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// May run once, checked through resultOrNull. If no variant was chosen, chosen is -1,
            /// which reaches the default branch and throws. For example, after "proc" chosen is 1
            /// and the result is the shared proc instance.
            /// </summary>
            public virtual void done()  {
                schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
                switch (owner.chosen) {
                    case 0:
                        owner.resultOrNull = FunctKind.createFunc();
                        break;
                    case 1:
                        owner.resultOrNull = FunctKind.createProc();
                        break;
                    case 2:
                        owner.resultOrNull = FunctKind.createQuery();
                        break;
                    case 3:
                        owner.resultOrNull = FunctKind.createUnknownVariant();
                        break;
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            /*constructor*/public VariantConstrImpl(Constr a) { owner = a; if(a == null) com.ms.vjsharp.lang.ObjectImpl.getClass(a); }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0004 | (int)0x0001)]
            public virtual object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
            [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0001)]
            public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        /// <summary>
        /// Shallow copy: the copy holds its own chosen value but refers to the same resultOrNull
        /// instance.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0004 | (int)0x0001)]
        public virtual object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
        [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0001)]
        public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
    }
    [com.ms.vjsharp.cor.JavaFlags((int)0x0010 | (int)0x0008 | (int)0x0001)]
    public static Constr constructor() { return new Constr(); }
    /// <summary>
    /// Shared instances with indexes 0 to 3, matching isFunc, isProc, isQuery and isUnknownVariant.
    /// </summary>
    private static readonly genrap.fileformat.types.erschema.FunctKind CONST_FUNC = new FunctKind(0);
    private static readonly genrap.fileformat.types.erschema.FunctKind CONST_PROC = new FunctKind(1);
    private static readonly genrap.fileformat.types.erschema.FunctKind CONST_QUERY = new FunctKind(2);
    private static readonly genrap.fileformat.types.erschema.FunctKind CONST_UNKNOWNVARIANT = new FunctKind(3);

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0004 | (int)0x0001)]
    public virtual object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
}

/**
 * Grupy linii, których parametry można wyliczyć
 * na podstawie treści grupy, podanej w {@link Group}.
 * <pre>
 *        i-  variant
 *         0  none
 *         1  group     {@link ERSchema#GroupRef}
 * </pre>
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class GroupOption : schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// Schema descriptor built from this class's own Type.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(GroupOption));
    /// <summary>
    /// Variant index as read by the is* tests: 0 none, 1 group, 2 unknownVariant.
    /// </summary>
    private readonly int variant;
    /*constructor*/
    private GroupOption(int variant) {
        // Constructor for variants without a payload; value stays null.
        this.variant = variant;
        this.value = null;
    }
    /// <summary>
    /// Payload of the group variant, a GroupRef; null for the other variants.
    /// </summary>
    private readonly object value;
    /*constructor*/
    private GroupOption(int variant, object value) {
        // The payload constructor rejects null through ensure, so createGroup(null) fails here.
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    public const string TYPE_NAME = "GroupOption";
    private const int TYPE_HASH = -1985939532;
    /// <summary>
    /// Lazily computed hash; 0 means it has not been computed yet.
    /// </summary>
    private int hash = 0;
    public static GroupOption createNone() { return CONST_NONE; }
    /// <summary>
    /// Allocates a new instance on each call, unlike createNone, which returns one shared object.
    /// </summary>
    public static GroupOption createGroup(genrap.fileformat.types.erschema.GroupRef value) { return new GroupOption(1, value); }
    public static GroupOption createUnknownVariant() { return CONST_UNKNOWNVARIANT; }
    /// <summary>
    /// Shorthand: mkGroup("A") builds GroupRef.create("A") and wraps it. A null name fails the
    /// check in GroupRef.create.
    /// </summary>
    public static GroupOption mkGroup(String groupName) { return createGroup(GroupRef.create(groupName)); }
    public virtual bool isNone() { return variant == 0; }
    public virtual bool isGroup() { return variant == 1; }
    /// <summary>
    /// Checks the variant with ensure before casting the stored object to GroupRef.
    /// </summary>
    public virtual genrap.fileformat.types.erschema.GroupRef asGroup() { schema.runtime.err.SchemaException.ensure(isGroup()); return (genrap.fileformat.types.erschema.GroupRef)value; }
    public virtual bool isUnknownVariant() { return variant == 2; }
    /// <summary>
    /// Dispatch skeleton with one empty branch per variant. Any index that none of the is* tests
    /// accepts throws the Err.errM error.
    /// </summary>
    public virtual void match() {
        if (isNone()) {
            return;
        } else if (isGroup()) {
            return;
        } else if (isUnknownVariant()) {
            return;
        } else {
            throw ocean.common.Err.errM(this);
        }
    }
    /// <summary>
    /// Like match, except that the group branch reads the payload through asGroup and discards it,
    /// marking where the unpacked value is available.
    /// </summary>
    public virtual void matchUnpack() {
        if (isNone()) {
            return;
        } else if (isGroup()) {
            asGroup(); return;
        } else if (isUnknownVariant()) {
            return;
        } else {
            throw ocean.common.Err.errM(this);
        }
    }
    /// <summary>
    /// The group case embeds the payload's own text. For example, a GroupRef named A prints as
    /// group({groupName=A}).
    /// </summary>
    public override String ToString() {
        if (isNone()) {
            return "none";
        } else if (isGroup()) {
            return new java.lang.StringBuffer().append("group(").append((object)asGroup()).append(")").ToString();
        } else if (isUnknownVariant()) {
            return "unknownVariant";
        } else {
            throw schema.runtime.err.SchemaException.err();
        }
    }
    /// <summary>
    /// Checks, in order, identity, then variant, then payload equality. Two distinct group options
    /// whose GroupRefs have equal names are therefore eq.
    /// </summary>
    public virtual bool eq(GroupOption obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        if (variant != obj.variant)
            return false;
        if (value == null) {
            if (obj.value != null)
                return false;
        } else if (obj.value == null || !value.Equals(obj.value))
            return false;
        return true;
    }
    public override bool Equals(Object obj) {
        if (!(obj is GroupOption) || !eq((GroupOption)obj)) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// For none, h = 0*(0-79)+1601 = 1601 and, with no value, is XORed with TYPE_HASH. For group, h
    /// = 1523 XORed with the payload's hash. A result of 0 is replaced by TYPE_HASH, because 0
    /// would otherwise mark the cache as empty and force recomputation on every call.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int h = variant * (variant-79) + 1601;
            if (value != null)
                h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
            else
                h ^= TYPE_HASH;
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }
    /// <summary>
    /// Wraps this value in a VariantTraverser so walkers can read the variant name and, for group,
    /// descend into the GroupRef.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        return new schema.runtime.accessors.traversers.SchemaTraverser(new Traverser(this));
    }
    [ com.ms.vjsharp.cor.InnerAttribute]
    [ com.ms.vjsharp.cor.JavaFlags((int)0x0020)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
    public class Traverser : schema.runtime.accessors.traversers.VariantTraverser {
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [ com.ms.vjsharp.cor.JavaFlags((int)0x8000 | (int)0x0002)]
        private genrap.fileformat.types.erschema.GroupOption target;
        /// <summary>
        /// Only the group variant has a nested value; it returns the GroupRef's own traverser,
        /// while none and unknownVariant give null.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
            if (target.isNone()) {
                return null;
            } else if (target.isGroup()) {
                return target.asGroup().traverser();
            } else if (target.isUnknownVariant()) {
                return null;
            } else {
                throw schema.runtime.err.SchemaException.err();
            }
        }
        /// <summary>
        /// Returns the variant names that Constr accepts: "group" for typedVariantConstr, and
        /// "none" or "unknownVariant" for untypedVariantConstr.
        /// </summary>
        public virtual string getVariantName() {
            if (target.isNone()) {
                return "none";
            } else if (target.isGroup()) {
                return "group";
            } else if (target.isUnknownVariant()) {
                return "unknownVariant";
            } else {
                throw schema.runtime.err.SchemaException.err();
            }
        }
        /*constructor*/public Traverser(GroupOption a) { target = a; if(a == null) com.ms.vjsharp.lang.ObjectImpl.getClass(a); }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0004 | (int)0x0001)]
        public virtual object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
        [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0001)]
        public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
    }
    /// <summary>
    /// One-shot variant builder. chosen is -1 until a variant is picked, and groupConstr is set
    /// only when group is picked.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags((int)0x0020 | (int)0x0008 | (int)0x0001)]
    public class Constr {
        /// <summary>
        /// Nested builder for the group payload, created by typedVariantConstr and consumed by
        /// done.
        /// </summary>
        private genrap.fileformat.types.erschema.GroupRef.Constr groupConstr;
        private int chosen; private genrap.fileformat.types.erschema.GroupOption resultOrNull;
        [ com.ms.vjsharp.cor.JavaFlags((int)0x0002)]
        /*constructor*/public Constr() { groupConstr = null; chosen = -1; resultOrNull = null; }
        /// <summary>
        /// The untyped view shares this builder's fields, so choices made through it are seen by
        /// done and dispose.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
        }
        /// <summary>
        /// Valid only after done; returns the same instance on repeated calls.
        /// </summary>
        public virtual genrap.fileformat.types.erschema.GroupOption dispose()  {
            schema.runtime.err.SchemaException.ensure(resultOrNull != null);
            return resultOrNull;
        }
        [ com.ms.vjsharp.cor.InnerAttribute]
        [ com.ms.vjsharp.cor.JavaFlags((int)0x0020)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
        public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr {
            [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [ com.ms.vjsharp.cor.JavaFlags((int)0x8000 | (int)0x0002)]
            private genrap.fileformat.types.erschema.GroupOption.Constr owner;
            /// <summary>
            /// Only "group" takes a value. It records index 1, creates the nested GroupRef builder
            /// and returns its untyped view, which the caller must fill and finish before calling
            /// this builder's done. It is allowed only while chosen is -1.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(String variantName) {
                schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
                if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "group")) {
                    owner.chosen = 1;
                    owner.groupConstr = GroupRef.constructor();
                    return owner.groupConstr.asUntyped();
                } else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// Accepts only the payload-free names. "group" throws here because that variant must
            /// go through typedVariantConstr.
            /// </summary>
            public virtual void untypedVariantConstr(String variantName) {
                schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
                if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "none")) {
                    owner.chosen = 0;
                } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant")) {
                    owner.chosen = 2;
                } else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// May run once. With no variant chosen, chosen is -1 and the default branch throws.
            /// </summary>
            public virtual void done()  {
                schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
                switch (owner.chosen) {
                    case 0:
                        owner.resultOrNull = GroupOption.createNone();
                        break;
                    case 1:
                        // Disposing the nested builder succeeds only after its own done has run,
                        // so an unfinished group payload fails here.
                        owner.resultOrNull = GroupOption.createGroup(owner.groupConstr.dispose());
                        break;
                    case 2:
                        owner.resultOrNull = GroupOption.createUnknownVariant();
                        break;
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            /*constructor*/public VariantConstrImpl(Constr a) { owner = a; if(a == null) com.ms.vjsharp.lang.ObjectImpl.getClass(a); }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0004 | (int)0x0001)]
            public virtual object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
            [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0001)]
            public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0004 | (int)0x0001)]
        public virtual object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
        [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0001)]
        public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
    }
    [com.ms.vjsharp.cor.JavaFlags((int)0x0010 | (int)0x0008 | (int)0x0001)]
    public static Constr constructor() { return new Constr(); }
    /// <summary>
    /// Shared instance returned by createNone.
    /// </summary>
    private static readonly genrap.fileformat.types.erschema.GroupOption CONST_NONE = new GroupOption(0);
    /// <summary>
    /// Shared instance returned by createUnknownVariant.
    /// </summary>
    private static readonly genrap.fileformat.types.erschema.GroupOption CONST_UNKNOWNVARIANT = new GroupOption(3);

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0004 | (int)0x0001)]
    public virtual object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
}

/**
 * Typ do referencji grupy: "{@link ERSchema Schema}.group :: {@link ERSchema#GroupRef GroupRef}"
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class GroupRef : schema.runtime.datatypes.ImmObject {
    /// <summary>
    /// Schema descriptor built from this class's own Type.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(GroupRef));
    /// <summary>
    /// Group name. The private constructor is reached only through create and setGroupName, and
    /// both check it against null first.
    /// </summary>
    private readonly String groupName;
    /*constructor*/
    private GroupRef(String groupName) {
        this.groupName = groupName;
    }
    public const string TYPE_NAME = "GroupRef";
    private const int TYPE_HASH = 570993076;
    /// <summary>
    /// Factory that rejects a null name through ensure before building the record.
    /// </summary>
    public static GroupRef create(String groupName) {
        schema.runtime.err.SchemaException.ensure(groupName != null);
        return new GroupRef(groupName);
    }
    public virtual String getGroupName() {
        return groupName;
    }
    /// <summary>
    /// Returns a new GroupRef with the given name and leaves this one unchanged; the field is
    /// readonly.
    /// </summary>
    public virtual GroupRef setGroupName(String groupName) {
        schema.runtime.err.SchemaException.ensure(groupName != null);
        return new GroupRef(groupName);
    }
    public override bool Equals(Object obj) {
        if (!(obj is GroupRef) || !eq((GroupRef)obj)) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Checks identity first, then compares by name.
    /// </summary>
    public virtual bool eq(GroupRef obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        return eqGroupName(this, obj);
    }
    /// <summary>
    /// Compares names by content through StringImpl.equals. It also treats two null names as equal,
    /// although create and setGroupName both reject null.
    /// </summary>
    private static bool eqGroupName(GroupRef o1, GroupRef o2) {
        String o1val = o1.getGroupName();
        String o2val = o2.getGroupName();
        if (o1val == null) {
            if (o2val != null)
               return false;
        } else if (o2val == null || !com.ms.vjsharp.lang.StringImpl.equals(o1val, o2val))
            return false;
        return true;
    }
    /// <summary>
    /// Produces text such as {groupName=A}; GroupOption.ToString embeds this text.
    /// </summary>
    public override String ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("groupName=");
        buf.append(getGroupName());
        buf.append("}");
        return buf.ToString();
    }
    /// <summary>
    /// Lazily computed hash; 0 means it has not been computed yet.
    /// </summary>
    private int hash = 0;
    /// <summary>
    /// The hash is TYPE_HASH XOR (the name's string hash + -719453606). A zero result is replaced
    /// by TYPE_HASH so that the cache stays filled.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int h = TYPE_HASH;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(groupName) + -719453606;
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }
    /// <summary>
    /// Wraps this record in a StructTraverser so walkers can read its fields by index.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        return new schema.runtime.accessors.traversers.SchemaTraverser(new Traverser(this));
    }
    [ com.ms.vjsharp.cor.InnerAttribute]
    [ com.ms.vjsharp.cor.JavaFlags((int)0x0020)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class Traverser : schema.runtime.accessors.traversers.StructTraverser {
        [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [ com.ms.vjsharp.cor.JavaFlags((int)0x8000 | (int)0x0002)]
        private genrap.fileformat.types.erschema.GroupRef target;
        /// <summary>
        /// Field 0 is groupName, exposed as a string SimpleVal. Any other index throws, because the
        /// record has exactly one field.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
                case 0:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(target.getGroupName()));
                default:
                    throw schema.runtime.err.SchemaException.err();
            }
        }
        /// <summary>
        /// Always false, because groupName has no default value.
        /// </summary>
        public virtual bool isDefault(int fieldIndex) {
            return false;
        }
        /*constructor*/public Traverser(GroupRef a) { target = a; if(a == null) com.ms.vjsharp.lang.ObjectImpl.getClass(a); }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0004 | (int)0x0001)]
        public virtual object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
        [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0001)]
        public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
    }
    /// <summary>
    /// Field-by-field builder. Fields are started in order through nextFieldConstr, and the value
    /// of each field is collected when the next field starts or when done runs.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags((int)0x0020 | (int)0x0008 | (int)0x0001)]
    public class Constr {
        /// <summary>
        /// Number of fields started so far; field next-1 is the one still being filled.
        /// </summary>
        private int next;
        private bool isDone;
        /// <summary>
        /// Builder for the field in progress; it is cleared once its string has been copied into
        /// groupNameVal.
        /// </summary>
        private schema.runtime.accessors.constructors.SimpleConstr groupNameConstrOrNull;
        private String groupNameVal;
        [ com.ms.vjsharp.cor.JavaFlags((int)0x0002)]
        /*constructor*/public Constr() {
            next = 0;
            isDone = false;
            groupNameConstrOrNull = null;
        }
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
        }
        /// <summary>
        /// Valid only after done. It builds a new GroupRef on each call, and GroupRef.create
        /// rejects a null groupNameVal.
        /// </summary>
        public virtual genrap.fileformat.types.erschema.GroupRef dispose()  {
            schema.runtime.err.SchemaException.ensure(isDone);
            return GroupRef.create(groupNameVal);
        }
        [ com.ms.vjsharp.cor.InnerAttribute]
        [ com.ms.vjsharp.cor.JavaFlags((int)0x0020)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr {
            [ System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [ com.ms.vjsharp.cor.JavaFlags((int)0x8000 | (int)0x0002)]
            private genrap.fileformat.types.erschema.GroupRef.Constr owner;
            /// <summary>
            /// Finalises field next-1. When next is 0, the index is -1 and there is nothing to
            /// finalise. For field 0, it copies the SimpleConstr's string into groupNameVal.
            /// </summary>
            private void disposePrevious() {
                switch (owner.next-1) {
                    case 0:
                        schema.runtime.err.SchemaException.ensure(owner.groupNameConstrOrNull != null);
                        owner.groupNameVal = owner.groupNameConstrOrNull.dispose().asString();
                        owner.groupNameConstrOrNull = null;
                        break;
                    case -1: break;
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// Trace: on the first call next is 0, so nothing is finalised, a SimpleConstr is
            /// returned and next becomes 1. A second call finalises groupName, then finds index 1
            /// and throws, leaving next at 2.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                disposePrevious();
                switch (owner.next++) {
                    case 0:
                        owner.groupNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new schema.runtime.accessors.constructors.UntypedConstr(owner.groupNameConstrOrNull);
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// The record has no optional fields, so this always throws. It still finalises the
            /// previous field and increments next first.
            /// </summary>
            public virtual void skipNextOptField() {
                disposePrevious();
                switch (owner.next++) {
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// The record has no defaulted fields, so skipping one always throws.
            /// </summary>
            public virtual void skipNextDefField() {
                throw schema.runtime.err.SchemaException.err();
            }
            /// <summary>
            /// Requires exactly one started field, so next must be 1. It then copies groupName's
            /// value before marking the builder as done, which is what allows dispose to succeed.
            /// </summary>
            public virtual void done()  {
                schema.runtime.err.SchemaException.ensure(!owner.isDone);
                schema.runtime.err.SchemaException.ensure(owner.next == 1);
                disposePrevious();
                owner.isDone = true;
            }
            /*constructor*/public StructConstrImpl(Constr a) { owner = a; if(a == null) com.ms.vjsharp.lang.ObjectImpl.getClass(a); }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0004 | (int)0x0001)]
            public virtual object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
            [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0001)]
            public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0004 | (int)0x0001)]
        public virtual object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
        [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0001)]
        public override String ToString() { return com.ms.vjsharp.lang.ObjectImpl.jloToString(this); }
    }
    [com.ms.vjsharp.cor.JavaFlags((int)0x0010 | (int)0x0008 | (int)0x0001)]
    public static Constr constructor() { return new Constr(); }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags((int)0x400000 | (int)0x8000 | (int)0x0004 | (int)0x0001)]
    public virtual object MemberwiseClone() { com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone(); }
}
}
