/*
 * Represents a call to a named scalar function with its argument expressions, held as an immutable
 * value. create checks that name and args are both non-null, and each set method returns a new
 * instance instead of changing this one. Equality compares the name by string value and the args
 * through SqlExprs.eq. GetHashCode mixes both into a value that is computed on first use and then
 * cached in the hash field, which stays valid because neither field can change.
 */
using System;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl.intf.types;
using genrap.odl.intf;
using com.ms.vjsharp.lang;
using ocean.common;
using com.ms.vjsharp.util;
using java.io;
using java.util;

namespace genrap.odl_sql.sql.types {
    public class ScalarFunction : ImmObject {
        
        private const int TYPE_HASH = 517347332;
        /// <summary>
        /// Filled lazily by GetHashCode; 0 means not yet computed.
        /// </summary>
        private int hash = 0;
        private readonly string name;
        private readonly SqlExprs args;
        
        /// <summary>
        /// Private so that every instance is built through create or a set method, which run the
        /// non-null checks.
        /// </summary>
        private ScalarFunction(string name, SqlExprs args) {
            this.name = name;
            this.args = args;
        }
        
        public static ScalarFunction create(string name, SqlExprs args) {
            SchemaException.ensure(name != null);
            SchemaException.ensure(args != null);
            return new ScalarFunction(name, args);
        }
        
        public virtual string getName() {
            return name;
        }
        public virtual SqlExprs getArgs() {
            return args;
        }
        
        public virtual ScalarFunction setName(string name) {
            SchemaException.ensure(name != null);
            // The new instance takes this instance's args reference as it is.
            return new ScalarFunction(name, this.args);
        }
        public virtual ScalarFunction setArgs(SqlExprs args) {
            SchemaException.ensure(args != null);
            return new ScalarFunction(this.name, args);
        }
        
        public override bool Equals(Object obj) {
            return obj is ScalarFunction && this.eq((ScalarFunction) obj);
        }
        
        /// <summary>
        /// A null argument gives false rather than throwing, and the same reference returns true
        /// before any field is compared.
        /// </summary>
        public virtual bool eq(ScalarFunction obj) {
            if (obj == null) {return false;}
            // 1. pointer comparison
            if (this == (Object)obj) {return true;}
            // 2. proper implem
            return ScalarFunction.eqName(this, obj)
                && ScalarFunction.eqArgs(this, obj);
        }
        
        private static bool eqName(ScalarFunction o1, ScalarFunction o2) {
            string val1 = o1.getName();
            string val2 = o2.getName();
            // Instances built through create always have a non-null name, so for them this comes
            // down to StringImpl.equals.
            return val1 == null ? val2 == null : val2 != null && StringImpl.equals(val1, val2);
        }
        private static bool eqArgs(ScalarFunction o1, ScalarFunction o2) {
            SqlExprs val1 = o1.getArgs();
            SqlExprs val2 = o2.getArgs();
            return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
        }
        
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("name=");sb.append(this.getName());
            sb.append(", ");
            sb.append("args=");sb.append(this.getArgs());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            // cache it only if there's a chance to result != 0
            if (hash == 0) {
                int result = TYPE_HASH;
                result ^= (StringImpl.hashCode(name) - 605825061);
                result ^= (args.GetHashCode() - 606196179);
                // A zero result is replaced by TYPE_HASH, so the stored value is never 0 and later
                // calls return it without recomputing.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        
        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone; the copy shares name and args and
        /// carries over any cached hash.
        /// </summary>
        public virtual Object MemberwiseClone() 
        {
            ObjectImpl.clone(this);
             return base.MemberwiseClone();
        }
    }
}
