/*
 * Wraps one expression string in an immutable command value. Both create and setExpr check that
 * the string is non-null through SchemaException.ensure before a new instance is built. Equality
 * and the cached hash depend on the string's characters rather than on its reference.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf.appliers
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	
	public class ChangeBarcodeIntoExprCmd:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 555625429;
		private int hash;

		private readonly System.String expr;

		private ChangeBarcodeIntoExprCmd(System.String expr)
		{
			hash = 0;
			this.expr = expr;
		}
		virtual public System.String getExpr()
		{
			return expr;
		}
		/// <summary>
		/// Returns a new command holding the given expression, and the receiver keeps its old one.
		/// </summary>
		virtual public ChangeBarcodeIntoExprCmd setExpr(System.String expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new ChangeBarcodeIntoExprCmd(expr);
		}
		public static ChangeBarcodeIntoExprCmd create(System.String expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new ChangeBarcodeIntoExprCmd(expr);
		}
		public  override bool Equals(System.Object obj)
		{
			return ((obj is ChangeBarcodeIntoExprCmd) && eq((ChangeBarcodeIntoExprCmd) obj));
		}
		virtual public bool eq(ChangeBarcodeIntoExprCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqExpr(this, obj);
		}
		private static bool eqExpr(ChangeBarcodeIntoExprCmd o1, ChangeBarcodeIntoExprCmd o2)
		{
			System.String v1 = o1.getExpr();
			System.String v2 = o2.getExpr();
			// The comparison uses String.Equals, so two distinct string objects with the same
			// characters make equal commands.
			return ((v1 == null)?v2 == null:v1.Equals(v2));
		}
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("expr=");
			sb.append(getExpr());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The Java-style string hash is added to a fixed offset and XORed into the seed.
				// This keeps the hash in step with the content comparison in eqExpr.
				h ^= (-606070971 + (expr == null?0:StringImpl.hashCode(expr)));
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
	} /* class ChangeBarcodeIntoExprCmd */
}
