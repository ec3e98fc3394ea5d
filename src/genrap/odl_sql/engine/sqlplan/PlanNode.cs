/*
 * Describes one planned node as an immutable record. It holds a dictionary reference, its own
 * level id and an optional parent level id, together with collections of variables, errors,
 * identified variables, iterations and a sort order. create rejects null for every field except
 * the parent id, and each set method returns a copy with one field replaced under the same rule.
 * Equality compares all eight fields through their own eq methods. The hash mixes all eight fields
 * and is cached on first use, which is possible because the fields never change.
 */
using System;
using System.Text;
using System.Collections.Generic;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;

namespace genrap.odl_sql.engine.sqlplan
{
    /// <summary>
    /// An object containing a detailed structure of a composite join (with inner and left joins) planned by Sql Engine.
    /// </summary>
    public class PlanNode : ImmObject
    {
        /// <summary>
        /// Seed for the hash mix, and the fallback stored when the mix is zero.
        /// </summary>
        private static readonly int TYPE_HASH = 1933071595;

        /// <summary>
        /// Cached hash; zero means not computed yet, and GetHashCode never stores zero.
        /// </summary>
        private int hash = 0;

        private readonly string dictRef;
        private readonly LevelId levelId;
        /// <summary>
        /// The only field allowed to be null: a node without a parent keeps null here.
        /// </summary>
        private readonly LevelId parentId;
        private readonly PlanVars vars;
        private readonly PlanErrors errors;
        private readonly PlanIdentVars identVars;
        private readonly PlanIters iters;
        private readonly PlanSortOrder sortOrder;

        /// <summary>
        /// Stores the arguments without checks; outside code reaches it only through create and the
        /// set methods, which apply the null rules first.
        /// </summary>
        private PlanNode(string dictRef, LevelId levelId, LevelId parentId, PlanVars vars, PlanErrors errors, PlanIdentVars identVars, PlanIters iters, PlanSortOrder sortOrder)
        {
            this.dictRef = dictRef;
            this.levelId = levelId;
            this.parentId = parentId;
            this.vars = vars;
            this.errors = errors;
            this.identVars = identVars;
            this.iters = iters;
            this.sortOrder = sortOrder;
        }

        /// <param name="dictRef">Dictionary reference.</param>
        /// <param name="vars">Dictionary fields</param>
        /// <param name="errors">Error variables, where an error is a message thrown when an operation on one field is impossible (one of reasons to throw an exception).</param>
        /// <param name="identVars">Identified variables with beginning and end addresses in query</param>
        public static PlanNode create(string dictRef, LevelId levelId, LevelId parentIdOrNull, PlanVars vars, PlanErrors errors, PlanIdentVars identVars, PlanIters iters, PlanSortOrder sortOrder)
        {
            // Every argument except parentIdOrNull must be non-null; if any one is null,
            // SchemaException.ensure is called with false and no node is built.
            SchemaException.ensure(dictRef != null);
            SchemaException.ensure(levelId != null);
            SchemaException.ensure(vars != null);
            SchemaException.ensure(errors != null);
            SchemaException.ensure(identVars != null);
            SchemaException.ensure(iters != null);
            SchemaException.ensure(sortOrder != null);
            return new PlanNode(dictRef, levelId, parentIdOrNull, vars, errors, identVars, iters, sortOrder);
        }

        public string getDictRef()
        {
            return this.dictRef;
        }

        public LevelId getLevelId()
        {
            return this.levelId;
        }

        /// <summary>
        /// May return null, so callers must check before using the result; ToString and GetHashCode
        /// both handle the null case.
        /// </summary>
        public LevelId tryGetParentId()
        {
            return this.parentId;
        }

        /// <summary>
        /// Dictionary fields.
        /// </summary>
        public PlanVars getVars()
        {
            return this.vars;
        }


        /// <summary>
        /// Error variables, where an error is a message thrown when an operation on one field is impossible (one of reasons to throw an exception).
        /// </summary>
        public PlanErrors getErrors()
        {
            return this.errors;
        }

        /// <summary>
        /// Identified variables with their beginning and end positions in query.
        /// </summary>
        public PlanIdentVars getIdentVars()
        {
            return this.identVars;
        }

        public PlanIters getIters()
        {
            return this.iters;
        }

        public PlanSortOrder getSortOrder()
        {
            return this.sortOrder;
        }

        /// <summary>
        /// Like the other set methods, copies the seven unchanged fields into a new node and keeps
        /// create's null rule for the field being replaced.
        /// </summary>
        public PlanNode setDictRef(string dictRef)
        {
            SchemaException.ensure(dictRef != null);
            return new PlanNode(dictRef, this.levelId, this.parentId, this.vars, this.errors, this.identVars, this.iters, this.sortOrder);
        }

        public PlanNode setLevelId(LevelId levelId)
        {
            SchemaException.ensure(levelId != null);
            return new PlanNode(this.dictRef, levelId, this.parentId, this.vars, this.errors, this.identVars, this.iters, this.sortOrder);
        }

        /// <summary>
        /// Unlike the other set methods, accepts null, which gives a node without a parent.
        /// </summary>
        public PlanNode setParentId(LevelId parentIdOrNull)
        {
            return new PlanNode(this.dictRef, this.levelId, parentIdOrNull, this.vars, this.errors, this.identVars, this.iters, this.sortOrder);
        }

