/*
 * Holds a call to a user function as a FunctionRef name plus CExprs arguments, both required.
 * Instances are built through create, which rejects nulls. setName and setArgs never change an
 * instance; they return a fresh one with that field replaced. Equality compares both fields
 * through their eq methods, and the hash is computed on first use and then cached.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using genrap.odl.intf.types.expr;
using java.lang;
using Boolean = System.Boolean;
namespace genrap.odl_sql.engine.planner.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CUserFunc : ImmObject
    {
        private const int TYPE_HASH = -1042606446;
        /// <summary>
        /// Cached hash. 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly FunctionRef name;
        private readonly CExprs args;
        
        /// <summary>
        /// Stores its arguments without checks; create and the two setters enforce that name and
        /// args are non-null before calling it.
        /// </summary>
        private CUserFunc(FunctionRef name, CExprs args)
        {
            this.hash = 0;
            this.name = name;
            this.args = args;
        }
        
        public static CUserFunc create(FunctionRef name, CExprs args)
        {
            schema.runtime.err.SchemaException.ensure(name != null);
            schema.runtime.err.SchemaException.ensure(args != null);
            return new CUserFunc(name, args);
        }

        public virtual FunctionRef getName()
        {
            return name;
        }
        
        public virtual CExprs getArgs()
        {
            return args;
        }
        
        /// <summary>
        /// Returns a new instance and leaves this one unchanged; the args reference is carried over
        /// as is.
        /// </summary>
        public virtual CUserFunc setName(FunctionRef name)
        {
            schema.runtime.err.SchemaException.ensure(name != null);
            return new CUserFunc(name, this.args);
        }
        
        /// <summary>
        /// Same pattern as setName: a new instance with the old name and the given args.
        /// </summary>
        public virtual CUserFunc setArgs(CExprs args)
        {
            schema.runtime.err.SchemaException.ensure(args != null);
            return new CUserFunc(this.name, args);
        }
        
        public override System.Boolean Equals(System.Object obj)
        {
            return obj is CUserFunc && this.eq((CUserFunc)obj);
        }
        
        public virtual System.Boolean eq(CUserFunc obj)
        {
            if (obj == null)
                return false;
            if ((System.Object) this == (System.Object) obj)
                return true;
            // Checks the name first, so args are compared only when the names already match.
            return CUserFunc.eqName(this, obj) && CUserFunc.eqArgs(this, obj);
        }
        
        private static System.Boolean eqName(CUserFunc o1, CUserFunc o2)
        {
            FunctionRef v1 = o1.getName();
            FunctionRef v2 = o2.getName();
            return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
        }
        
        private static System.Boolean eqArgs(CUserFunc o1, CUserFunc o2)
        {
            CExprs v1 = o1.getArgs();
            CExprs v2 = o2.getArgs();
            return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
        }
        
        /// <summary>
        /// Prints as {name=..., args=...}, using each field's own ToString.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer aux_buf = new StringBuffer();
            aux_buf.append("{");
            aux_buf.append("name=");
            aux_buf.append(this.getName());
            aux_buf.append(", ");
            aux_buf.append("args=");
            aux_buf.append(this.getArgs());
            aux_buf.append("}");
            return aux_buf.ToString();
        }
        
        public override System.Int32 GetHashCode()
        {
            // Computed once and cached. It dereferences name and args directly, relying on the
            // non-null rule that create and the setters enforce.
            if (this.hash == 0)
            {
                System.Int32 h_ = TYPE_HASH;
                // Each field's hash is shifted by its own constant before being XORed into
                // TYPE_HASH, so the same hash in name and args does not cancel out.
                h_ ^= this.name.GetHashCode() + - 605825061;
                h_ ^= this.args.GetHashCode() + - 606196179;
                // A combined hash of 0 is replaced by TYPE_HASH so the zero check above keeps
                // meaning "not computed".
                this.hash = (h_ != 0)?h_:TYPE_HASH;
            }
            return this.hash;
        }
    }
}
