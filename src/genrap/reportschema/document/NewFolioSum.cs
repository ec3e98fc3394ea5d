/*
 * Combines a query variable reference with a folio sum kind into an immutable value object;
 * NewLocalExpr.mkFolioSum builds one through create and wraps it. create and each set method
 * require both fields to be non-null, and each set method returns a new instance. Equality
 * compares the two fields through their eq methods, and the hash is computed once and cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema.document {
    using SchemaException = schema.runtime.err.SchemaException;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NewFolioSum : schema.runtime.datatypes.ImmObject {

        private const int TYPE_HASH = -1071355390;
        private int hash;

        private readonly genrap.odl.intf.types.query.RSQueryVarRef expr;
        private readonly FolioSumKind kind;

        /// <summary>
        /// No validation happens here; create and the set methods check for null first.
        /// </summary>
        private NewFolioSum(genrap.odl.intf.types.query.RSQueryVarRef expr, FolioSumKind kind){
            hash = 0;
            this.expr = expr;
            this.kind = kind;
        }

        public static NewFolioSum create(genrap.odl.intf.types.query.RSQueryVarRef expr, FolioSumKind kind){
            SchemaException.ensure(expr != null);
            SchemaException.ensure(kind != null);
            return new NewFolioSum(expr, kind);
        }

        public virtual genrap.odl.intf.types.query.RSQueryVarRef getExpr(){
            return expr;
        }

        public virtual FolioSumKind getKind(){
            return kind;
        }

        /// <summary>
        /// Returns a new instance that keeps the current kind; the receiver is left unchanged.
        /// </summary>
        public virtual NewFolioSum setExpr(genrap.odl.intf.types.query.RSQueryVarRef expr){
            SchemaException.ensure(expr != null);
            return new NewFolioSum(expr, kind);
        }

        public virtual NewFolioSum setKind(FolioSumKind kind){
            SchemaException.ensure(kind != null);
            return new NewFolioSum(expr, kind);
        }

        public override bool Equals(object obj){
            return ((obj is NewFolioSum) && eq((NewFolioSum)obj));
        }

        public virtual bool eq(NewFolioSum obj){
            if(obj == null) return false;
            if(this == obj) return true;
            // Once the same-reference check has passed, expr is compared before kind.
            return (eqExpr(this, obj)
                    && eqKind(this, obj));
        }

        private static bool eqExpr(NewFolioSum o1, NewFolioSum o2){
            genrap.odl.intf.types.query.RSQueryVarRef v1 = o1.getExpr();
            genrap.odl.intf.types.query.RSQueryVarRef v2 = o2.getExpr();
            // Null on both sides counts as equal; v1.eq is called only when both values are
            // non-null.
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
        }

        private static bool eqKind(NewFolioSum o1, NewFolioSum o2){
            FolioSumKind v1 = o1.getKind();
            FolioSumKind v2 = o2.getKind();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
        }

        public override string ToString(){
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("expr=");
            buf.append((object)getExpr());
            buf.append(", ");
            buf.append("kind=");
            buf.append((object)getKind());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode(){
            if(hash == 0){
                int h = TYPE_HASH;
                // expr and kind are dereferenced directly, relying on the non-null rule from
                // create and the set methods.
                h ^= expr.GetHashCode()+-606070971;
                h ^= kind.GetHashCode()+-605906716;
                // Stores TYPE_HASH in place of 0 so that the cached value is recognised on later
                // calls.
                hash = ((h != 0) ? h : TYPE_HASH);
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone(){
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
