/*
 * Pairs the text a user typed with a DoubleInputBody that records whether that text was read as a
 * valid double or rejected, and keeps both in one immutable value. Instances come only from create
 * or from the two setters. Each of these checks its argument with SchemaException.ensure and
 * builds a fresh object rather than changing the receiver. Equality compares the text by content
 * and the body through its eq method. The hash code mixes the same two parts and is cached after
 * first use.
 */
using System;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.dialog.types
{	
	public class DoubleInput : ImmObject
	{	
		private static readonly int TYPE_HASH = 29642329;
		
		/// <summary>
		/// Cached hash code; zero means not yet computed, which is why GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;
		
		private readonly System.String stringValue;
		private readonly genrap.ui.appLogic.dialog.types.DoubleInputBody body;
		
		/// <summary>
		/// Private, so the non-null checks in create and the setters cannot be skipped.
		/// </summary>
		private DoubleInput(System.String stringValue, genrap.ui.appLogic.dialog.types.DoubleInputBody body)
		{
			hash = 0;
			this.stringValue = stringValue;
			this.body = body;
		}
		public static genrap.ui.appLogic.dialog.types.DoubleInput create(System.String stringValue, genrap.ui.appLogic.dialog.types.DoubleInputBody body)
		{
			SchemaException.ensure(stringValue != null);
			SchemaException.ensure(body != null);
			return new genrap.ui.appLogic.dialog.types.DoubleInput(stringValue, body);
		}
		
		public virtual System.String getStringValue()
		{
			return stringValue;
		}
		public virtual genrap.ui.appLogic.dialog.types.DoubleInputBody getBody()
		{
			return body;
		}
		/// <summary>
		/// Returns a new instance that shares the current body; the receiver keeps its old text.
		/// </summary>
		public virtual genrap.ui.appLogic.dialog.types.DoubleInput setStringValue(System.String stringValue)
		{
			SchemaException.ensure(stringValue != null);
			return new genrap.ui.appLogic.dialog.types.DoubleInput(stringValue, body);
		}
		public virtual genrap.ui.appLogic.dialog.types.DoubleInput setBody(genrap.ui.appLogic.dialog.types.DoubleInputBody body)
		{
			SchemaException.ensure(body != null);
			return new genrap.ui.appLogic.dialog.types.DoubleInput(stringValue, body);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is genrap.ui.appLogic.dialog.types.DoubleInput && eq((genrap.ui.appLogic.dialog.types.DoubleInput) obj);
		}
		public virtual bool eq(genrap.ui.appLogic.dialog.types.DoubleInput obj)
		{
			if (obj == null)return false;
			if (this == (System.Object) obj)return true;
			// The body is compared only when the texts already match.
			return eqStringValue(this, (genrap.ui.appLogic.dialog.types.DoubleInput) obj) && eqBody(this, (genrap.ui.appLogic.dialog.types.DoubleInput) obj);
		}
		private static bool eqStringValue(genrap.ui.appLogic.dialog.types.DoubleInput o1, genrap.ui.appLogic.dialog.types.DoubleInput o2)
		{
			System.String s1 = o1.getStringValue();
			System.String s2 = o2.getStringValue();
			if (s1 == null)
			{
				if (s2 != null)return false;
			}
			else if (s2 == null || !Equals(s1, s2))return false;
			return true;
		}
		private static bool eqBody(genrap.ui.appLogic.dialog.types.DoubleInput o1, genrap.ui.appLogic.dialog.types.DoubleInput o2)
		{
			genrap.ui.appLogic.dialog.types.DoubleInputBody s1 = o1.getBody();
			genrap.ui.appLogic.dialog.types.DoubleInputBody s2 = o2.getBody();
			if (s1 == null)
			{
				if (s2 != null)return false;
			}
			else if (s2 == null || !s1.eq(s2))return false;
			return true;
		}
		
		/// <summary>
		/// Produces {stringValue=&lt;text&gt;, body=&lt;body&gt;}, with the body rendered by its
		/// own ToString.
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("stringValue=");
			sb.Append(getStringValue());
			sb.Append(", ");
			sb.Append("body=");
			sb.Append(getBody());
			sb.Append("}");
			
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from the type constant and folds in each field's hash plus a fixed offset
				// by XOR. A zero result is replaced with TYPE_HASH so the cache check above keeps
				// working.
				int hh = TYPE_HASH;
				hh = hh ^ (com.ms.vjsharp.lang.StringImpl.hashCode(stringValue) + -2022855536);
				hh = hh ^ (body.GetHashCode() + -606169358);
				hash = hh != 0?hh:TYPE_HASH;
			}
			return hash;
		}
	}
}
