/*
 * Pairs an expression string with an id string as an immutable value. create and both set methods
 * check with SchemaException.ensure that the strings are non-null, and each set method returns a
 * new instance with one string replaced. Equality compares both strings by content, and the hash
 * combines both string hashes and is cached after the first call.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
#pragma warning disable 109
#pragma warning disable 219
#pragma warning disable 162
namespace genrap.logic.intf.appliers{
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AddExpressionCmd:schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 298457217;
		private int hash;
		private readonly System.String expr;
		private readonly System.String id;
		
		/// <summary>
		/// Private, so all construction goes through create or a set method, which do the null
		/// checks.
		/// </summary>
		private AddExpressionCmd(System.String expr, System.String id)		{
			
			hash = 0;
			this.expr = expr;
			this.id = id;
		}
		
		public static genrap.logic.intf.appliers.AddExpressionCmd create(System.String expr, System.String id)		{
			
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(id != null);
			return new AddExpressionCmd(expr, id);
		}
		
		public virtual System.String getExpr()		{
			
			return expr;
		}
		
		public virtual System.String getId()		{
			
			return id;
		}
		
		/// <summary>
		/// Keeps the current id, replaces only the expression, and returns a fresh instance whose
		/// hash is uncached.
		/// </summary>
		public virtual genrap.logic.intf.appliers.AddExpressionCmd setExpr(System.String expr)		{
			
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new AddExpressionCmd(expr, id);
		}
		
		public virtual genrap.logic.intf.appliers.AddExpressionCmd setId(System.String id)		{
			
			schema.runtime.err.SchemaException.ensure(id != null);
			return new AddExpressionCmd(expr, id);
		}
		
		public override bool Equals(System.Object obj)		{
			
			return obj is genrap.logic.intf.appliers.AddExpressionCmd && eq((genrap.logic.intf.appliers.AddExpressionCmd) obj);
		}
		
		public virtual bool eq(genrap.logic.intf.appliers.AddExpressionCmd obj)		{
			
			if (obj == null)				return false;
			if ((System.Object) this == (System.Object) obj)				return true;
			// Both strings must be equal by content; the id is compared only if the expressions
			// match.
			return AddExpressionCmd.eqExpr(this, obj) && AddExpressionCmd.eqId(this, obj);
		}
		
		private static bool eqExpr(genrap.logic.intf.appliers.AddExpressionCmd o1, genrap.logic.intf.appliers.AddExpressionCmd o2)		{
			
			System.String a = o1.getExpr();
			System.String b = o2.getExpr();
			// Also handles null on either side, with two nulls counting as equal.
			return a == null?b == null:b != null && com.ms.vjsharp.lang.StringImpl.equals(a, b);
		}
		
		private static bool eqId(genrap.logic.intf.appliers.AddExpressionCmd o1, genrap.logic.intf.appliers.AddExpressionCmd o2)		{
			
			System.String a = o1.getId();
			System.String b = o2.getId();
			return a == null?b == null:b != null && com.ms.vjsharp.lang.StringImpl.equals(a, b);
		}
		
		/// <summary>
		/// Produces text such as {expr=a+b, id=x1}, with the strings written unquoted.
		/// </summary>
		public override System.String ToString()		{
			
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("{");
			b.Append("expr=");
			b.Append(getExpr());
			b.Append(", ");
			b.Append("id=");
			b.Append(getId());
			b.Append("}");
			
			return b.ToString();
		}
		
		public override int GetHashCode()		{
			
			if (hash == 0)			{
				int h__ = TYPE_HASH;
				// Each string's hash gets a fixed offset before the XOR. expr and id use different
				// offsets, so swapping the two strings usually changes the hash.
				h__ = h__ ^ (com.ms.vjsharp.lang.StringImpl.hashCode(expr) + -606070971);
				h__ = h__ ^ (com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469);
				// A zero result is replaced by TYPE_HASH so zero keeps meaning "not yet computed".
				hash = h__ != 0?h__:TYPE_HASH;
			}
			
			return hash;
		}
		/// <summary>
		/// Public method hiding the inherited protected MemberwiseClone. It returns a shallow copy
		/// that shares both strings and the cached hash.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()		{
			
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
