/*
 * Immutable record of an int input that was parsed but rejected: an error text, the parsed number
 * and the text as typed. IntInput.mkSemInvalid builds one for its semantically invalid case. The
 * two strings must be non-null in create and in their setters, while the number is unconstrained.
 * Every setter returns a copy with one field changed. Equality checks error, value and strValue in
 * that order and stops at the first mismatch; the hash mixes all three and is cached.
 */
using System;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.dialog.types
{
	public class InvalidInt : ImmObject
	{
		private static readonly int TYPE_HASH = 161591960;
		
		private int hash;
		
		private readonly System.String error;
		private readonly int value;
		/// <summary>
		/// Kept beside the number, so entries for 7 and 07 with the same error differ in equality.
		/// </summary>
		private readonly System.String strValue;
		
		private InvalidInt(System.String error, int value, System.String strValue)
		{
			hash = 0;
			this.error = error;
			this.value = value;
			this.strValue = strValue;
		}
		public static genrap.ui.appLogic.dialog.types.InvalidInt create(System.String error, int value, System.String strValue)
		{
			SchemaException.ensure(error != null);
			SchemaException.ensure(true);
			SchemaException.ensure(strValue != null);
			return new genrap.ui.appLogic.dialog.types.InvalidInt(error, value, strValue);
		}
		
		public virtual System.String getError()
		{
			return error;
		}
		public virtual int getValue()
		{
			return value;
		}
		public virtual System.String getStrValue()
		{
			return strValue;
		}
		public virtual genrap.ui.appLogic.dialog.types.InvalidInt setError(System.String error)
		{
			SchemaException.ensure(error != null);
			return new genrap.ui.appLogic.dialog.types.InvalidInt(error, value, strValue);
		}
		/// <summary>
		/// Returns a copy holding the new number with the same error and text.
		/// </summary>
		public virtual genrap.ui.appLogic.dialog.types.InvalidInt setValue(int value)
		{
			SchemaException.ensure(true);
			return new genrap.ui.appLogic.dialog.types.InvalidInt(error, value, strValue);
		}
		public virtual genrap.ui.appLogic.dialog.types.InvalidInt setStrValue(System.String strValue)
		{
			SchemaException.ensure(strValue != null);
			return new genrap.ui.appLogic.dialog.types.InvalidInt(error, value, strValue);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is genrap.ui.appLogic.dialog.types.InvalidInt && eq((genrap.ui.appLogic.dialog.types.InvalidInt) obj);
		}
		public virtual bool eq(genrap.ui.appLogic.dialog.types.InvalidInt obj)
		{
			if (obj == null)return false;
			if (this == (System.Object) obj)return true;
			// Each helper runs only if the previous one returned true, so a differing error skips
			// both later comparisons.
			return eqError(this, (genrap.ui.appLogic.dialog.types.InvalidInt) obj) && eqValue(this, (genrap.ui.appLogic.dialog.types.InvalidInt) obj) && eqStrValue(this, (genrap.ui.appLogic.dialog.types.InvalidInt) obj);
		}
		private static bool eqError(genrap.ui.appLogic.dialog.types.InvalidInt o1, genrap.ui.appLogic.dialog.types.InvalidInt o2)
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
		private static bool eqValue(genrap.ui.appLogic.dialog.types.InvalidInt o1, genrap.ui.appLogic.dialog.types.InvalidInt o2)
		{
			int i1 = o1.getValue();
			int i2 = o2.getValue();
			return i1 == i2;
		}
		private static bool eqStrValue(genrap.ui.appLogic.dialog.types.InvalidInt o1, genrap.ui.appLogic.dialog.types.InvalidInt o2)
		{
			System.String s1 = o1.getStrValue();
			System.String s2 = o2.getStrValue();
			if (s1 == null)
			{
				if (s2 != null)return false;
			}
			else if (s2 == null || !Equals(s1, s2))return false;
			return true;
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("error=");
			sb.Append(getError());
			sb.Append(", ");
			sb.Append("value=");
			// The int is appended as decimal digits, e.g. value=7.
			sb.Append(getValue());
			sb.Append(", ");
			sb.Append("strValue=");
			sb.Append(getStrValue());
			sb.Append("}");
			
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int hh = TYPE_HASH;
				hh = hh ^ (com.ms.vjsharp.lang.StringImpl.hashCode(error) + -1608507720);
				// The number is added to its offset directly; for value 0 this contributes
				// -1593319903. Large values wrap around unless the project uses checked
				// arithmetic.
				hh = hh ^ (value + -1593319903);
				hh = hh ^ (com.ms.vjsharp.lang.StringImpl.hashCode(strValue) + 277696272);
				// Zero is reserved for an uncomputed hash, so a zero result becomes TYPE_HASH.
				hash = hh != 0?hh:TYPE_HASH;
			}
			return hash;
		}
	}
}
