/*
 * Holds an immutable record of an entity name, a distinct flag and a UnionRelatedEnts value,
 * checking for null on creation and using copy-on-write setters. Equality and hashing cover all
 * three fields, and the hash is computed once and cached. FieldTraverser exposes the fields by
 * index 0 to 2 for generic reading. The nested Constr builds an instance field by field: each
 * nextFieldConstr call finalizes the previous field's sub-constructor before opening the next,
 * done finalizes the last one, and dispose then calls create.
 */
using System;
using java.lang;

namespace genrap.fileformat.types.erschema {

public class UnionEnt : schema.runtime.datatypes.ImmObject
{
    //#sec ~Schema

    public static readonly schema.runtime.types.Schema SCHEMA = XSchemaImpl._SCHEMA(typeof(UnionEnt));


    //#sec ~SetFields

    public const String TYPE_NAME = "UnionEnt";
    /// <summary>
    /// Seed for GetHashCode; each field's contribution is XORed into it.
    /// </summary>
    private const int TYPE_HASH = -231901252;

    /// <summary>
    /// Cached hash, where 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;
    private readonly String _entName;
    private readonly bool _distinct;
    private readonly UnionRelatedEnts _unionEnts;

    /// <summary>
    /// Private so instances come only from create and the setters, which run the null checks first;
    /// the hash cache starts empty.
    /// </summary>
    private UnionEnt(String entName, bool distinct, UnionRelatedEnts unionEnts) {
        hash = 0;
        _entName = entName;
        _distinct = distinct;
        _unionEnts = unionEnts;
    }

    /// <summary>
    /// Rejects a null entName or unionEnts with a SchemaException, while distinct needs no check.
    /// Constr.dispose also ends here, so built instances get the same checks.
    /// </summary>
    public static UnionEnt create(String entName, bool distinct, UnionRelatedEnts unionEnts) {
        schema.runtime.err.SchemaException.ensure(entName != null);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(unionEnts != null);
        return new UnionEnt(entName, distinct, unionEnts);
    }

    public virtual String getEntName()                  { return _entName; }
    public virtual bool getDistinct()                   { return _distinct; }
    public virtual UnionRelatedEnts getUnionEnts()      { return _unionEnts; }

    /// <summary>
    /// Setters never modify this instance; each returns a new object with one field replaced, and
    /// the new object computes its own hash on demand.
    /// </summary>
    public virtual UnionEnt setEntName(String entName) {
        schema.runtime.err.SchemaException.ensure(entName != null);
        return new UnionEnt(entName, _distinct, _unionEnts);
    }

    public virtual UnionEnt setDistinct(bool distinct) {
        schema.runtime.err.SchemaException.ensure(true);
        return new UnionEnt(_entName, distinct, _unionEnts);
    }

    public virtual UnionEnt setUnionEnts(UnionRelatedEnts unionEnts) {
        schema.runtime.err.SchemaException.ensure(unionEnts != null);
        return new UnionEnt(_entName, _distinct, unionEnts);
    }


    //#sec ~Standard methods

    public override bool Equals(Object obj) {
        return obj is UnionEnt && eq(((UnionEnt) obj));
    }

    /// <summary>
    /// Compares field by field and stops at the first mismatch, and a reference match returns true
    /// without field checks. unionEnts is compared through UnionRelatedEnts.eq rather than Equals.
    /// </summary>
    public virtual bool eq(UnionEnt obj) {
        if (obj == null) return false;
        if (this == obj) return true;
        return eqEntName(this, obj)
            && eqDistinct(this, obj)
            && eqUnionEnts(this, obj);
    }
    /// <summary>
    /// Null-tolerant even though create never stores null: two nulls count as equal, and one null
    /// as unequal.
    /// </summary>
    private static bool eqEntName(UnionEnt o1, UnionEnt o2) {
        String v1 = o1.getEntName();
        String v2 = o2.getEntName();
        return v1 == null ? v2 == null :
            v2 != null && v1.Equals(v2);
    }
    private static bool eqDistinct(UnionEnt o1, UnionEnt o2) {
        bool v1 = o1.getDistinct();
        bool v2 = o2.getDistinct();
        return v1 == v2;
    }
    private static bool eqUnionEnts(UnionEnt o1, UnionEnt o2) {
        UnionRelatedEnts v1 = o1.getUnionEnts();
        UnionRelatedEnts v2 = o2.getUnionEnts();
        return v1 == null ? v2 == null :
            v2 != null && v1.eq(v2);
    }

    public override String ToString() {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("entName=");
        sb.append(getEntName());
        sb.append(", ");
        sb.append("distinct=");
        sb.append(getDistinct());
        sb.append(", ");
        sb.append("unionEnts=");
        sb.append(getUnionEnts());
        sb.append("}");
        return sb.ToString();
    }

