/*
 * Immutable record of a rejected input: an error text and the raw text that caused it. create and
 * both setters insist on non-null strings through SchemaException.ensure, and each setter returns
 * a copy with one field replaced. Equality compares both strings by content. The hash mixes both
 * string hashes with fixed offsets and caches the result. DoubleInputBody and IntInput use this
 * type as their syntactically invalid payload.
 */
using System;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.dialog.types
{
	
	public class Invalid : ImmObject
	{
		private static readonly int TYPE_HASH = -670529065;
		
		private int hash;
		
		private readonly System.String error;
		private readonly System.String value;
		
		/// <summary>
		/// Performs no checks itself; the non-null rules live in create and the setters.
		/// </summary>
		private Invalid(System.String error, System.String value)
		{
			hash = 0;
			this.error = error;
			this.value = value;
		}
		public static genrap.ui.appLogic.dialog.types.Invalid create(System.String error, System.String value)
		{
			SchemaException.ensure(error != null);
			SchemaException.ensure(value != null);
			return new genrap.ui.appLogic.dialog.types.Invalid(error, value);
		}
		
		public virtual System.String getError()
		{
			return error;
		}
		public virtual System.String getValue()
		{
			return value;
		}
		public virtual genrap.ui.appLogic.dialog.types.Invalid setError(System.String error)
		{
			SchemaException.ensure(error != null);
			return new genrap.ui.appLogic.dialog.types.Invalid(error, value);
		}
		public virtual genrap.ui.appLogic.dialog.types.Invalid setValue(System.String value)
		{
			SchemaException.ensure(value != null);
			return new genrap.ui.appLogic.dialog.types.Invalid(error, value);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is genrap.ui.appLogic.dialog.types.Invalid && eq((genrap.ui.appLogic.dialog.types.Invalid) obj);
		}
		public virtual bool eq(genrap.ui.appLogic.dialog.types.Invalid obj)
		{
			if (obj == null)return false;
			if (this == (System.Object) obj)return true;
			// The error texts are compared first, and the values only if those match.
			return eqError(this, (genrap.ui.appLogic.dialog.types.Invalid) obj) && eqValue(this, (genrap.ui.appLogic.dialog.types.Invalid) obj);
		}
		private static bool eqError(genrap.ui.appLogic.dialog.types.Invalid o1, genrap.ui.appLogic.dialog.types.Invalid o2)
		{
			System.String s1 = o1.getError();
			System.String s2 = o2.getError();
			if (s1 == null)
			{
				if (s2 != null)return false;
			}
			else if (s2 == null || !Equals(s1, s2))return false;
			return true;
		}
		private static bool eqValue(genrap.ui.appLogic.dialog.types.Invalid o1, genrap.ui.appLogic.dialog.types.Invalid o2)
		{
			System.String s1 = o1.getValue();
			System.String s2 = o2.getValue();
			if (s1 == null)
			{
				if (s2 != null)return false;
			}
			else if (s2 == null || !Equals(s1, s2))return false;
			return true;
		}
		
		/// <summary>
		/// Renders as {error=&lt;error&gt;, value=&lt;value&gt;}.
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("error=");
			sb.Append(getError());
			sb.Append(", ");
			sb.Append("value=");
			sb.Append(getValue());
			sb.Append("}");
			
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each string's hash plus its own offset is XORed into the type constant. Zero is
				// replaced with TYPE_HASH because zero means not yet computed.
				int hh = TYPE_HASH;
				hh = hh ^ (com.ms.vjsharp.lang.StringImpl.hashCode(error) + -1608507720);
				hh = hh ^ (com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903);
				hash = hh != 0?hh:TYPE_HASH;
			}
			return hash;
		}
	}
}
