/*
 * Holds a text string and a boolean ascending flag as one immutable value. Instances are made by
 * create and changed only by set methods that return new instances, and the receiver is never
 * altered. Equality compares the text with the runtime's StringImpl.equals and the flags with ==.
 * The hash code is mixed from both fields on first request and cached, which depends on the text
 * having passed the null check.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
namespace genrap.odl.intf.types.query
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OrderText : schema.runtime.datatypes.ImmObject
	{
		private static readonly int TYPE_HASH = 1612384635;
		private int hash;
		/// <summary>
		/// Compared and hashed with the runtime's StringImpl helpers.
		/// </summary>
		private readonly System.String text;
		private readonly bool ascending;
		private OrderText(System.String text, bool ascending) : base()
		{
			this.hash = 0;
			this.text = text;
			this.ascending = ascending;
		}
		public static genrap.odl.intf.types.query.OrderText create(System.String text, bool ascending)
		{
			// The text is required, because GetHashCode hashes it without a null test.
			schema.runtime.err.SchemaException.ensure((text) != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.odl.intf.types.query.OrderText(text, ascending);
		}
		public virtual System.String getText()
		{
			return text;
		}
		public virtual bool getAscending()
		{
			return ascending;
		}
		public virtual genrap.odl.intf.types.query.OrderText setText(System.String text)
		{
			schema.runtime.err.SchemaException.ensure((text) != null);
			// Returns a copy with the new text and the current flag.
			return new genrap.odl.intf.types.query.OrderText(text, ascending);
		}
		public virtual genrap.odl.intf.types.query.OrderText setAscending(bool ascending)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.odl.intf.types.query.OrderText(text, ascending);
		}
		public override bool Equals(System.Object obj)
		{
			return ((obj is genrap.odl.intf.types.query.OrderText) && eq((genrap.odl.intf.types.query.OrderText)obj));
		}
		public virtual bool eq(genrap.odl.intf.types.query.OrderText obj)
		{
			if ((object)obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return (((eqText(this, obj)) && (eqAscending(this, obj))));
		}
		private static bool eqText(genrap.odl.intf.types.query.OrderText o1, genrap.odl.intf.types.query.OrderText o2)
		{
			System.String v1 = o1.getText();
			System.String v2 = o2.getText();
			// Null texts match only each other; otherwise StringImpl.equals compares the contents.
			if ((object)v1 == null)
			{
				if ((object)v2 != null)
				{
					return false;
				}
			}
			else if ((object)v2 == null || !(com.ms.vjsharp.lang.StringImpl.equals(v1, v2)))
			{
				return false;
			}
			return true;
		}
		private static bool eqAscending(genrap.odl.intf.types.query.OrderText o1, genrap.odl.intf.types.query.OrderText o2)
		{
			bool v1 = o1.getAscending();
			bool v2 = o2.getAscending();
			return ((v1 == v2));
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("text=");
			buf.Append((this.getText()));
			buf.Append(", ");
			buf.Append("ascending=");
			// Produces text such as {text=..., ascending=false}, with the flag in lowercase.
			buf.Append((this.getAscending() ? "true" : "false"));
			buf.Append("}");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hash_l = TYPE_HASH;
				// XORs the seed with (text hash + constant), since + binds tighter than ^;
				// unchecked lets the sum wrap.
				hash_l = unchecked(hash_l ^ com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115);
				// Uses the same pair of flag constants as OrderExpr, so the flag shifts the hash
				// the same way in both types.
				hash_l = unchecked(hash_l ^ ((!ascending) ? -758789001 : 758789000));
				// A zero result becomes TYPE_HASH, so the cache never stores zero.
				this.hash = ((hash_l) != 0) ? hash_l : TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Calls the runtime clone hook, then returns the base class's shallow copy.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
