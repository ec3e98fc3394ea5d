/*
 * Describes one level of a SQL plan as an immutable record. The record holds an optional
 * SelectStmt, the level's LevelId, an optional parent LevelId, and the PlanVars, PlanErrors,
 * PlanIdentVars and PlanSortOrder that belong to that level. create checks that every required
 * part is non-null, and each set method builds a new record that copies the other six fields and
 * repeats the check for required parts, so code outside the class cannot obtain a record with a
 * null required field. Equality walks the seven fields in order and stops at the first mismatch.
 * GetHashCode XORs the hash of each field plus its own offset and caches the result, and optional
 * fields that are null still add their offset and print as "null" in ToString.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.engine.sqlplan
{
    public class LevelSqlPlan : ImmObject
    {
        private const int TYPE_HASH = -530499053;
        /// <summary>
        /// Filled lazily by GetHashCode; zero marks a hash that has not been computed yet.
        /// </summary>
        private int hash;
        /// <summary>
        /// May be null; tryGetStmt and setStmt pass a null through unchanged.
        /// </summary>
        private readonly genrap.odl_sql.sql.types.SelectStmt stmt;
        private readonly LevelId levelId;
        /// <summary>
        /// May be null, like stmt; the other required parts never are.
        /// </summary>
        private readonly LevelId parentId;
        private readonly PlanVars vars;
        private readonly PlanErrors errors;
        private readonly PlanIdentVars identVars;
        private readonly PlanSortOrder sortOrder;

        /// <summary>
        /// Stores the values as given; only create and the set methods call it, and they carry out
        /// the null checks.
        /// </summary>
        private LevelSqlPlan(genrap.odl_sql.sql.types.SelectStmt stmt, LevelId levelId, LevelId parentId, PlanVars vars, PlanErrors errors, PlanIdentVars identVars, PlanSortOrder sortOrder)
        {
            this.hash = 0;
            this.stmt = stmt;
            this.levelId = levelId;
            this.parentId = parentId;
            this.vars = vars;
            this.errors = errors;
            this.identVars = identVars;
            this.sortOrder = sortOrder;
        }
        
        /// <summary>
        /// stmtOrNull and parentIdOrNull may be null; any other null argument makes
        /// SchemaException.ensure fail before an object is built.
        /// </summary>
        public static LevelSqlPlan create(genrap.odl_sql.sql.types.SelectStmt stmtOrNull, LevelId levelId, LevelId parentIdOrNull, PlanVars vars, PlanErrors errors, PlanIdentVars identVars, PlanSortOrder sortOrder)
        {
            SchemaException.ensure(levelId != null);
            SchemaException.ensure(vars != null);
            SchemaException.ensure(errors != null);
            SchemaException.ensure(identVars != null);
            SchemaException.ensure(sortOrder != null);
            return new LevelSqlPlan(stmtOrNull, levelId, parentIdOrNull, vars, errors, identVars, sortOrder);
        }
        
        /// <summary>
        /// Zwróć instrukcję dla tego poziomu
        /// </summary>
        public virtual genrap.odl_sql.sql.types.SelectStmt tryGetStmt()
        {
            return this.stmt;
        }

        /// <summary>
        /// Numer poziomu
        /// </summary>
        public virtual LevelId getLevelId()
        {
            return this.levelId;
        }

        public virtual LevelId tryGetParentId()
        {
            return this.parentId;
        }

        public virtual PlanVars getVars()
        {
            return this.vars;
        }

        public virtual PlanErrors getErrors()
        {
            return this.errors;
        }

        public virtual PlanIdentVars getIdentVars()
        {
            return this.identVars;
        }
        
        public virtual PlanSortOrder getSortOrder()
        {
            return this.sortOrder;
        }

        /// <summary>
        /// Accepts null and copies the other six fields unchanged into the new record.
        /// </summary>
        public virtual LevelSqlPlan setStmt(genrap.odl_sql.sql.types.SelectStmt stmtOrNull)
        {
            return new LevelSqlPlan(stmtOrNull, levelId, parentId, vars, errors, identVars, sortOrder);
        }
        
        public virtual LevelSqlPlan setLevelId(LevelId levelId)
        {
            SchemaException.ensure(levelId != null);
            return new LevelSqlPlan(stmt, levelId, parentId, vars, errors, identVars, sortOrder);
        }

        /// <summary>
        /// Like setStmt, accepts null to clear the parent id and leaves the other fields untouched.
        /// </summary>
        public virtual LevelSqlPlan setParentId(LevelId parentIdOrNull)
        {
            return new LevelSqlPlan(stmt, levelId, parentIdOrNull, vars, errors, identVars, sortOrder);
        }

        public virtual LevelSqlPlan setVars(PlanVars vars)
        {
            SchemaException.ensure(vars != null);
            return new LevelSqlPlan(stmt, levelId, parentId, vars, errors, identVars, sortOrder);
        }

        public virtual LevelSqlPlan setErrors(PlanErrors errors)
        {
            SchemaException.ensure(errors != null);
            return new LevelSqlPlan(stmt, levelId, parentId, vars, errors, identVars, sortOrder);
        }

        public virtual LevelSqlPlan setIdentVars(PlanIdentVars identVars)
        {
            SchemaException.ensure(identVars != null);
            return new LevelSqlPlan(stmt, levelId, parentId, vars, errors, identVars, sortOrder);
        }

        public virtual LevelSqlPlan setSortOrder(PlanSortOrder sortOrder)
        {
            SchemaException.ensure(sortOrder != null);
            return new LevelSqlPlan(stmt, levelId, parentId, vars, errors, identVars, sortOrder);
        }

        public override bool Equals(object obj)
        {
            return obj is LevelSqlPlan && eq((LevelSqlPlan) obj);
        }

        public virtual bool eq(LevelSqlPlan obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object) this == (object) obj)
            {
                return true;
            }
            // Fields are compared in declaration order, and the && chain stops at the first
            // difference, so a differing stmt skips all the remaining comparisons.
            return LevelSqlPlan.eqStmt(this, obj) && LevelSqlPlan.eqLevelId(this, obj) && LevelSqlPlan.eqParentId(this, obj) && LevelSqlPlan.eqVars(this, obj) && LevelSqlPlan.eqErrors(this, obj) && LevelSqlPlan.eqIdentVars(this, obj) && LevelSqlPlan.eqSortOrder(this, obj);
        }

        private static bool eqStmt(LevelSqlPlan o1, LevelSqlPlan o2)
        {
            genrap.odl_sql.sql.types.SelectStmt value1 = o1.tryGetStmt();
            genrap.odl_sql.sql.types.SelectStmt value2 = o2.tryGetStmt();
            // Two null statements count as equal, while a null statement against a non-null one
            // does not.
            if (value1 == null)
            {
                return value2 == null;
            }
            if (value2 == null)
            {
                return false;
            }
            // Delegates to the statement type's own eq, so whether two statements match is decided
            // there.
            return value1.eq(value2);
        }

        private static bool eqLevelId(LevelSqlPlan o1, LevelSqlPlan o2)
        {
            LevelId value1 = o1.getLevelId();
            LevelId value2 = o2.getLevelId();
            if (value1 == null)
            {
                return value2 == null;
            }
            if (value2 == null)
            {
                return false;
            }
            return value1.eq(value2);
        }

        private static bool eqParentId(LevelSqlPlan o1, LevelSqlPlan o2)
        {
            // Follows the same null rule as eqStmt because the parent id is optional, so two
            // records that both lack a parent match on this field.
            LevelId value1 = o1.tryGetParentId();
            LevelId value2 = o2.tryGetParentId();
            if (value1 == null)
            {
                return value2 == null;
            }
            if (value2 == null)
            {
                return false;
            }
            return value1.eq(value2);
        }

        private static bool eqVars(LevelSqlPlan o1, LevelSqlPlan o2)
        {
            PlanVars value1 = o1.getVars();
            PlanVars value2 = o2.getVars();
            if (value1 == null)
            {
                return value2 == null;
            }
            if (value2 == null)
            {
                return false;
            }
            return value1.eq(value2);
        }

        private static bool eqErrors(LevelSqlPlan o1, LevelSqlPlan o2)
        {
            PlanErrors value1 = o1.getErrors();
            PlanErrors value2 = o2.getErrors();
            if (value1 == null)
            {
                return value2 == null;
            }
            if (value2 == null)
            {
                return false;
            }
            return value1.eq(value2);
        }

        private static bool eqIdentVars(LevelSqlPlan o1, LevelSqlPlan o2)
        {
            PlanIdentVars value1 = o1.getIdentVars();
            PlanIdentVars value2 = o2.getIdentVars();
            if (value1 == null)
            {
                return value2 == null;
            }
            if (value2 == null)
            {
                return false;
            }
            return value1.eq(value2);
        }

        private static bool eqSortOrder(LevelSqlPlan o1, LevelSqlPlan o2)
        {
            PlanSortOrder value1 = o1.getSortOrder();
            PlanSortOrder value2 = o2.getSortOrder();
            if (value1 == null)
            {
                return value2 == null;
            }
            if (value2 == null)
            {
                return false;
            }
            return value1.eq(value2);
        }
        
        public override String ToString()
        {
            System.Text.StringBuilder strBuf = new System.Text.StringBuilder();
            strBuf.Append( "{" );
            strBuf.Append("stmt=");
            // The cast to object lets ?? fall back to the string "null" when there is no
            // statement.
            strBuf.Append((object) tryGetStmt() ?? "null");
            strBuf.Append(", ");
            strBuf.Append("levelId=");
            // Required parts are appended directly and printed through their own ToString.
            strBuf.Append(getLevelId());
            strBuf.Append(", ");
            strBuf.Append("parentId=");
            strBuf.Append((object) tryGetParentId() ?? "null");
            strBuf.Append(", ");
            strBuf.Append("vars=");
            strBuf.Append(getVars());
            strBuf.Append(", ");
            strBuf.Append("errors=");
            strBuf.Append(getErrors());
            strBuf.Append(", ");
            strBuf.Append("identVars=");
            strBuf.Append(getIdentVars());
            strBuf.Append(", ");
            strBuf.Append("sortOrder=");
            strBuf.Append(getSortOrder());
            strBuf.Append( "}" );
            return strBuf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                // A null stmt adds only its offset, so records that differ only in having a stmt
                // or not usually hash apart.
                result = result ^ (this.stmt != null?this.stmt.GetHashCode()+ -605657832:-605657832);
                // levelId, vars, errors, identVars and sortOrder are dereferenced without checks,
                // which holds because create and the set methods never let them be null.
                result = result ^ (this.levelId.GetHashCode()+ 1961079919);
                result = result ^ (this.parentId != null?this.parentId.GetHashCode()+ -324221771:-324221771);
                result = result ^ (this.vars.GetHashCode()+ -605586564);
                result = result ^ (this.errors.GetHashCode()+ 1675868347);
                result = result ^ (this.identVars.GetHashCode()+ 849490156);
                result = result ^ (this.sortOrder.GetHashCode()+ 736946432);
                // Zero stays reserved for the state where no hash has been computed, so a zero mix
                // becomes TYPE_HASH.
                this.hash = result == 0 ? TYPE_HASH : result;
            }
            return this.hash;
        }

        /// <returns>
        /// Kopia płytka bieżącego obiektu
        /// </returns>
        public new virtual object MemberwiseClone()
        {
            // Public shallow copy that shares all seven parts and the cached hash.
            return base.MemberwiseClone();
        }
    }
}
