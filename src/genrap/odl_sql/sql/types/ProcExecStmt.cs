/*
 * Wraps a single SqlProc in an immutable record. create and setProc both refuse null and return a
 * fresh instance. Equality goes through SqlProc.eq, and the hash is computed once and cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.sql.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ProcExecStmt : ImmObject
    {
        private const int TYPE_HASH = 1966811535;
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash = 0;
        private readonly SqlProc proc;

        private ProcExecStmt(SqlProc proc)
        {
            this.proc = proc;
        }

        public static ProcExecStmt create(SqlProc proc)
        {
            SchemaException.ensure(!(proc == null));
            return new ProcExecStmt(proc);
        }

        public virtual SqlProc getProc()
        {
            return proc;
        }

        /// <summary>
        /// Nothing is mutated here: it returns a new statement holding the given proc and leaves
        /// the receiver untouched.
        /// </summary>
        public virtual ProcExecStmt setProc(SqlProc proc)
        {
            SchemaException.ensure(!(proc == null));
            return new ProcExecStmt(proc);
        }

        public override bool Equals(object obj)
        {
            return obj is ProcExecStmt && this.eq((ProcExecStmt)obj);
        }

        public virtual bool eq(ProcExecStmt obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            return ProcExecStmt.eqProc(this, obj);
        }

        /// <summary>
        /// Compares the two procs, treating two nulls as equal and a single null as unequal, and
        /// otherwise calling SqlProc.eq.
        /// </summary>
        private static bool eqProc(ProcExecStmt o1, ProcExecStmt o2)
        {
            SqlProc v1 = o1.getProc();
            SqlProc v2 = o2.getProc();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Prints as {proc=...} with the proc's own text inside.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("proc=");
            buffer.append(this.getProc());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// XORs the proc's hash plus a fixed offset into TYPE_HASH. A zero result is swapped for
        /// TYPE_HASH so the cache slot is never left at zero. proc is used directly, relying on
        /// create and setProc having refused null.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int code = TYPE_HASH;
                code = code ^ (proc.GetHashCode() + -605749082);
                hash = code == 0 ? TYPE_HASH : code;
            }

            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone(this), then returns object.MemberwiseClone's shallow copy, which
        /// shares the proc and the cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
