/*
 * Immutable pair of a DomainExpr and a ValueExprWithText filter, both required: create rejects
 * nulls, and each setter returns a new ForEntity with one field replaced. Equality compares the
 * two fields through their own eq methods, and the hash code is computed once from both and
 * cached. Constr assembles an instance field by field: its FieldConstr hands out a domain
 * constructor, then a filter constructor, finishing each before the next starts, and dispose
 * builds the result only after done confirms both were supplied. FieldTraverser exposes the same
 * two fields by index 0 and 1.
 */
using System;
using System.ComponentModel;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.fileformat.types.expr {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ForEntity: ImmObject {
    public static readonly Schema SCHEMA = new Schema(typeof(ForEntity));
    public const String TYPE_NAME = "ForEntity";
    private const int TYPE_HASH = -1612578324;
    /// <summary>
    /// Cached hash code; 0 means it has not been computed yet.
    /// </summary>
    private int hash;
    private readonly DomainExpr domain;
    private readonly ValueExprWithText filter;
    /// <summary>
    /// Performs no null checks; create and the setters do them before calling it.
    /// </summary>
    private ForEntity(DomainExpr domain, ValueExprWithText filter) {
        hash = 0;
        this.domain = domain;
        this.filter = filter;
    }
    public static ForEntity create(DomainExpr domain, ValueExprWithText filter) {
        SchemaException.ensure(domain != null);
        SchemaException.ensure(filter != null);
        return new ForEntity(domain, filter);
    }
    public virtual DomainExpr getDomain() {
        return domain;
    }
    public virtual ValueExprWithText getFilter() {
        return filter;
    }
    /// <summary>
    /// Only the new domain is checked; the filter is carried over from this instance, which already
    /// passed its checks.
    /// </summary>
    public virtual ForEntity setDomain(DomainExpr domain) {
        SchemaException.ensure(domain != null);
        return new ForEntity(domain, filter);
    }
    public virtual ForEntity setFilter(ValueExprWithText filter) {
        SchemaException.ensure(filter != null);
        return new ForEntity(domain, filter);
    }
    public override bool Equals(Object obj) {
        return
            (obj is ForEntity && eq((ForEntity)(obj)))
            ;
    }
    /// <summary>
    /// Null is never equal and the same instance is equal without looking at fields; otherwise both
    /// fields must match.
    /// </summary>
    public virtual bool eq(ForEntity obj) {
        if ((obj == null)) {
            return false;
        }
		
        if ((this == obj)) {
            return true;
        }
		
        return
            (eqDomain(this, obj) && eqFilter(this, obj))
            ;
    }
    /// <summary>
    /// Handles nulls on either side, treating two nulls as equal, although create lets no null
    /// field in.
    /// </summary>
    private static bool eqDomain(ForEntity o1, ForEntity o2) {
        DomainExpr v1 = o1.getDomain();
        DomainExpr v2 = o2.getDomain();
        return
            v1 == null ? v2 == null : (v2 != null && v1.eq(v2))
            ;
    }
    private static bool eqFilter(ForEntity o1, ForEntity o2) {
        ValueExprWithText v1 = o1.getFilter();
        ValueExprWithText v2 = o2.getFilter();
        return
            v1 == null ? v2 == null : (v2 != null && v1.eq(v2))
            ;
    }
    public override System.String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("domain=");
        buf.append(getDomain());
        buf.append(", ");
        buf.append("filter=");
        buf.append(getFilter());
        buf.append("}");
        return buf.ToString();
    }
    /// <summary>
    /// The first call XORs the seed with each field's hash plus a fixed offset and stores the
    /// result; if that comes out 0, the seed -1612578324 is stored instead, so the cache never
    /// holds the 0 that means not computed and later calls return it directly.
    /// </summary>
    public override int GetHashCode() {
        if ((hash == 0)) {
            int _hash = -1612578324;
            _hash ^= domain.GetHashCode() + 1644305940;
            _hash ^= filter.GetHashCode() + 1696011464;
            hash =
                _hash != 0 ? _hash : -1612578324
                ;
        }
		
        return hash;
    }
    public virtual SchemaTraverser traverser() {
        return
            new SchemaTraverser(new FieldTraverser(this))
            ;
    }

    [JavaFlags(25)]
    public static Constr constructor() {
        return new Constr();
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public new virtual System.Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [JavaFlags(41)]
    public class Constr {
        /// <summary>
        /// Count of fields started so far: 0 before any, 1 while the domain is open, 2 once the
        /// filter has been started.
        /// </summary>
        private int next;
        private bool isDone;
        /// <summary>
        /// Each ...ConstrOrNull is set only while its field is being built; disposePrevious moves
        /// the result into the matching ...Val field and clears it.
        /// </summary>
        private DomainExpr.Constr domainConstrOrNull;
        private ValueExprWithText.Constr filterConstrOrNull;
        private DomainExpr domainVal;
        private ValueExprWithText filterVal;

        [JavaFlags(2)]
        public Constr() {
            next = 0;
            isDone = false;
            domainConstrOrNull = null;
            filterConstrOrNull = null;
        }

        public virtual UntypedConstr asUntyped() {
            return
                new UntypedConstr(new FieldConstr(this))
                ;
        }
        /// <summary>
        /// Requires done; the result still goes through create, so a field that was never filled
        /// fails its non-null check there.
        /// </summary>
        public virtual ForEntity dispose() {
            SchemaException.ensure(isDone);
            return ForEntity.create(domainVal, filterVal);
        }

        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        public class FieldConstr: StructConstr {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ForEntity.Constr owner;

            private void disposePrevious() {
                // Looks at the field started last, next minus 1: -1 means nothing is open, 0
                // finishes the domain, 1 finishes the filter.
                switch ((owner.next - 1)) {
                    case -1:
                        break;

                    case 0:
                        SchemaException.ensure(owner.domainConstrOrNull != null);
                        owner.domainVal = owner.domainConstrOrNull.dispose();
                        owner.domainConstrOrNull = null;
                        break;

                    case 1:
                        SchemaException.ensure(owner.filterConstrOrNull != null);
                        owner.filterVal = owner.filterConstrOrNull.dispose();
                        owner.filterConstrOrNull = null;
                        break;

                    default:
                        throw SchemaException.err();

                }
            }
            /// <summary>
            /// The post-increment picks the field to open: the first call sees next 0, opens the
            /// domain and leaves 1; the second closes the domain, opens the filter and leaves 2; a
            /// third closes the filter and then throws, since there is no field 2.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr() {
                disposePrevious();
                switch (owner.next++) {
                    case 0:
                        owner.domainConstrOrNull = DomainExpr.constructor();
                        return
                            owner.domainConstrOrNull.asUntyped()
                            ;

                    case 1:
                        owner.filterConstrOrNull = ValueExprWithText.constructor();
                        return
                            owner.filterConstrOrNull.asUntyped()
                            ;

                    default:
                        throw SchemaException.err();

                }
            }
            /// <summary>
            /// No field here is optional, so after closing the previous field and incrementing
            /// next, every call throws.
            /// </summary>
            public virtual void skipNextOptField() {
                disposePrevious();
                switch (owner.next++) {
                    default:
                        throw SchemaException.err();

                }
            }
            /// <summary>
            /// No field has a default value, so skipping one is always an error.
            /// </summary>
            public virtual void skipNextDefField() {
                throw SchemaException.err();
            }
            public virtual void done() {
                const bool YES = true;
                const bool NO = false;
                ForEntity.Constr.FieldConstr self = this;
				
                SchemaException.ensure((owner.isDone == NO));
                // Both fields must have been started, so an instance can't be completed with only
                // a domain.
                SchemaException.ensure(((owner.next == 2) == YES));
                self.disposePrevious();
                owner.isDone = YES;
            }
            public FieldConstr(ForEntity.Constr owner) {
                this.owner = owner;
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public new virtual System.Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override System.String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public new virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override System.String ToString() {
            return ObjectImpl.jloToString(this);
        }
    }

    [InnerAttribute]
    [JavaFlags(32)]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class FieldTraverser: StructTraverser {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private ForEntity owner;

        /// <summary>
        /// Indexes follow the order nextFieldConstr builds fields in: 0 is the domain, 1 the
        /// filter; any other index raises a SchemaException.
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
                case 0:
                    return
                        owner.getDomain().traverser()
                        ;

                case 1:
                    return
                        owner.getFilter().traverser()
                        ;

                default:
                    throw SchemaException.err();

            }
        }
        /// <summary>
        /// No field carries a default, so none is ever reported as one.
        /// </summary>
        public virtual bool isDefault(int fieldIndex) {
            return false;
        }
        public FieldTraverser(ForEntity owner) {
            this.owner = owner;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override System.String ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}
}
