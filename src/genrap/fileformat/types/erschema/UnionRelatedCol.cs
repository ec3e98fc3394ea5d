/*
 * Holds an immutable pair of column names, colName and entColName, both required to be non-null.
 * Equality compares both strings, and the hash is derived from them once and cached.
 * FieldTraverser exposes the two fields by index 0 and 1. The nested Constr builds an instance in
 * that same order: each nextFieldConstr call finalizes the previous field's sub-constructor before
 * opening the next, done finalizes the last one, and dispose passes the values to create.
 */
using System;
using java.lang;

namespace genrap.fileformat.types.erschema {

public class UnionRelatedCol : schema.runtime.datatypes.ImmObject
{
    //#sec ~Schema

    public static readonly schema.runtime.types.Schema SCHEMA = XSchemaImpl._SCHEMA(typeof(UnionRelatedCol));


    //#sec ~SetFields

    public const String TYPE_NAME = "UnionRelatedCol";
    /// <summary>
    /// Starting value that both column hashes are XORed into.
    /// </summary>
    private const int TYPE_HASH = 1872850276;

    /// <summary>
    /// Lazily filled hash, where 0 marks it as not yet computed.
    /// </summary>
    private int hash;
    private readonly String _colName;
    private readonly String _entColName;

    /// <summary>
    /// Reached only through create and the setters, so both names have passed the null checks.
    /// </summary>
    private UnionRelatedCol(String colName, String entColName) {
        hash = 0;
        _colName = colName;
        _entColName = entColName;
    }

    /// <summary>
    /// Both names must be non-null, otherwise SchemaException.ensure fails. Constr.dispose also
    /// goes through here.
    /// </summary>
    public static UnionRelatedCol create(String colName, String entColName) {
        schema.runtime.err.SchemaException.ensure(colName != null);
        schema.runtime.err.SchemaException.ensure(entColName != null);
        return new UnionRelatedCol(colName, entColName);
    }

    public virtual String getColName()                  { return _colName; }
    public virtual String getEntColName()               { return _entColName; }

    /// <summary>
    /// Returns a copy with colName replaced, leaving this instance untouched and the copy's hash
    /// uncomputed.
    /// </summary>
    public virtual UnionRelatedCol setColName(String colName) {
        schema.runtime.err.SchemaException.ensure(colName != null);
        return new UnionRelatedCol(colName, _entColName);
    }

    public virtual UnionRelatedCol setEntColName(String entColName) {
        schema.runtime.err.SchemaException.ensure(entColName != null);
        return new UnionRelatedCol(_colName, entColName);
    }


    //#sec ~Standard methods

    public override bool Equals(Object obj) {
        return obj is UnionRelatedCol && eq(((UnionRelatedCol) obj));
    }

    /// <summary>
    /// Identity short-circuits to true and null to false; otherwise colName is compared before
    /// entColName, and a colName mismatch skips the second check.
    /// </summary>
    public virtual bool eq(UnionRelatedCol obj) {
        if (obj == null) return false;
        if (this == obj) return true;
        return eqColName(this, obj)
            && eqEntColName(this, obj);
    }
    /// <summary>
    /// Handles null on either side even though create forbids it: both null is equal, and exactly
    /// one null is unequal.
    /// </summary>
    private static bool eqColName(UnionRelatedCol o1, UnionRelatedCol o2) {
        String v1 = o1.getColName();
        String v2 = o2.getColName();
        return v1 == null ? v2 == null :
            v2 != null && v1.Equals(v2);
    }
    private static bool eqEntColName(UnionRelatedCol o1, UnionRelatedCol o2) {
        String v1 = o1.getEntColName();
        String v2 = o2.getEntColName();
        return v1 == null ? v2 == null :
            v2 != null && v1.Equals(v2);
    }

    public override String ToString() {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("colName=");
        sb.append(getColName());
        sb.append(", ");
        sb.append("entColName=");
        sb.append(getEntColName());
        sb.append("}");
        return sb.ToString();
    }