    /// <summary>
    /// Computes lazily and caches. Each field adds its own constant before the XOR, and distinct
    /// picks one of two constants. If the mix comes out 0, TYPE_HASH is stored instead, so 0 keeps
    /// meaning not computed. _unionEnts is dereferenced directly, relying on the non-null check in
    /// create.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int h = TYPE_HASH;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(_entName) + 298642118;
            h ^= (!_distinct ? 1210686387 : -1210686388);
            h ^= _unionEnts.GetHashCode() + 160748807;
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
    }
    /// <summary>
    /// Reads fields by index for generic traversal; indices 0 to 2 must match the order in which
    /// Constr.FieldConstr.nextFieldConstr opens them. Any other index throws.
    /// </summary>
    private class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
    {
        private readonly UnionEnt _this;
        public FieldTraverser(UnionEnt pThis) { _this = pThis; }
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
            case 0/*entName*/: return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(_this.getEntName()));
            case 1/*distinct*/: return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(_this.getDistinct()));
            // unionEnts is a nested structure, so it hands over its own traverser instead of being
            // wrapped as a simple value.
            case 2/*unionEnts*/: return _this.getUnionEnts().traverser();
            default: throw schema.runtime.err.SchemaException.err();
            }
        }
        /// <summary>
        /// No field has a default, so every index reports false.
        /// </summary>
        public virtual bool isDefault(int fieldIndex) { return false; }
    }

    public static Constr constructor() { return new Constr(); }

    /// <summary>
    /// Builds a UnionEnt incrementally through its untyped view. next counts the fields opened so
    /// far, and at most one sub-constructor is live at a time, held in the matching OrNull field
    /// until the next step finalizes it into the matching Val field.
    /// </summary>
    public class Constr
    {
        private int next;
        private bool isDone;
        private schema.runtime.accessors.constructors.SimpleConstr entNameConstrOrNull;
        private schema.runtime.accessors.constructors.SimpleConstr distinctConstrOrNull;
        private UnionRelatedEnts.Constr unionEntsConstrOrNull;

        private String entNameVal;
        private bool distinctVal;
        private UnionRelatedEnts unionEntsVal;

        protected internal Constr() {
            next = 0;
            isDone = false;
            entNameConstrOrNull = null;
            distinctConstrOrNull = null;
            unionEntsConstrOrNull = null;
        }
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
        }
        /// <summary>
        /// Valid only after done; the collected values then go through create, so a null name or
        /// unionEnts still fails here.
        /// </summary>
        public virtual UnionEnt dispose() {
            schema.runtime.err.SchemaException.ensure(isDone);
            return UnionEnt.create(entNameVal, distinctVal, unionEntsVal);
        }

        /// <summary>
        /// Keeps no state of its own, so every asUntyped view shares the outer Constr fields and
        /// all calls advance the same sequence.
        /// </summary>
        internal class FieldConstr : schema.runtime.accessors.constructors.StructConstr
        {
            private readonly UnionEnt.Constr _this;
            public FieldConstr(UnionEnt.Constr pThis) { _this = pThis; }

            /// <summary>
            /// Finalizes the field opened by the last nextFieldConstr, which is index next-1, and
            /// -1 means nothing has been opened yet. The ensure fails if that sub-constructor was
            /// already cleared. Example: after the first call next is 1, so the second call stores
            /// entNameVal.
            /// </summary>
            private void disposePrevious() {
                switch (_this.next - 1) {
                case -1:
                    break;
                case 0/*entName*/:
                    schema.runtime.err.SchemaException.ensure(_this.entNameConstrOrNull != null);
                    _this.entNameVal = _this.entNameConstrOrNull.dispose().asString();
                    _this.entNameConstrOrNull = null;
                    break;
                case 1/*distinct*/:
                    schema.runtime.err.SchemaException.ensure(_this.distinctConstrOrNull != null);
                    _this.distinctVal = _this.distinctConstrOrNull.dispose().asBool();
                    _this.distinctConstrOrNull = null;
                    break;
                case 2/*unionEnts*/:
                    schema.runtime.err.SchemaException.ensure(_this.unionEntsConstrOrNull != null);
                    _this.unionEntsVal = _this.unionEntsConstrOrNull.dispose();
                    _this.unionEntsConstrOrNull = null;
                    break;
                default: throw schema.runtime.err.SchemaException.err();
                } //switch
            }
            /// <summary>
            /// Finalizes the previous field, then opens field next and increments it. Trace: calls
            /// one to three open entName, distinct and unionEnts, and a fourth call finalizes
            /// unionEnts and then throws because 3 has no case.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                disposePrevious();
                switch (_this.next++) {
                case 0/*entName*/:
                    _this.entNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                    return new schema.runtime.accessors.constructors.UntypedConstr(_this.entNameConstrOrNull);
                case 1/*distinct*/:
                    _this.distinctConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                    return new schema.runtime.accessors.constructors.UntypedConstr(_this.distinctConstrOrNull);
                case 2/*unionEnts*/:
                    _this.unionEntsConstrOrNull = UnionRelatedEnts.constructor();
                    return _this.unionEntsConstrOrNull.asUntyped();
                default: throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// There are no optional fields, so after finalizing the previous field and advancing
            /// next, this always throws.
            /// </summary>
            public virtual void skipNextOptField() {
                disposePrevious();
                switch (_this.next++) {
                default: throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// No field has a default, so this always throws.
            /// </summary>
            public virtual void skipNextDefField() {
                throw schema.runtime.err.SchemaException.err();
            }
            /// <summary>
            /// Requires all three fields to be opened (next == 3) and done not to have run before.
            /// It finalizes unionEnts and marks the builder complete so dispose may run.
            /// </summary>
            public virtual void done() {
                schema.runtime.err.SchemaException.ensure(_this.isDone == false);
                schema.runtime.err.SchemaException.ensure(_this.next == 3);
                disposePrevious();
                _this.isDone = true;
            }
        }
    }
}

}
