/*
 * Describes a function used as a table source: a FunctionRef, its alias string, its CExprs
 * arguments and a Columns value named marks. All four are required. CTableSource.mkFunction builds
 * one and wraps it as that union's function case. create checks every field for null, and each set
 * method checks its own argument, so the private constructor only receives checked values. eq
 * compares the four fields in order, and GetHashCode folds all four into a value cached in hash.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using genrap.odl.intf.types.expr;
using java.lang;
using Boolean = System.Boolean;
namespace genrap.odl_sql.engine.planner.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DbFunction : ImmObject
    {
        private const int TYPE_HASH = - 69311850;
        /// <summary>
        /// Cached hash. 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly FunctionRef func;
        private readonly System.String functionAlias;
        private readonly CExprs args;
        private readonly Columns marks;
        
        /// <summary>
        /// Stores arguments without checks; create and the setters validate them first.
        /// </summary>
        private DbFunction(FunctionRef func, System.String functionAlias, CExprs args, Columns marks)
        {
            this.hash = 0;
            this.func = func;
            this.functionAlias = functionAlias;
            this.args = args;
            this.marks = marks;
        }

        /// <summary>
        /// Every argument must be non-null, because GetHashCode later dereferences all four fields
        /// without checks.
        /// </summary>
        public static DbFunction create(FunctionRef func, System.String functionAlias, CExprs args, Columns marks)
        {
            schema.runtime.err.SchemaException.ensure(func != null);
            schema.runtime.err.SchemaException.ensure(functionAlias != null);
            schema.runtime.err.SchemaException.ensure(args != null);
            schema.runtime.err.SchemaException.ensure(marks != null);
            return new DbFunction(func, functionAlias, args, marks);
        }
        
        public virtual FunctionRef getFunc()
        {
            return this.func;
        }
        
        public virtual System.String getFunctionAlias()
        {
            return this.functionAlias;
        }
        
        public virtual CExprs getArgs()
        {
            return this.args;
        }
        
        public virtual Columns getMarks()
        {
            return this.marks;
        }
        
        /// <summary>
        /// Returns a changed copy; this instance keeps its old func and its cached hash.
        /// </summary>
        public virtual DbFunction setFunc(FunctionRef func)
        {
            schema.runtime.err.SchemaException.ensure(func != null);
            return new DbFunction(func, this.functionAlias, this.args, this.marks);
        }
        
        public virtual DbFunction setFunctionAlias(System.String functionAlias)
        {
            schema.runtime.err.SchemaException.ensure(functionAlias != null);
            return new DbFunction(this.func, functionAlias, this.args, this.marks);
        }
        
        public virtual DbFunction setArgs(CExprs args)
        {
            schema.runtime.err.SchemaException.ensure(args != null);
            return new DbFunction(this.func, this.functionAlias, args, this.marks);
        }
        
        public virtual DbFunction setMarks(Columns marks)
        {
            schema.runtime.err.SchemaException.ensure(marks != null);
            return new DbFunction(this.func, this.functionAlias, this.args, marks);
        }
        
        public override System.Boolean Equals(System.Object obj)
        {
            return obj is DbFunction && this.eq((DbFunction)obj);
        }
        
        public virtual System.Boolean eq(DbFunction obj)
        {
            if (obj == null)
                return false;
            if ((System.Object) this == (System.Object) obj)
                return true;
            // The && chain stops at the first differing field, checking func, then alias, then
            // args, then marks.
            return DbFunction.eqFunc(this, obj) && DbFunction.eqFunctionAlias(this, obj) && DbFunction.eqArgs(this, obj) && DbFunction.eqMarks(this, obj);
        }
        
        private static System.Boolean eqFunc(DbFunction o1, DbFunction o2)
        {
            FunctionRef v1 = o1.getFunc();
            FunctionRef v2 = o2.getFunc();
            return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
        }
        
        private static System.Boolean eqFunctionAlias(DbFunction o1, DbFunction o2)
        {
            System.String v1 = o1.getFunctionAlias();
            System.String v2 = o2.getFunctionAlias();
            // Aliases compare with ordinal, case-sensitive String.Equals, so "t1" and "T1" make
            // two unequal functions.
            return (v1 == null)?v2 == null:v2 != null && v1.Equals(v2);
        }
        
        private static System.Boolean eqArgs(DbFunction o1, DbFunction o2)
        {
            CExprs v1 = o1.getArgs();
            CExprs v2 = o2.getArgs();
            return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
        }
        
        private static System.Boolean eqMarks(DbFunction o1, DbFunction o2)
        {
            Columns v1 = o1.getMarks();
            Columns v2 = o2.getMarks();
            return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
        }
        
        /// <summary>
        /// Prints as {func=..., functionAlias=..., args=..., marks=...}.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer aux_buf = new StringBuffer();
            aux_buf.append("{");
            aux_buf.append("func=");
            aux_buf.append(this.getFunc());
            aux_buf.append(", ");
            aux_buf.append("functionAlias=");
            aux_buf.append(this.getFunctionAlias());
            aux_buf.append(", ");
            aux_buf.append("args=");
            aux_buf.append(this.getArgs());
            aux_buf.append(", ");
            aux_buf.append("marks=");
            aux_buf.append(this.getMarks());
            aux_buf.append("}");
            return aux_buf.ToString();
        }
        
        public override System.Int32 GetHashCode()
        {
            // Computed once and cached. A zero result is swapped for TYPE_HASH so this check stays
            // meaningful.
            if (this.hash == 0)
            {
                System.Int32 h_ = TYPE_HASH;
                h_ ^= this.func.GetHashCode() + - 606044140;
                // The alias goes through the J# string hash, as string fields do in CValue and
                // CTableSource. Every field's hash is offset by its own constant before the XOR.
                h_ ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.functionAlias) + - 937855480;
                h_ ^= this.args.GetHashCode() + - 606196179;
                h_ ^= this.marks.GetHashCode() + - 1601626122;
                this.hash = (h_ != 0)?h_:TYPE_HASH;
            }
            return this.hash;
        }
    }
}
