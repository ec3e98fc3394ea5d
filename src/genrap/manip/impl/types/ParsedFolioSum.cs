/*
 * Pairs a ValueExpr with a FolioSumKind as an immutable value. create and the two setters check
 * their arguments with SchemaException.ensure before calling the unchecked private constructor.
 * Each setter returns a new instance that keeps the other field, leaving the original as it was.
 * eq compares both fields through their own eq methods, and the hash is built from both fields
 * once and then cached.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.odl.intf.types.expr;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParsedFolioSum : ImmObject
    {
        private const int TYPE_HASH = -1506926669;
        private int hash;
        private readonly ValueExpr expr;
        private readonly FolioSumKind kind;
        
        /// <summary>
        /// Makes no checks; create and the setters are its callers and check their arguments first.
        /// </summary>
        private ParsedFolioSum(ValueExpr expr,FolioSumKind kind)
        {
            this.hash = 0;
            this.expr = expr;
            this.kind = kind;
        }
        
        public static ParsedFolioSum create(ValueExpr expr,FolioSumKind kind)
        {
            SchemaException.ensure(expr!=null);
            SchemaException.ensure(kind!=null);
            return new ParsedFolioSum(expr,kind);
        }
        
        public virtual ValueExpr getExpr()
        {
            return expr;
        }
        
        public virtual FolioSumKind getKind()
        {
            return kind;
        }
        
        public virtual ParsedFolioSum setExpr(ValueExpr expr)
        {
            SchemaException.ensure(expr!=null);
            // The result shares this instance's kind and starts with hash zero, so its hash is
            // computed afresh.
            return new ParsedFolioSum(expr,this.kind);
        }
        
        public virtual ParsedFolioSum setKind(FolioSumKind kind)
        {
            SchemaException.ensure(kind!=null);
            return new ParsedFolioSum(this.expr,kind);
        }
        
        public override bool Equals(Object obj)
        {
            return ((obj is ParsedFolioSum)&&eq((ParsedFolioSum)obj));
        }
        
        public virtual bool eq(ParsedFolioSum obj)
        {
            if (obj==null)
            {
                return false;
            }
            if (this==obj)
            {
                return true;
            }
            // Compares the expression first, then the kind; the && stops at the first mismatch.
            return eqExpr(this,obj)&&eqKind(this,obj);
        }
        
        private static bool eqExpr(ParsedFolioSum o1,ParsedFolioSum o2)
        {
            ValueExpr v1 = o1.getExpr();
            ValueExpr v2 = o2.getExpr();
            // Two null fields count as equal and one null makes them unequal; otherwise
            // ValueExpr.eq decides.
            return v1==null?v2==null:v2!=null&&v1.eq(v2);
        }
        
        private static bool eqKind(ParsedFolioSum o1,ParsedFolioSum o2)
        {
            FolioSumKind v1 = o1.getKind();
            FolioSumKind v2 = o2.getKind();
            return v1==null?v2==null:v2!=null&&v1.eq(v2);
        }
        
        public override String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("expr").append("=");
            // Output looks like {expr=..., kind=...}, with each field rendered by its own
            // ToString.
            buf.append(getExpr()).append(", ");
            buf.append("kind").append("=");
            buf.append(getKind());
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode()
        {
            if (hash==0)
            {
                Int32 h = TYPE_HASH;
                
                // Each field's hash is offset by its own constant before the XOR; the calls need
                // non-null fields, which create and the setters check for.
                h = h^(-606070971+expr.GetHashCode());
                
                h = h^(-605906716+kind.GetHashCode());
                // Zero becomes TYPE_HASH because zero in the hash field marks the cache as empty.
                hash = h!=0?h:TYPE_HASH;
            }
            return hash;
        }
        
        [JavaFlags(4227077)]
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
