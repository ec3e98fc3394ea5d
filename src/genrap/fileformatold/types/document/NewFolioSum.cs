/*
 * Defines NewFolioSum, an immutable value that pairs an RSQueryVarRef expression with a
 * FolioSumKind. Instances come only from create or the setters, and all of these reject null
 * fields. The setters return a new instance and leave this one unchanged. Equality compares both
 * fields through their eq methods, the hash is computed once and cached, and traverser and
 * constructor link the type to the schema runtime's read and build paths.
 */
using genrap.fileformatold;
using genrap.fileformatold.types;
using genrap.fileformatold.types.document;
using genrap.fileformatold.types.query;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;
namespace genrap.fileformatold.types.document
{
    //
    //   NewFolioSum.
    //
    public partial class NewFolioSum : ImmObject
    {
        /// <summary>
        /// Schema metadata for this type.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(NewFolioSum));
        
        public const string TYPE_NAME = "NewFolioSum";
        
        private const int TYPE_HASH = -1071355390;
        
        /// <summary>
        /// Cached hash code; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly RSQueryVarRef expr;
        
        private readonly FolioSumKind kind;
   
        /// <summary>
        /// Does no null checks of its own; create, setExpr and setKind check before calling it.
        /// </summary>
        private NewFolioSum(RSQueryVarRef expr,FolioSumKind kind)
        {
            this.hash = 0;
            this.expr = expr;
            this.kind = kind;
        }
        
        public static NewFolioSum create(RSQueryVarRef expr,FolioSumKind kind)
        {
            SchemaException.ensure(!(((object) expr) == null));
            SchemaException.ensure(!(((object) kind) == null));
            return new NewFolioSum(expr,kind);
        }
        
        public virtual RSQueryVarRef getExpr()
        {
            return this.expr;
        }
        
        public virtual FolioSumKind getKind()
        {
            return this.kind;
        }
        
        public virtual NewFolioSum setExpr(RSQueryVarRef expr)
        {
            SchemaException.ensure(!(((object) expr) == null));
            // The new instance starts with hash 0, so its hash is computed from scratch.
            return new NewFolioSum(expr,this.kind);
        }
        
        public virtual NewFolioSum setKind(FolioSumKind kind)
        {
            SchemaException.ensure(!(((object) kind) == null));
            return new NewFolioSum(this.expr,kind);
        }
        
        public override bool Equals(object obj)
        {
            // Only another NewFolioSum can be equal; null and objects of any other type give
            // false.
            return ((((obj is NewFolioSum)) && (this.eq(((NewFolioSum) obj))))?1:0) != 0;
        }
        
        public virtual bool eq(NewFolioSum obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if (((object) this == (object) obj))
            {
                return true;
            }
            return ((((NewFolioSum.eqExpr(this,obj)) && (NewFolioSum.eqKind(this,obj)))?1:0) != 0);
        }
        
        private static bool eqExpr(NewFolioSum o1,NewFolioSum o2)
        {
            RSQueryVarRef v1 = o1.getExpr();
            RSQueryVarRef v2 = o2.getExpr();
            // Each test becomes 0 or 1. The sum is nonzero when both values are non-null and eq,
            // or when both are null. One null and one non-null gives 0 + 0, so the result is
            // false.
            return ((((((v1 != null) && (v2 != null)) && (v1.eq(v2)))?1:0)) + (((v1 == null) && (v2 == null)?1:0))) != 0;
        }
        
        private static bool eqKind(NewFolioSum o1,NewFolioSum o2)
        {
            FolioSumKind v1 = o1.getKind();
            FolioSumKind v2 = o2.getKind();
            return ((((((v1 != null) && (v2 != null)) && (v1.eq(v2)))?1:0)) + (((v1 == null) && (v2 == null)?1:0))) != 0;
        }
        
        /// <summary>
        /// Produces text of the form {expr=X, kind=Y}, where X and Y are the two fields' own
        /// ToString results.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("expr=");
            buffer.append((object) this.getExpr());
            buffer.append(", ");
            buffer.append("kind=");
            buffer.append((object) this.getKind());
            buffer.append("}");
            return buffer.ToString();
        }
        
        public override int GetHashCode()
        {
            // The value is computed on the first call and stored, and later calls return the
            // stored value.
            if ((this.hash == 0))
            {
                int hashTemp = TYPE_HASH;
                // Each field's hash plus a fixed offset is XORed into the type seed, so both
                // fields affect the result.
                hashTemp ^= (this.expr.GetHashCode() + -606070971);
                hashTemp ^= (this.kind.GetHashCode() + -605906716);
                // A result of exactly 0 is replaced by TYPE_HASH, because 0 would read as not
                // cached and cause a recompute on every call.
                this.hash = ((hashTemp != 0)?hashTemp:TYPE_HASH);
            }
            return this.hash;
        }
        
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new NewFolioSum.FieldsTraverser(this));
        }
        
        public static NewFolioSum.Constr constructor()
        {
            return new NewFolioSum.Constr();
        }
    }
}
