/*
 * Describes a tail as six fields: its TailKind, its TailIdent, the element EntityRef, the tail's
 * DataType, a list flag and the root LinkPath. Objects are built only by create or the six set
 * methods, each of which returns a fresh ValueTail with at most one field replaced. Each of these
 * paths checks its reference arguments for null, so no field of a built instance is null. Equality
 * compares the six fields in order through each type's eq, and the hash combines the six field
 * hashes once and caches the result.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using genrap.odl.intf;
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;

namespace genrap.reportschema.clipboard
{
    /**
     * Simple immutable object holding all info needed for a tail.
     * The end of a tail has the same type of something that can be assigned to the selected clipboard tail.
     */

    public class ValueTail : ImmObject
    {
        /// <summary>
        /// The hash starts from this seed, which also replaces a zero result.
        /// </summary>
        private const int TYPE_HASH = 1238251841;
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly TailKind kind;
        private readonly TailIdent ident;
        private readonly EntityRef elemType;
        private readonly DataType tailType;
        /// <summary>
        /// A plain flag with no check; both values are allowed.
        /// </summary>
        private readonly bool isList;
        private readonly LinkPath rootPath;

        /// <summary>
        /// Does no checks of its own; it is called only from create and the set methods, after they
        /// have checked their arguments.
        /// </summary>
        private ValueTail(TailKind kind, TailIdent ident, EntityRef elemType, DataType tailType, bool isList, LinkPath rootPath)
        {
            this.kind = kind;
            this.ident = ident;
            this.elemType = elemType;
            this.tailType = tailType;
            this.isList = isList;
            this.rootPath = rootPath;
        }

        public static ValueTail create(TailKind kind, TailIdent ident, EntityRef elemType, DataType tailType, bool isList, LinkPath rootPath)
        {
            // Each reference argument is checked in turn, so a null anywhere fails with a
            // SchemaException before any object exists.
            SchemaException.ensure(kind != null);
            SchemaException.ensure(ident != null);
            SchemaException.ensure(elemType != null);
            SchemaException.ensure(tailType != null);
            SchemaException.ensure(true);
            SchemaException.ensure(rootPath != null);
            return new ValueTail(kind, ident, elemType, tailType, isList, rootPath);
        }

        // Field's getters

        public virtual TailKind getKind()
        {
            return this.kind;
        }

        public virtual TailIdent getIdent()
        {
            return this.ident;
        }

        public virtual EntityRef getElemType()
        {
            return this.elemType;
        }

        public virtual DataType getTailType()
        {
            return this.tailType;
        }

        public virtual bool getIsList()
        {
            return this.isList;
        }

        public virtual LinkPath getRootPath()
        {
            return this.rootPath;
        }

        // Copy object, replacing a field by a new value

        public virtual ValueTail setKind(TailKind kind)
        {
            SchemaException.ensure(kind != null);
            // The other five fields are copied unchanged into the new object, and the original is
            // left as it was; the other set methods follow the same pattern.
            return new ValueTail(kind, this.ident, this.elemType, this.tailType, this.isList, this.rootPath);
        }

        public virtual ValueTail setIdent(TailIdent ident)
        {
            SchemaException.ensure(ident != null);
            return new ValueTail(this.kind, ident, this.elemType, this.tailType, this.isList, this.rootPath);
        }

        public virtual ValueTail setElemType(EntityRef elemType)
        {
            SchemaException.ensure(elemType != null);
             return new ValueTail(this.kind, this.ident, elemType, this.tailType, this.isList, this.rootPath);
        }

        public virtual ValueTail setTailType(DataType tailType)
        {
            SchemaException.ensure(tailType != null);
             return new ValueTail(this.kind, this.ident, this.elemType, tailType, this.isList, this.rootPath);
        }

        public virtual ValueTail setIsList(bool isList)
        {
            SchemaException.ensure(true);
             // A bool cannot be null, so this setter has nothing real to check.
             return new ValueTail(this.kind, this.ident, this.elemType, this.tailType, isList, this.rootPath);
        }

        public virtual ValueTail setRootPath(LinkPath rootPath)
        {
            SchemaException.ensure(rootPath != null);
             return new ValueTail(this.kind, this.ident, this.elemType, this.tailType, this.isList, rootPath);
        }

        // Object comparison and hash code

        public override bool Equals(Object obj)
        {
            return obj is ValueTail && this.eq((ValueTail)obj);
        }

        public virtual bool eq(ValueTail obj)
        {
            // A null argument gives false, and the same reference gives true at once.
            if (obj == null) return false;
            if (this == (Object)obj) return true;
            // Stops at the first differing field, comparing kind, ident, elemType, tailType,
            // isList and rootPath in that order.
            if (eqKind(this, obj) &&
                eqIdent(this, obj) &&
                eqElemType(this, obj) &&
                eqTailType(this, obj) &&
                eqIsList(this, obj) &&
                eqRootPath(this, obj)) return true;
            return false;
        }
        private static bool eqKind(ValueTail o1, ValueTail o2)
        {
             TailKind v1 = o1.getKind();
             TailKind v2 = o2.getKind();
             // Two nulls count as equal and one null as different; since built instances never
             // hold null, the field type's own eq decides. The sibling helpers below follow the
             // same rule.
             if (v1 == null ? v2 != null : (v2 == null || !v1.eq(v2))) return false;
             return true;
        }
        private static bool eqIdent(ValueTail o1, ValueTail o2)
        {
             TailIdent v1 = o1.getIdent();
             TailIdent v2 = o2.getIdent();
             if (v1 == null ? v2 != null : (v2 == null || !v1.eq(v2))) return false;
             return true;
        }
        private static bool eqElemType(ValueTail o1, ValueTail o2)
        {
             EntityRef v1 = o1.getElemType();
             EntityRef v2 = o2.getElemType();
             if (v1 == null ? v2 != null : (v2 == null || !v1.eq(v2))) return false;
             return true;
        }
        private static bool eqTailType(ValueTail o1, ValueTail o2)
        {
             DataType v1 = o1.getTailType();
             DataType v2 = o2.getTailType();
             if (v1 == null ? v2 != null : (v2 == null || !v1.eq(v2))) return false;
             return true;
        }
        private static bool eqIsList(ValueTail o1, ValueTail o2)
        {
             bool v1 = o1.getIsList();
             bool v2 = o2.getIsList();
             // A plain value comparison of the two flags.
             if (v1 != v2) return false;
             return true;
        }
        private static bool eqRootPath(ValueTail o1, ValueTail o2)
        {
             LinkPath v1 = o1.getRootPath();
             LinkPath v2 = o2.getRootPath();
             if (v1 == null ? v2 != null : (v2 == null || !v1.eq(v2))) return false;
             return true;
        }

        // Object toString method that lists all fields
        public override String
            ToString()
        {
            // Writes all six fields in declaration order, for example "{kind=stack, ident=none,
            // elemType=..., tailType=..., isList=false, rootPath=...}", with each nested value
            // printed by its own ToString.
            java.lang.StringBuffer s = new java.lang.StringBuffer();
            s.append("{");
            s.append("kind=");
            s.append(this.getKind());
            s.append(", ");
            s.append("ident=");
            s.append(this.getIdent());
            s.append(", ");
            s.append("elemType=");
            s.append(this.getElemType());
            s.append(", ");
            s.append("tailType=");
            s.append(this.getTailType());
            s.append(", ");
            s.append("isList=");
            s.append(this.getIsList());
            s.append(", ");
            s.append("rootPath=");
            s.append(this.getRootPath());
            s.append("}");
            return s.ToString();
        }
        public override int GetHashCode()
        {
            // The hash is computed on the first call only; later calls return the stored value.
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // No null guard is needed because every path that builds an object keeps each
                // field non-null. Each field hash is offset by its own constant before the XOR,
                // and the sums wrap on overflow.
                h ^= this.kind.GetHashCode() + -605906716;
                h ^= this.ident.GetHashCode() + -1605243232;
                h ^= this.elemType.GetHashCode() + -1508219719;
                h ^= this.tailType.GetHashCode() + 2100086010;
                // The flag maps to one of two fixed constants: true XORs in 1790170680 and false
                // XORs in -1790170681.
                h ^= this.isList ? 1790170680 : -1790170681;
                h ^= this.rootPath.GetHashCode() + -1666364041;
                // A zero result becomes TYPE_HASH so the zero test above still marks "not
                // computed".
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
