/*
 * Pairs an expression with the formatting to apply to it, as an immutable value. create and both
 * setters require each part to be non-null. Each setter returns a new FormatExpr with one part
 * replaced and leaves the receiver unchanged. Equality compares both parts through their own eq
 * methods, and the hash combines both parts' hashes once and caches the result.
 */
using ocean.common;

using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;


namespace genrap.reportschema.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FormatExpr : ImmObject
    {
        private const int TYPE_HASH = -1978126676;
        /// <summary>
        /// Lazily computed hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        private readonly Expr expr;
        private readonly Formatting formatting;
        
        /// <summary>
        /// Does no checks itself. Every caller here checks for null first, which lets GetHashCode
        /// call GetHashCode on both parts without guards.
        /// </summary>
        private FormatExpr(Expr expr, Formatting formatting)
        {
            hash = 0;
			
            this.expr = expr;
            this.formatting = formatting;
        }
        
        public static FormatExpr create(Expr expr, Formatting formatting)
        {
            SchemaException.ensure(expr != null);
            SchemaException.ensure(formatting != null);
            return new FormatExpr(expr, formatting);
        }
        
        public /*virtual*/ Expr getExpr()
        {
            return this.expr;
        }
        
        public /*virtual*/ Formatting getFormatting()
        {
            return this.formatting;
        }
        
        public /*virtual*/ FormatExpr setExpr(Expr expr)
        {
            SchemaException.ensure(expr != null);
            // Builds a new instance, so the receiver and its cached hash stay valid.
            return new FormatExpr(expr, this.formatting);
        }
        
        public /*virtual*/ FormatExpr setFormatting(Formatting formatting)
        {
            SchemaException.ensure(formatting != null);
            return new FormatExpr(this.expr, formatting);
        }
        
        public override bool Equals(Object obj)
        {
            return ((obj is FormatExpr) && eq((FormatExpr)obj)) ? true : false;
        }

        public /*virtual*/ bool eq(FormatExpr obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((Object)this == (Object)obj)
            {
                return true;
            }
            // Both parts must match. eqFormatting runs only when eqExpr succeeds.
            return (eqExpr(this, obj) && eqFormatting(this, obj)) ? true : false;
        }

        private static bool eqExpr(FormatExpr o1, FormatExpr o2)
        {
            Expr e1 = o1.getExpr();
            Expr e2 = o2.getExpr();
            // Two nulls count as equal and a single null as unequal; otherwise Expr.eq decides.
            return ((e1 == null) ? (e2 == null) : ((e2 == null) ? false : e1.eq(e2))) ? true : false;
        }

        private static bool eqFormatting(FormatExpr o1, FormatExpr o2)
        {
            Formatting e1 = o1.getFormatting();
            Formatting e2 = o2.getFormatting();
            return ((e1 == null) ? (e2 == null) : ((e2 == null) ? false : e1.eq(e2))) ? true : false;
        }
        
        public override String ToString()
        {
            StringBuffer result = new StringBuffer();
            
            result.append("{");
            result.append("expr=");
            // Renders as {expr=..., formatting=...}, using each part's ToString.
            result.append((Object)getExpr());
            result.append(", ");
            result.append("formatting=");
            result.append((Object)getFormatting());
            result.append("}");
            
            return result.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result1 = TYPE_HASH;
                // Each part's hash is offset by its own constant before the XOR, so a part's
                // contribution depends on which slot it fills.
                result1 ^= this.expr.GetHashCode() + -606070971;
                result1 ^= this.formatting.GetHashCode() + -1769695051;
                // Caches the result, swapping a zero for TYPE_HASH so the zero check keeps
                // working.
                this.hash = (result1 == 0) ? TYPE_HASH : result1;
            }
            return this.hash;
        }

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public /*virtual*/ Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
