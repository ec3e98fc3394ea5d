/*
 * Pairs a grid column and an expression dictionary with a non-null string name in an immutable
 * value object. create rejects any null argument, and each set method checks its argument and
 * builds a new instance rather than changing the receiver. Equality and hashing cover all three
 * fields, with the name compared and hashed by its string contents. The hash is computed lazily
 * and cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema.document {
    using SchemaException = schema.runtime.err.SchemaException;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NamedCol : schema.runtime.datatypes.ImmObject {

        private const int TYPE_HASH = 1905663911;
        /// <summary>
        /// Zero marks the hash as not yet computed; GetHashCode avoids ever storing a real zero.
        /// </summary>
        private int hash;

        private readonly genrap.odl.intf.types.query.ExprDict exprDict;
        private readonly RSGridColumn col;
        private readonly string name;

        private NamedCol(genrap.odl.intf.types.query.ExprDict exprDict, RSGridColumn col, string name){
            hash = 0;
            this.exprDict = exprDict;
            this.col = col;
            this.name = name;
        }

        /// <summary>
        /// The private constructor does no checking, so this method and the set methods are where
        /// the non-null rule is enforced.
        /// </summary>
        public static NamedCol create(genrap.odl.intf.types.query.ExprDict exprDict, RSGridColumn col, string name){
            SchemaException.ensure(exprDict != null);
            SchemaException.ensure(col != null);
            SchemaException.ensure(name != null);
            return new NamedCol(exprDict, col, name);
        }

        public virtual genrap.odl.intf.types.query.ExprDict getExprDict(){
            return exprDict;
        }

        public virtual RSGridColumn getCol(){
            return col;
        }

        public virtual string getName(){
            return name;
        }

        public virtual NamedCol setExprDict(genrap.odl.intf.types.query.ExprDict exprDict){
            SchemaException.ensure(exprDict != null);
            return new NamedCol(exprDict, col, name);
        }

        public virtual NamedCol setCol(RSGridColumn col){
            SchemaException.ensure(col != null);
            return new NamedCol(exprDict, col, name);
        }

        public virtual NamedCol setName(string name){
            SchemaException.ensure(name != null);
            return new NamedCol(exprDict, col, name);
        }

        public override bool Equals(object obj){
            return ((obj is NamedCol) && eq((NamedCol)obj));
        }

        public virtual bool eq(NamedCol obj){
            if(obj == null) return false;
            if(this == obj) return true;
            // Stops at the first unequal field, checking the dictionary first, then the column,
            // then the name.
            return (eqExprDict(this, obj)
                    && eqCol(this, obj)
                    && eqName(this, obj));
        }

        private static bool eqExprDict(NamedCol o1, NamedCol o2){
            genrap.odl.intf.types.query.ExprDict e1 = o1.getExprDict();
            genrap.odl.intf.types.query.ExprDict e2 = o2.getExprDict();
            return ((e1 == null) ? (e2 == null) : ((e2 != null) && e1.eq(e2)));
        }

        private static bool eqCol(NamedCol o1, NamedCol o2){
            RSGridColumn v1 = o1.getCol();
            RSGridColumn v2 = o2.getCol();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
        }

        private static bool eqName(NamedCol o1, NamedCol o2){
            string v1 = o1.getName();
            string v2 = o2.getName();
            // Names are compared by content through StringImpl.equals, so two separately built
            // strings with the same characters are equal.
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && StringImpl.equals(v1, (object)v2)));
        }

        public override string ToString(){
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("exprDict=");
            buf.append((object)getExprDict());
            buf.append(", ");
            buf.append("col=");
            buf.append((object)getCol());
            buf.append(", ");
            buf.append("name=");
            // The name is appended as a string, unlike the other two fields, which go through the
            // object overload.
            buf.append(getName());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode(){
            if(hash == 0){
                int h = TYPE_HASH;
                h ^= exprDict.GetHashCode()+870935707;
                h ^= col.GetHashCode()+1227373104;
                // Hashes the name by its characters, matching the content comparison in eqName, so
                // equal names give equal contributions.
                h ^= StringImpl.hashCode(name)+-605825061;
                // A zero result is swapped for TYPE_HASH so that the cache test above does not
                // treat the stored value as missing.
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
