/*
 * Defines two immutable schema records: a reference holding one function-name string, and a
 * group-by expression with five fields. Both share the same machinery: a validating factory,
 * copy-on-write setters, structural equality, a lazily cached hash, a read-only traverser and a
 * staged builder. A builder is driven field by field through a StructConstr wrapper. Each
 * nextFieldConstr or skip call first finishes the sub-builder handed out for the previous index,
 * then opens or fills the next one. done checks that every index was visited and finishes the last
 * field, after which dispose assembles the value through the validating factory. Traversers expose
 * fields by the same indexes the builder fills, and report which fields currently equal their
 * default values.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

using schema.runtime.err;
using genrap.fileformat.types.expr;

namespace genrap.fileformat.types.expr {
    /// <summary>
    /// Immutable record with a single required string field, index 0 in both traversal and
    /// construction order. Instances exist only through create and setFn, both of which reject a
    /// null string, so fn is never null after construction.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FunctionRef:ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(FunctionRef));
        public const String TYPE_NAME = "FunctionRef";
        /// <summary>
        /// Seed for GetHashCode. It is also stored as the hash whenever the computed value is zero,
        /// so that zero can keep meaning "not yet computed".
        /// </summary>
        private const int TYPE_HASH = -278608517;
        /// <summary>
        /// Lazily filled hash cache, where 0 means unset. It is not readonly because GetHashCode
        /// writes it on the first call.
        /// </summary>
        private int hash;
        private readonly String fn;
        private FunctionRef(String fn)
            : base() {
            this.hash = 0;
            this.fn = fn;
        }
        /// <summary>
        /// Validating factory: a null name fails SchemaException.ensure before any instance is
        /// built.
        /// </summary>
        public static FunctionRef create(String fn) {
            SchemaException.ensure(fn != null);
            return new FunctionRef(fn);
        }
        public virtual String getFn() {
            return this.fn;
        }
        /// <summary>
        /// Copy-on-write: returns a new instance and leaves this one untouched. The receiver's
        /// value plays no part in the result, so x.setFn("a") equals FunctionRef.create("a") for
        /// any x, and the new instance starts with an empty hash cache.
        /// </summary>
        public virtual FunctionRef setFn(String fn) {
            SchemaException.ensure(fn != null);
            return new FunctionRef(fn);
        }
        /// <summary>
        /// Accepts any object. A null or non-FunctionRef argument fails the type test and yields
        /// false before eq is called.
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is FunctionRef) && eq((FunctionRef)obj);
        }
        /// <summary>
        /// Identity short-circuits, otherwise the single field is compared. eq(null) is false, so
        /// Equals and eq agree on every input.
        /// </summary>
        public virtual bool eq(FunctionRef obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqFn(this, obj);
        }
        /// <summary>
        /// The null branches cover the general case, though fn is never null for instances built by
        /// create or setFn. The strings are compared by content, not by reference.
        /// </summary>
        private static bool eqFn(FunctionRef o1, FunctionRef o2) {
            String v1 = o1.getFn();
            String v2 = o2.getFn();
            return v1 == null
                ? v2 == null
                : v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2);
        }
        /// <summary>
        /// Renders as brace-wrapped name=value; for example, fn "sum" gives "{fn=sum}". No quoting
        /// or escaping is applied, so a name containing braces or commas is printed as is.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("fn=");
            buf.append(this.getFn());
            buf.append("}");
            return buf.ToString();
        }
        /// <summary>
        /// Caches the result in hash on first use, and immutability keeps the cached value valid.
        /// Only the content hash of fn enters, so equal instances get equal hashes. If the XOR
        /// result happened to be 0, TYPE_HASH is stored instead, so later calls take the cached
        /// path rather than recomputing.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.fn) + -1345880552;
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        /// <summary>
        /// Each call builds a fresh traverser that reads from this instance and holds no state
        /// beyond that target.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new FunctionRefTraverser(this));
        }
        [com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), com.ms.vjsharp.cor.JavaFlags(32)]
        public class FunctionRefTraverser:StructTraverser {
            [com.ms.vjsharp.cor.JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private FunctionRef target;
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return new SchemaTraverser(SimpleVal.createString(this.target.getFn()));
                    default:
                        throw SchemaException.err();
                }
            }
            /// <summary>
            /// The single field has no declared default, so no index ever reports default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            public FunctionRefTraverser(FunctionRef target_arg) {
                this.target = target_arg;
                if (target_arg == null) com.ms.vjsharp.lang.ObjectImpl.getClass(target_arg);
            }
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static FunctionRef.Constr constructor() {
            return new FunctionRef.Constr();
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            private int next;
            private bool isDone;
            private SimpleConstr fnConstrOrNull;
            private String fnVal;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
                : base() {
                this.next = 0;
                this.isDone = false;
                this.fnConstrOrNull = null;
            }
            /// <summary>
            /// Wraps this builder's state in a new StructConstr on each call. Every wrapper shares
            /// the same next and isDone, so two wrappers over one builder advance a single counter.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new FunctionRefStructConstr(this));
            }
            /// <summary>
            /// Allowed only after done. It builds through create, so a null fnVal would also be
            /// rejected there. It does not reset state, so calling it again yields another equal
            /// instance.
            /// </summary>
            public virtual FunctionRef dispose() {
                SchemaException.ensure(this.isDone);
                return FunctionRef.create(this.fnVal);
            }
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), com.ms.vjsharp.cor.JavaFlags(32)]
            public class FunctionRefStructConstr:StructConstr {
                [com.ms.vjsharp.cor.JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private FunctionRef.Constr owner;
                /// <summary>
                /// Finishes the sub-builder handed out by the previous nextFieldConstr call,
                /// identified as next - 1. With next 0 nothing has been handed out (case -1). With
                /// next 1 the open string builder is disposed into fnVal and cleared. Any larger
                /// index lies outside the one-field layout and throws.
                /// </summary>
                private void disposePrevious() {
                    switch (this.owner.next - 1) {
                        case 0:
                            {
                                SchemaException.ensure(this.owner.fnConstrOrNull != null);
                                this.owner.fnVal = this.owner.fnConstrOrNull.dispose().asString();
                                this.owner.fnConstrOrNull = null;
                                break;
                            }
                        case -1:
                            {
                                break;
                            }
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// The previous field is finished before the counter moves. First call:
                /// disposePrevious sees -1 and does nothing, the switch reads 0, next becomes 1,
                /// and a new simple builder is returned for fn. A second call would dispose fn and
                /// then throw on index 1.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0:
                            {
                                this.owner.fnConstrOrNull = SimpleConstr.create();
                                return new UntypedConstr(this.owner.fnConstrOrNull);
                            }
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// No field is optional, so every call throws. disposePrevious has already run, and
                /// the switch expression has incremented next, before the throw.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// No field has a default, so skipping is always an error, and state is left
                /// unchanged.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Requires that done was not already called and that exactly one field was visited
                /// (next == 1). It then finishes the open fn builder and marks the owner complete
                /// so dispose may run.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(this.owner.isDone ^ true);
                    SchemaException.ensure((this.owner.next == 1 ? 1 : 0) != 0);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public FunctionRefStructConstr(FunctionRef.Constr owner_arg) {
                    this.owner = owner_arg;
                    if (owner_arg == null) com.ms.vjsharp.lang.ObjectImpl.getClass(owner_arg);
                }
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
    }
    /// <summary>
    /// Immutable record of five fields in fixed index order: iter (0, required), iterExt (1,
    /// optional, may be null), group (2, required), groupItems (3, defaulted) and filter (4,
    /// defaulted). Defaulted fields are never null in an instance; the builder substitutes the
    /// default only when they are skipped.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GroupByExpr:ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(GroupByExpr));
        public const String TYPE_NAME = "GroupByExpr";
        private const int TYPE_HASH = 1943774763;
        private int hash;
        private readonly ForEntity iter;
        private readonly GroupByForExpr iterExt;
        private readonly GroupItem group;
        private readonly GroupItems groupItems;
        private readonly ValueExpr filter;
        /// <summary>
        /// Assigned when field 3 is skipped in the builder, and compared against by the traverser's
        /// isDefault.
        /// </summary>
        private static readonly GroupItems DEFAULT_GROUPITEMS_VALUE = GroupItems.EMPTY;
        /// <summary>
        /// Assigned when field 4 is skipped: a constant expression of the string "true" typed as
        /// Boolean. It is built once and shared by every instance that takes the default.
        /// </summary>
        private static readonly ValueExpr DEFAULT_FILTER_VALUE = ValueExpr.createConstVal(genrap.fileformat.types.datatypes.TypedValue.create("true", genrap.fileformat.types.datatypes.DataType.createBoolean()));
        private GroupByExpr(ForEntity iter, GroupByForExpr iterExt, GroupItem group, GroupItems groupItems, ValueExpr filter)
            : base() {
            this.hash = 0;
            this.iter = iter;
            this.iterExt = iterExt;
            this.group = group;
            this.groupItems = groupItems;
            this.filter = filter;
        }
        /// <summary>
        /// Rejects null for every field except iterExtOrNull. Unlike the builder, this factory
        /// applies no defaults, so callers must pass groupItems and filter explicitly.
        /// </summary>
        public static GroupByExpr create(ForEntity iter, GroupByForExpr iterExtOrNull, GroupItem group, GroupItems groupItems, ValueExpr filter) {
            SchemaException.ensure(iter != null);
            SchemaException.ensure(group != null);
            SchemaException.ensure(groupItems != null);
            SchemaException.ensure(filter != null);
            return new GroupByExpr(iter, iterExtOrNull, group, groupItems, filter);
        }
        public virtual ForEntity getIter() {
            return this.iter;
        }
        /// <summary>
        /// Returns null when the optional field is absent.
        /// </summary>
        public virtual GroupByForExpr tryGetIterExt() {
            return this.iterExt;
        }
        public virtual GroupItem getGroup() {
            return this.group;
        }
        public virtual GroupItems getGroupItems() {
            return this.groupItems;
        }
        public virtual ValueExpr getFilter() {
            return this.filter;
        }
        /// <summary>
        /// Each setter returns a new instance that copies the other four fields by reference. The
        /// new instance starts with hash 0 and computes its own hash.
        /// </summary>
        public virtual GroupByExpr setIter(ForEntity iter) {
            SchemaException.ensure(iter != null);
            return new GroupByExpr(iter, iterExt, group, groupItems, filter);
        }
        /// <summary>
        /// The only setter with no null check, since iterExt is optional; passing null clears it.
        /// </summary>
        public virtual GroupByExpr setIterExt(GroupByForExpr iterExtOrNull) {
            return new GroupByExpr(iter, iterExtOrNull, group, groupItems, filter);
        }
        public virtual GroupByExpr setGroup(GroupItem group) {
            SchemaException.ensure(group != null);
            return new GroupByExpr(iter, iterExt, group, groupItems, filter);
        }
        public virtual GroupByExpr setGroupItems(GroupItems groupItems) {
            SchemaException.ensure(groupItems != null);
            return new GroupByExpr(iter, iterExt, group, groupItems, filter);
        }
        public virtual GroupByExpr setFilter(ValueExpr filter) {
            SchemaException.ensure(filter != null);
            return new GroupByExpr(iter, iterExt, group, groupItems, filter);
        }
        public override bool Equals(object obj) {
            return (obj is GroupByExpr) && eq((GroupByExpr)obj);
        }
        /// <summary>
        /// Compares fields in declaration order and stops at the first mismatch. Each field
        /// delegates to its own type's eq, so equality is structural all the way down.
        /// </summary>
        public virtual bool eq(GroupByExpr obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqIter(this, obj) && eqIterExt(this, obj) && eqGroup(this, obj) && eqGroupItems(this, obj)
                   && eqFilter(this, obj);
        }
        private static bool eqIter(GroupByExpr o1, GroupByExpr o2) {
            ForEntity v1 = o1.getIter();
            ForEntity v2 = o2.getIter();
            return v1 == null
                ? v2 == null
                : v2 != null && v1.eq(v2);
        }
        /// <summary>
        /// Two absent extensions compare equal; an absent one against a present one compares
        /// unequal.
        /// </summary>
        private static bool eqIterExt(GroupByExpr o1, GroupByExpr o2) {
            GroupByForExpr v1 = o1.tryGetIterExt();
            GroupByForExpr v2 = o2.tryGetIterExt();
            return v1 == null
                ? v2 == null
                : v2 != null && v1.eq(v2);
        }
        private static bool eqGroup(GroupByExpr o1, GroupByExpr o2) {
            GroupItem v1 = o1.getGroup();
            GroupItem v2 = o2.getGroup();
            return v1 == null
                ? v2 == null
                : v2 != null && v1.eq(v2);
        }
        private static bool eqGroupItems(GroupByExpr o1, GroupByExpr o2) {
            GroupItems v1 = o1.getGroupItems();
            GroupItems v2 = o2.getGroupItems();
            return v1 == null
                ? v2 == null
                : v2 != null && v1.eq(v2);
        }
        private static bool eqFilter(GroupByExpr o1, GroupByExpr o2) {
            ValueExpr v1 = o1.getFilter();
            ValueExpr v2 = o2.getFilter();
            return v1 == null
                ? v2 == null
                : v2 != null && v1.eq(v2);
        }
        /// <summary>
        /// Uses the same brace format as FunctionRef and nests each field's own ToString, as in
        /// "{iter=..., iterExt=..., group=..., groupItems=..., filter=...}". An absent iterExt is
        /// passed to append as a null object.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("iter=");
            buf.append((object)this.getIter());
            buf.append(", ");
            buf.append("iterExt=");
            buf.append((object)this.tryGetIterExt());
            buf.append(", ");
            buf.append("group=");
            buf.append((object)this.getGroup());
            buf.append(", ");
            buf.append("groupItems=");
            buf.append((object)this.getGroupItems());
            buf.append(", ");
            buf.append("filter=");
            buf.append((object)this.getFilter());
            buf.append("}");
            return buf.ToString();
        }
        /// <summary>
        /// Each field's hash plus a per-field constant is XORed into the seed. An absent iterExt
        /// contributes only its constant. Required and defaulted fields are dereferenced directly,
        /// relying on create's non-null checks. The same zero-to-TYPE_HASH rule as in FunctionRef
        /// keeps the cache meaningful.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= this.iter.GetHashCode() + -605955992;
                h ^= this.iterExt != null ? this.iterExt.GetHashCode() + -287342439 : -287342439;
                h ^= this.group.GetHashCode() + -1606663377;
                h ^= this.groupItems.GetHashCode() + -832284207;
                h ^= this.filter.GetHashCode() + 1696011464;
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new GroupByExprTraverser(this));
        }
        [com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), com.ms.vjsharp.cor.JavaFlags(32)]
        public class GroupByExprTraverser:StructTraverser {
            [com.ms.vjsharp.cor.JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private GroupByExpr target;
            /// <summary>
            /// Field indexes match the builder order. Index 1 returns null, not a traverser, when
            /// iterExt is absent, so callers must test for null before descending. Indexes beyond 4
            /// throw.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return this.target.getIter().traverser();
                    case 1:
                        return this.target.tryGetIterExt() == null ? null : this.target.tryGetIterExt().traverser();
                    case 2:
                        return this.target.getGroup().traverser();
                    case 3:
                        return this.target.getGroupItems().traverser();
                    case 4:
                        return this.target.getFilter().traverser();
                    default:
                        throw SchemaException.err();
                }
            }
            /// <summary>
            /// Only fields 3 and 4 have defaults. Each reports true when its current value is equal
            /// by eq to the shared default, even if that value was set explicitly rather than
            /// skipped. Fields 0 to 2, and any other index, report false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                switch (fieldIndex) {
                    case 3:
                        return GroupByExpr.DEFAULT_GROUPITEMS_VALUE == null
                            ? target.getGroupItems() == null
                            : target.getGroupItems() != null &&
                              GroupByExpr.DEFAULT_GROUPITEMS_VALUE.eq(target.getGroupItems());
                    case 4:
                        return GroupByExpr.DEFAULT_FILTER_VALUE == null
                            ? target.getFilter() == null
                            : target.getFilter() != null && GroupByExpr.DEFAULT_FILTER_VALUE.eq(target.getFilter());
                    default:
                        return false;
                }
            }
            public GroupByExprTraverser(GroupByExpr target_arg) {
                this.target = target_arg;
                if (target_arg == null) com.ms.vjsharp.lang.ObjectImpl.getClass(target_arg);
            }
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static GroupByExpr.Constr constructor() {
            return new GroupByExpr.Constr();
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            private int next;
            private bool isDone;
            private ForEntity.Constr iterConstrOrNull;
            private GroupByForExpr.Constr iterExtConstrOrNull;
            private GroupItem.Constr groupConstrOrNull;
            private GroupItems.Constr groupItemsConstrOrNull;
            private ValueExpr.Constr filterConstrOrNull;
            private ForEntity iterVal;
            private GroupByForExpr iterExtVal;
            private GroupItem groupVal;
            private GroupItems groupItemsVal;
            private ValueExpr filterVal;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
                : base() {
                this.next = 0;
                this.isDone = false;
                this.iterConstrOrNull = null;
                this.iterExtConstrOrNull = null;
                this.groupConstrOrNull = null;
                this.groupItemsConstrOrNull = null;
                this.filterConstrOrNull = null;
            }
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new GroupByExprStructConstr(this));
            }
            /// <summary>
            /// Valid only after done. It passes the collected values to create, which reapplies its
            /// non-null checks to every field but iterExt.
            /// </summary>
            public virtual GroupByExpr dispose() {
                SchemaException.ensure(this.isDone);
                return GroupByExpr.create(this.iterVal, this.iterExtVal, this.groupVal, this.groupItemsVal, this.filterVal);
            }
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            [com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), com.ms.vjsharp.cor.JavaFlags(32)]
            public class GroupByExprStructConstr:StructConstr {
                [com.ms.vjsharp.cor.JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private GroupByExpr.Constr owner;
                /// <summary>
                /// Finishes the field handed out last, at index next - 1. Required fields 0 and 2
                /// have skip paths that throw, so an open sub-builder is expected and checked.
                /// Fields 1, 3 and 4 may have been skipped, in which case the slot is null and the
                /// value set by the skip is kept. Example: after skipNextDefField at index 3, next
                /// is 4 and groupItemsConstrOrNull is null, so case 3 leaves groupItemsVal at the
                /// default.
                /// </summary>
                private void disposePrevious() {
                    switch (this.owner.next - 1) {
                        case 0:
                            {
                                SchemaException.ensure(this.owner.iterConstrOrNull != null);
                                this.owner.iterVal = this.owner.iterConstrOrNull.dispose();
                                this.owner.iterConstrOrNull = null;
                                break;
                            }
                        case 1:
                            {
                                if (this.owner.iterExtConstrOrNull != null) {
                                    this.owner.iterExtVal = this.owner.iterExtConstrOrNull.dispose();
                                    this.owner.iterExtConstrOrNull = null;
                                }
                                break;
                            }
                        case 2:
                            {
                                SchemaException.ensure(this.owner.groupConstrOrNull != null);
                                this.owner.groupVal = this.owner.groupConstrOrNull.dispose();
                                this.owner.groupConstrOrNull = null;
                                break;
                            }
                        case 3:
                            {
                                if (this.owner.groupItemsConstrOrNull != null) {
                                    this.owner.groupItemsVal = this.owner.groupItemsConstrOrNull.dispose();
                                    this.owner.groupItemsConstrOrNull = null;
                                }
                                break;
                            }
                        case 4:
                            {
                                if (this.owner.filterConstrOrNull != null) {
                                    this.owner.filterVal = this.owner.filterConstrOrNull.dispose();
                                    this.owner.filterConstrOrNull = null;
                                }
                                break;
                            }
                        case -1:
                            {
                                break;
                            }
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Finishes the previous field, then hands out a fresh builder for the field at
                /// next and advances next. For a full value, calls at next 0 to 4 return builders
                /// for iter, iterExt, group, groupItems and filter. A sixth call would dispose
                /// filter and then throw on index 5.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0:
                            {
                                this.owner.iterConstrOrNull = ForEntity.constructor();
                                return this.owner.iterConstrOrNull.asUntyped();
                            }
                        case 1:
                            {
                                this.owner.iterExtConstrOrNull = GroupByForExpr.constructor();
                                return this.owner.iterExtConstrOrNull.asUntyped();
                            }
                        case 2:
                            {
                                this.owner.groupConstrOrNull = GroupItem.constructor();
                                return this.owner.groupConstrOrNull.asUntyped();
                            }
                        case 3:
                            {
                                this.owner.groupItemsConstrOrNull = GroupItems.constructor();
                                return this.owner.groupItemsConstrOrNull.asUntyped();
                            }
                        case 4:
                            {
                                this.owner.filterConstrOrNull = ValueExpr.constructor();
                                return this.owner.filterConstrOrNull.asUntyped();
                            }
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Only index 1 (iterExt) is optional; skipping it sets the value to null and
                /// leaves no open sub-builder. At any other index it throws, after next has already
                /// advanced and the previous field has been finished.
                /// </summary>
                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 1:
                            {
                                this.owner.iterExtVal = null;
                                break;
                            }
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Only indexes 3 and 4 may be skipped here. They receive the shared default
                /// instances, so every instance built with a skipped field refers to the same
                /// default object.
                /// </summary>
                public virtual void skipNextDefField() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 3:
                            {
                                this.owner.groupItemsVal = GroupByExpr.DEFAULT_GROUPITEMS_VALUE;
                                break;
                            }
                        case 4:
                            {
                                this.owner.filterVal = GroupByExpr.DEFAULT_FILTER_VALUE;
                                break;
                            }
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Requires that done was not already called and that all five indexes were visited
                /// by nextFieldConstr or a skip. It then finishes field 4, which no later call
                /// would dispose, and marks the builder complete. Example: building with filter
                /// skipped leaves next at 5 and filterConstrOrNull null, so the final
                /// disposePrevious keeps the default.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(this.owner.isDone ^ true);
                    SchemaException.ensure((this.owner.next == 5 ? 1 : 0) != 0);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public GroupByExprStructConstr(GroupByExpr.Constr owner_arg) {
                    this.owner = owner_arg;
                    if (owner_arg == null) com.ms.vjsharp.lang.ObjectImpl.getClass(owner_arg);
                }
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override String ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
    }
}
