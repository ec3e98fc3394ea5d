/*
 * Holds the outcome of handling a for-expression: an optional inlined ForExpr and a required
 * ForExprVal. create and setNewForExpr require the ForExprVal to be non-null, while the inlined
 * part may be null, which is why its accessor is named tryGet. Updates return new instances. eq
 * compares both parts with null-aware helpers, and the hash is cached lazily.
 */
using genrap.odl.intf.types.expr;
using schema.runtime.datatypes;
using schema.runtime.err;
using System;
using System.Text;
using com.ms.vjsharp.lang;
namespace genrap.odl.intf.types.query
{
	/// <summary>
	/// <tt>final[<i>obj</i>]</tt> denotes a constructed non-isolated immutable object.
	/// </summary>
	/// <seealso cref="schema.runtime.datatypes.ImmObject">ImmObject</seealso>
	public class ForExprRes : ImmObject
	{
		private const int TYPE_HASH = 1832511874;
	
		private int hash;
	
		private readonly ForExpr inlinedForExpr;
	
		private readonly ForExprVal newForExpr;
	
		private ForExprRes(ForExpr inlinedForExpr, ForExprVal newForExpr)
		{
			this.hash = 0;
			this.inlinedForExpr = inlinedForExpr;
			this.newForExpr = newForExpr;
		}
	
		/// <summary>
		/// Null for inlinedForExprOrNull is accepted and kept as it is; only newForExpr is checked.
		/// </summary>
		public static ForExprRes create(ForExpr inlinedForExprOrNull, ForExprVal newForExpr)
		{
			SchemaException.ensure(newForExpr != null);
			return new ForExprRes(inlinedForExprOrNull, newForExpr);
		}
	
		public virtual  ForExpr tryGetInlinedForExpr()
		{
			return inlinedForExpr;
		}
	
		public virtual  ForExprVal getNewForExpr()
		{
			return newForExpr;
		}
	
		public virtual  ForExprRes setInlinedForExpr(ForExpr inlinedForExprOrNull)
		{
			// No null check here, so clearing the inlined expression is allowed.
			return new ForExprRes(inlinedForExprOrNull, newForExpr);
		}
	
		public virtual  ForExprRes setNewForExpr(ForExprVal newForExpr)
		{
			SchemaException.ensure(newForExpr != null);
			return new ForExprRes(inlinedForExpr, newForExpr);
		}
	
		public  override bool Equals(System.Object obj)
		{
			return obj is ForExprRes && eq((ForExprRes) obj);
		}
	
		public virtual  bool eq(ForExprRes obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqInlinedForExpr(this, obj) && eqNewForExpr(this, obj);
		}
	
		private static bool eqInlinedForExpr(ForExprRes o1, ForExprRes o2)
		{
			ForExpr e1 = o1.tryGetInlinedForExpr();
			ForExpr e2 = o2.tryGetInlinedForExpr();
			// Null counts as equal only to null, so a result with an inlined expression never
			// equals one without.
			if (e1 == null)
			{
				return e2 == null;
			}
			return e2 != null && e1.eq(e2);
		}
	
		private static bool eqNewForExpr(ForExprRes o1, ForExprRes o2)
		{
			ForExprVal e1 = o1.getNewForExpr();
			ForExprVal e2 = o2.getNewForExpr();
			if (e1 == null)
			{
				return e2 == null;
			}
			return e2 != null && e1.eq(e2);
		}
	
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("inlinedForExpr=");
			sb.Append(SupportClass.StringSupport.valueOf(tryGetInlinedForExpr()));
			sb.Append(", ");
			sb.Append("newForExpr=");
			sb.Append(SupportClass.StringSupport.valueOf(getNewForExpr()));
			sb.Append("}");
			return sb.ToString();
		}
	
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// A null inlined expression contributes the bare constant 1382367299. A present
				// one adds its own hash to that constant before the XOR.
				h = h ^ (inlinedForExpr != null?inlinedForExpr.GetHashCode() + 1382367299:1382367299);
				h = h ^ newForExpr.GetHashCode() + 2116626926;
				// Storing TYPE_HASH for a zero result keeps the cached value from being mistaken
				// for the uncomputed state.
				hash = (h == 0)?TYPE_HASH:h;
			}
			return hash;
		}
	}
}