        public PlanNode setVars(PlanVars vars)
        {
            SchemaException.ensure(vars != null);
            return new PlanNode(this.dictRef, this.levelId, this.parentId, vars, this.errors, this.identVars, this.iters, this.sortOrder);
        }

        public PlanNode setErrors(PlanErrors errors)
        {
            SchemaException.ensure(errors != null);
            return new PlanNode(this.dictRef, this.levelId, this.parentId, this.vars, errors, this.identVars, this.iters, this.sortOrder);
        }

        public PlanNode setIdentVars(PlanIdentVars identVars)
        {
            SchemaException.ensure(identVars != null);
            return new PlanNode(this.dictRef, this.levelId, this.parentId, this.vars, this.errors, identVars, this.iters, this.sortOrder);
        }

        public PlanNode setIters(PlanIters iters)
        {
            SchemaException.ensure(iters != null);
            return new PlanNode(this.dictRef, this.levelId, this.parentId, this.vars, this.errors, this.identVars, iters, this.sortOrder);
        }

        public PlanNode setSortOrder(PlanSortOrder sortOrder)
        {
            SchemaException.ensure(sortOrder != null);
            return new PlanNode(this.dictRef, this.levelId, this.parentId, this.vars, this.errors, this.identVars, this.iters, sortOrder);
        }

        /// <summary>
        /// A null argument is never equal and the same reference always is; otherwise all eight
        /// fields must match, and comparison stops at the first field that differs.
        /// </summary>
        public bool eq(PlanNode obj)
        {
            if (obj == null)
                return false;
            else if (object.ReferenceEquals(this, obj))
                return true;
            else
                return eqDictRef(this, obj) && eqLevelId(this, obj) && eqParentId(this, obj) && eqVars(this, obj)
                && eqErrors(this, obj) && eqIdentVars(this, obj) && eqIters(this, obj) && eqSortOrder(this, obj);
        }

        public override bool Equals(object obj)
        {
            return obj is PlanNode && eq((PlanNode)obj);
        }

        private static bool eqDictRef(PlanNode o1, PlanNode o2)
        {
            string v1 = o1.getDictRef(), v2 = o2.getDictRef();
            return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
        }

        private static bool eqLevelId(PlanNode o1, PlanNode o2)
        {
            LevelId v1 = o1.getLevelId(), v2 = o2.getLevelId();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        /// <summary>
        /// Two nodes that both have no parent count as equal here; a node with a parent never
        /// equals one without.
        /// </summary>
        private static bool eqParentId(PlanNode o1, PlanNode o2)
        {
            LevelId v1 = o1.tryGetParentId(), v2 = o2.tryGetParentId();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        /// <summary>
        /// The null branches in these field comparers handle absent values, although create and the
        /// set methods leave only the parent id able to be null.
        /// </summary>
        private static bool eqVars(PlanNode o1, PlanNode o2)
        {
            PlanVars v1 = o1.getVars(), v2 = o2.getVars();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqErrors(PlanNode o1, PlanNode o2)
        {
            PlanErrors v1 = o1.getErrors(), v2 = o2.getErrors();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqIdentVars(PlanNode o1, PlanNode o2)
        {
            PlanIdentVars v1 = o1.getIdentVars(), v2 = o2.getIdentVars();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqIters(PlanNode o1, PlanNode o2)
        {
            PlanIters v1 = o1.getIters(), v2 = o2.getIters();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        private static bool eqSortOrder(PlanNode o1, PlanNode o2)
        {
            PlanSortOrder v1 = o1.getSortOrder(), v2 = o2.getSortOrder();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("dictRef=");
            sb.Append(getDictRef());
            sb.Append(", ");
            sb.Append("levelId=");
            sb.Append(getLevelId());
            sb.Append(", ");
            sb.Append("parentId=");
            // Writes the word null for a node without a parent instead of calling ToString on a
            // null reference.
            sb.Append(tryGetParentId() != null ? tryGetParentId().ToString() : "null");
            sb.Append(", ");
            sb.Append("vars=");
            sb.Append(getVars());
            sb.Append(", ");
            sb.Append("errors=");
            sb.Append(getErrors());
            sb.Append(", ");
            sb.Append("identVars=");
            sb.Append(getIdentVars());
            sb.Append(", ");
            sb.Append("iters=");
            sb.Append(getIters());
            sb.Append(", ");
            sb.Append("sortOrder=");
            sb.Append(getSortOrder());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Each field's hash is offset by its own constant and XORed into the seed, so nodes
            // that eq treats as equal get the same hash.
            if (hash == 0)
            {
                int result = TYPE_HASH;
                result ^= dictRef.GetHashCode() + -746589779;
                result ^= levelId.GetHashCode() + 1961079919;
                // A missing parent contributes only the offset constant, so a parentless node
                // still hashes consistently.
                result ^= (parentId != null ? parentId.GetHashCode() + -324221771 : -324221771);
                result ^= vars.GetHashCode() + -605586564;
                result ^= errors.GetHashCode() + 1675868347;
                result ^= identVars.GetHashCode() + 849490156;
                result ^= iters.GetHashCode() + -1604766453;
                result ^= sortOrder.GetHashCode() + 736946432;
                // A zero result is replaced by the seed, so the cache check above does not
                // recompute on every call.
                hash = result != 0 ? result : TYPE_HASH;
            }

            return hash;
        }
    }
}