    /// <summary>
    /// Each column's string hash is offset by its own constant and XORed into TYPE_HASH. A result
    /// of 0 is replaced by TYPE_HASH so the cache check does not treat it as missing and recompute
    /// on every call.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int h = TYPE_HASH;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(_colName) + -1455124261;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(_entColName) + 1196757520;
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
        return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
    }
    /// <summary>
    /// Maps index 0 to colName and 1 to entColName as string values; this order must match
    /// Constr.FieldConstr.nextFieldConstr, and any other index throws.
    /// </summary>
    private class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
    {
        private readonly UnionRelatedCol _this;
        public FieldTraverser(UnionRelatedCol pThis) { _this = pThis; }
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
            case 0/*colName*/: return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(_this.getColName()));
            case 1/*entColName*/: return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(_this.getEntColName()));
            default: throw schema.runtime.err.SchemaException.err();
            }
        }
        /// <summary>
        /// Neither field has a default, so this is false for every index.
        /// </summary>
        public virtual bool isDefault(int fieldIndex) { return false; }
    }

    public static Constr constructor() { return new Constr(); }

    /// <summary>
    /// Two-step builder where next counts the opened fields. A field's SimpleConstr is kept until
    /// the following step or done turns it into a string value and clears it.
    /// </summary>
    public class Constr
    {
        private int next;
        private bool isDone;
        private schema.runtime.accessors.constructors.SimpleConstr colNameConstrOrNull;
        private schema.runtime.accessors.constructors.SimpleConstr entColNameConstrOrNull;

        private String colNameVal;
        private String entColNameVal;

        protected internal Constr() {
            next = 0;
            isDone = false;
            colNameConstrOrNull = null;
            entColNameConstrOrNull = null;
        }
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
        }
        /// <summary>
        /// Fails unless done has run; create then repeats the non-null checks on the collected
        /// names.
        /// </summary>
        public virtual UnionRelatedCol dispose() {
            schema.runtime.err.SchemaException.ensure(isDone);
            return UnionRelatedCol.create(colNameVal, entColNameVal);
        }

        /// <summary>
        /// Every view from asUntyped points at the same outer Constr, so calls through any of them
        /// share one field sequence.
        /// </summary>
        internal class FieldConstr : schema.runtime.accessors.constructors.StructConstr
        {
            private readonly UnionRelatedCol.Constr _this;
            public FieldConstr(UnionRelatedCol.Constr pThis) { _this = pThis; }

            /// <summary>
            /// Stores the result of the field opened last, which is index next-1, or does nothing
            /// when next is 0. Example: with next at 2, entColNameVal is set from its
            /// sub-constructor.
            /// </summary>
            private void disposePrevious() {
                switch (_this.next - 1) {
                case -1:
                    break;
                case 0/*colName*/:
                    schema.runtime.err.SchemaException.ensure(_this.colNameConstrOrNull != null);
                    _this.colNameVal = _this.colNameConstrOrNull.dispose().asString();
                    _this.colNameConstrOrNull = null;
                    break;
                case 1/*entColName*/:
                    schema.runtime.err.SchemaException.ensure(_this.entColNameConstrOrNull != null);
                    _this.entColNameVal = _this.entColNameConstrOrNull.dispose().asString();
                    _this.entColNameConstrOrNull = null;
                    break;
                default: throw schema.runtime.err.SchemaException.err();
                } //switch
            }
            /// <summary>
            /// Closes out the previous field, then opens the field at next and increments next. A
            /// third call finalizes entColName and then throws, since only indices 0 and 1 exist.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                disposePrevious();
                switch (_this.next++) {
                case 0/*colName*/:
                    _this.colNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                    return new schema.runtime.accessors.constructors.UntypedConstr(_this.colNameConstrOrNull);
                case 1/*entColName*/:
                    _this.entColNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                    return new schema.runtime.accessors.constructors.UntypedConstr(_this.entColNameConstrOrNull);
                default: throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// No field is optional, so this finalizes the previous field, advances next and then
            /// always throws.
            /// </summary>
            public virtual void skipNextOptField() {
                disposePrevious();
                switch (_this.next++) {
                default: throw schema.runtime.err.SchemaException.err();
                }
            }
            /// <summary>
            /// No field has a default value, so skipping one is always an error.
            /// </summary>
            public virtual void skipNextDefField() {
                throw schema.runtime.err.SchemaException.err();
            }
            /// <summary>
            /// Allowed once, and only after both fields have been opened (next == 2). It finalizes
            /// entColName and sets isDone so dispose can build the object.
            /// </summary>
            public virtual void done() {
                schema.runtime.err.SchemaException.ensure(_this.isDone == false);
                schema.runtime.err.SchemaException.ensure(_this.next == 2);
                disposePrevious();
                _this.isDone = true;
            }
        }
    }
}

}
