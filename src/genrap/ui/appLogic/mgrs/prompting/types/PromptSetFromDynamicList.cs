/*
 * Describes a prompt set taken from a dynamic list as one record: an allDisabled flag, an
 * ExtendedEnv and three strings named forExpr, columnExpr and forExprIdent, all held in readonly
 * fields. create is the public entry point and refuses null for the four references. Each setX
 * returns a fresh copy with just that field replaced and repeats the same null check. Equals, eq
 * and the private eqX helpers compare field by field and stop at the first mismatch. ToString
 * prints the fields in declaration order, and GetHashCode mixes all five and caches the result in
 * hash, the only mutable field.
 */
using schema.runtime.err;
using com.ms.vjsharp.lang;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
    public class PromptSetFromDynamicList : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the hash, and also the fallback stored when the mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -196353195;
        /// <summary>
        /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0, so after the
        /// first call the value is reused.
        /// </summary>
        private int hash;
        private readonly bool allDisabled;
        /// <summary>
        /// Required non-null by create and setEnv, and compared through its own eq method rather
        /// than Equals.
        /// </summary>
        private readonly genrap.odl.intf.types.query.ExtendedEnv env;
        /// <summary>
        /// These three strings are required non-null by create and their setters, compared with
        /// StringImpl.equals and hashed with StringImpl.hashCode.
        /// </summary>
        private readonly string forExpr;
        private readonly string columnExpr;
        private readonly string forExprIdent;
        /// <summary>
        /// Private, so create and the setters are the only callers and every instance passes
        /// through their checks.
        /// </summary>
        private PromptSetFromDynamicList(bool allDisabled, genrap.odl.intf.types.query.ExtendedEnv env, string forExpr, string columnExpr, string forExprIdent)
        {
            this.hash = 0;
            this.allDisabled = allDisabled;
            this.env = env;
            this.forExpr = forExpr;
            this.columnExpr = columnExpr;
            this.forExprIdent = forExprIdent;
        }
        /// <summary>
        /// Checks the four reference arguments in order, env first, and fails
        /// SchemaException.ensure at the first null. allDisabled needs no check, so its ensure is
        /// always given true.
        /// </summary>
        public static PromptSetFromDynamicList create(bool allDisabled, genrap.odl.intf.types.query.ExtendedEnv env, string forExpr, string columnExpr, string forExprIdent)
        {
            SchemaException.ensure(true);
            int genrap_temp_cond9;
            if (env == null)
            {
                genrap_temp_cond9 = 0;
            }
            else
            {
                genrap_temp_cond9 = 1;
            }
            SchemaException.ensure(genrap_temp_cond9 != 0);
            int genrap_temp_cond10;
            if (forExpr == null)
            {
                genrap_temp_cond10 = 0;
            }
            else
            {
                genrap_temp_cond10 = 1;
            }
            SchemaException.ensure(genrap_temp_cond10 != 0);
            int genrap_temp_cond11;
            if (columnExpr == null)
            {
                genrap_temp_cond11 = 0;
            }
            else
            {
                genrap_temp_cond11 = 1;
            }
            SchemaException.ensure(genrap_temp_cond11 != 0);
            int genrap_temp_cond12;
            if (forExprIdent == null)
            {
                genrap_temp_cond12 = 0;
            }
            else
            {
                genrap_temp_cond12 = 1;
            }
            SchemaException.ensure(genrap_temp_cond12 != 0);
            // Only reached once all four checks pass.
            return new PromptSetFromDynamicList(allDisabled, env, forExpr, columnExpr, forExprIdent);
        }
        public virtual bool getAllDisabled()
        {
            return allDisabled;
        }
        public virtual genrap.odl.intf.types.query.ExtendedEnv getEnv()
        {
            return env;
        }
        public virtual string getForExpr()
        {
            return forExpr;
        }
        public virtual string getColumnExpr()
        {
            return columnExpr;
        }
        public virtual string getForExprIdent()
        {
            return forExprIdent;
        }
        /// <summary>
        /// Copies every other field unchanged; they were checked when this instance was built, so
        /// only the flag differs.
        /// </summary>
        public virtual PromptSetFromDynamicList setAllDisabled(bool allDisabled)
        {
            SchemaException.ensure(true);
            return new PromptSetFromDynamicList(allDisabled, env, forExpr, columnExpr, forExprIdent);
        }
        /// <summary>
        /// Each setter returns a new object, leaves this one unchanged, and rejects null just as
        /// create does.
        /// </summary>
        public virtual PromptSetFromDynamicList setEnv(genrap.odl.intf.types.query.ExtendedEnv env)
        {
            int genrap_temp_cond13;
            if (env == null)
            {
                genrap_temp_cond13 = 0;
            }
            else
            {
                genrap_temp_cond13 = 1;
            }
            SchemaException.ensure(genrap_temp_cond13 != 0);
            return new PromptSetFromDynamicList(allDisabled, env, forExpr, columnExpr, forExprIdent);
        }
        public virtual PromptSetFromDynamicList setForExpr(string forExpr)
        {
            int genrap_temp_cond14;
            if (forExpr == null)
            {
                genrap_temp_cond14 = 0;
            }
            else
            {
                genrap_temp_cond14 = 1;
            }
            SchemaException.ensure(genrap_temp_cond14 != 0);
            return new PromptSetFromDynamicList(allDisabled, env, forExpr, columnExpr, forExprIdent);
        }
        public virtual PromptSetFromDynamicList setColumnExpr(string columnExpr)
        {
            int genrap_temp_cond15;
            if (columnExpr == null)
            {
                genrap_temp_cond15 = 0;
            }
            else
            {
                genrap_temp_cond15 = 1;
            }
            SchemaException.ensure(genrap_temp_cond15 != 0);
            return new PromptSetFromDynamicList(allDisabled, env, forExpr, columnExpr, forExprIdent);
        }
        public virtual PromptSetFromDynamicList setForExprIdent(string forExprIdent)
        {
            int genrap_temp_cond16;
            if (forExprIdent == null)
            {
                genrap_temp_cond16 = 0;
            }
            else
            {
                genrap_temp_cond16 = 1;
            }
            SchemaException.ensure(genrap_temp_cond16 != 0);
            return new PromptSetFromDynamicList(allDisabled, env, forExpr, columnExpr, forExprIdent);
        }
        /// <summary>
        /// The is test rejects null and other types before eq runs, so eq's own null check is
        /// reached only by direct callers.
        /// </summary>
        public override bool Equals(object obj)
        {
            int genrap_temp_and4 = 0;
            if (obj is PromptSetFromDynamicList)
            {
                if (eq((PromptSetFromDynamicList)obj))
                {
                    genrap_temp_and4 = 1;
                }
            }
            return genrap_temp_and4 != 0;
        }
        /// <summary>
        /// A null argument gives false and the same reference gives true without looking at fields.
        /// Otherwise the flag, env, forExpr, columnExpr and forExprIdent are compared in that
        /// order.
        /// </summary>
        public virtual bool eq(PromptSetFromDynamicList obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // genrap_temp_or17 holds the running result, and once it drops to 0 every later block
            // is skipped. For example, two values that differ only in allDisabled never reach
            // eqEnv.
            int genrap_temp_or17 = 1;
            if (!eqAllDisabled(this, obj))
            {
                genrap_temp_or17 = 0;
            }
            int genrap_temp_and5 = 0;
            if (genrap_temp_or17 != 0)
            {
                if ((!eqEnv(this, obj)))
                {
                    genrap_temp_or17 = 0;
                }
                else
                {
                    genrap_temp_or17 = 1;
                }
            }
            if (genrap_temp_or17 != 0)
            {
                if ((!eqForExpr(this, obj)))
                {
                    genrap_temp_or17 = 0;
                }
                else
                {
                    genrap_temp_or17 = 1;
                }
            }
            if (genrap_temp_or17 != 0)
            {
                if ((!eqColumnExpr(this, obj)))
                {
                    genrap_temp_or17 = 0;
                }
                else
                {
                    genrap_temp_or17 = 1;
                }
            }
            if (genrap_temp_or17 != 0)
            {
                if ((!eqForExprIdent(this, obj)))
                {
                    genrap_temp_or17 = 0;
                }
                else
                {
                    genrap_temp_or17 = 1;
                }
            }
            if (genrap_temp_or17 != 0)
            {
                genrap_temp_and5 = 1;
            }
            return genrap_temp_and5 != 0;
        }
        /// <summary>
        /// Booleans have no null case, so this helper is a direct == test, unlike the four
        /// reference helpers below.
        /// </summary>
        private static bool eqAllDisabled(PromptSetFromDynamicList o1, PromptSetFromDynamicList o2)
        {
            bool l = o1.getAllDisabled();
            bool r = o2.getAllDisabled();
            return l == r;
        }
        /// <summary>
        /// Both null counts as equal and exactly one null as unequal. Two non-null envs are
        /// compared through l.eq(r).
        /// </summary>
        private static bool eqEnv(PromptSetFromDynamicList o1, PromptSetFromDynamicList o2)
        {
            genrap.odl.intf.types.query.ExtendedEnv l = o1.getEnv();
            genrap.odl.intf.types.query.ExtendedEnv r = o2.getEnv();
            int genrap_temp_cond18;
            if (l == null)
            {
                if (r != null)
                {
                    genrap_temp_cond18 = 0;
                }
                else
                {
                    genrap_temp_cond18 = 1;
                }
            }
            else if ((r == null) || (!l.eq(r)))
            {
                genrap_temp_cond18 = 0;
            }
            else
            {
                genrap_temp_cond18 = 1;
            }
            return genrap_temp_cond18 != 0;
        }
        /// <summary>
        /// Same null handling as eqEnv, but non-null strings are compared by StringImpl.equals.
        /// </summary>
        private static bool eqForExpr(PromptSetFromDynamicList o1, PromptSetFromDynamicList o2)
        {
            string l = o1.getForExpr();
            string r = o2.getForExpr();
            int genrap_temp_cond19;
            if (l == null)
            {
                if (r != null)
                {
                    genrap_temp_cond19 = 0;
                }
                else
                {
                    genrap_temp_cond19 = 1;
                }
            }
            else if ((r == null) || (!StringImpl.equals(l, r)))
            {
                genrap_temp_cond19 = 0;
            }
            else
            {
                genrap_temp_cond19 = 1;
            }
            return genrap_temp_cond19 != 0;
        }
        /// <summary>
        /// Same string comparison as eqForExpr, applied to columnExpr.
        /// </summary>
        private static bool eqColumnExpr(PromptSetFromDynamicList o1, PromptSetFromDynamicList o2)
        {
            string l = o1.getColumnExpr();
            string r = o2.getColumnExpr();
            int genrap_temp_cond20;
            if (l == null)
            {
                if (r != null)
                {
                    genrap_temp_cond20 = 0;
                }
                else
                {
                    genrap_temp_cond20 = 1;
                }
            }
            else if ((r == null) || (!StringImpl.equals(l, r)))
            {
                genrap_temp_cond20 = 0;
            }
            else
            {
                genrap_temp_cond20 = 1;
            }
            return genrap_temp_cond20 != 0;
        }
        /// <summary>
        /// Same string comparison as eqForExpr, applied to forExprIdent.
        /// </summary>
        private static bool eqForExprIdent(PromptSetFromDynamicList o1, PromptSetFromDynamicList o2)
        {
            string l = o1.getForExprIdent();
            string r = o2.getForExprIdent();
            int genrap_temp_cond21;
            if (l == null)
            {
                if (r != null)
                {
                    genrap_temp_cond21 = 0;
                }
                else
                {
                    genrap_temp_cond21 = 1;
                }
            }
            else if ((r == null) || (!StringImpl.equals(l, r)))
            {
                genrap_temp_cond21 = 0;
            }
            else
            {
                genrap_temp_cond21 = 1;
            }
            return genrap_temp_cond21 != 0;
        }
        /// <summary>
        /// Builds one line of the form {allDisabled=false, env=..., forExpr=..., columnExpr=...,
        /// forExprIdent=...}, with env appended as an object.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("{");
            res.append("allDisabled=");
            res.append(getAllDisabled());
            res.append(", ");
            res.append("env=");
            res.append((object)getEnv());
            res.append(", ");
            res.append("forExpr=");
            res.append(getForExpr());
            res.append(", ");
            res.append("columnExpr=");
            res.append(getColumnExpr());
            res.append(", ");
            res.append("forExprIdent=");
            res.append(getForExprIdent());
            res.append("}");
            return res.ToString();
        }
        public override int GetHashCode()
        {
            // Every field other than hash is readonly, so the first computed value stays valid and
            // later calls return it directly.
            if (this.hash == 0)
            {
                int res = TYPE_HASH;
                // The two constants are bitwise complements (-58855443 equals ~58855442), so the
                // results for false and true differ in every bit at this step.
                res ^= (!this.allDisabled ? 58855442 : -58855443);
                // Each remaining field adds its own fixed constant to its hash before the XOR, so
                // an equal hash in two fields does not cancel out.
                res ^= 1227375005 + env.GetHashCode();
                res ^= 1212681998 + StringImpl.hashCode(forExpr);
                res ^= 94603195 + StringImpl.hashCode(columnExpr);
                res ^= 1501617026 + StringImpl.hashCode(forExprIdent);
                // A mix that lands on 0 is replaced by TYPE_HASH, because storing 0 would look
                // like an empty cache and force recomputation on every call.
                this.hash = res != 0 ? res : TYPE_HASH;
            }
            return this.hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            object tempRetVal193 = null;
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            tempRetVal193 = base.MemberwiseClone();
            return tempRetVal193;
        }
    }
}
