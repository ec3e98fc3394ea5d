/*
 * Immutable record of a double that was read but rejected: an error text plus the number itself.
 * It is the semantically invalid payload of DoubleInputBody, built there by mkSemInvalid. Only the
 * error text must be non-null; the number has no constraint. Equality compares the text by content
 * and the number with ==. The hash combines both and is cached.
 */
using System;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.appLogic.dialog.types
{
	public class InvalidDouble : ImmObject
	{
		private static readonly int TYPE_HASH = -814353272;
		
		private int hash;
		
		private readonly System.String error;
		/// <summary>
		/// A plain double, so unlike the error field it has no null case.
		/// </summary>
		private readonly System.Double value;
		
		private InvalidDouble(System.String error, System.Double value)
		{
			hash = 0;
			this.error = error;
			this.value = value;
		}
		public static genrap.ui.appLogic.dialog.types.InvalidDouble create(System.String error, System.Double value)
		{
			SchemaException.ensure(error != null);
			SchemaException.ensure(true);
			return new genrap.ui.appLogic.dialog.types.InvalidDouble(error, (System.Double) value);
		}
		
		public virtual System.String getError()
		{
			return error;
		}
		public virtual System.Double getValue()
		{
			return value;
		}
		public virtual genrap.ui.appLogic.dialog.types.InvalidDouble setError(System.String error)
		{
			SchemaException.ensure(error != null);
			return new genrap.ui.appLogic.dialog.types.InvalidDouble(error, value);
		}
		/// <summary>
		/// Returns a copy with the new number and the same error text.
		/// </summary>
		public virtual genrap.ui.appLogic.dialog.types.InvalidDouble setValue(System.Double value)
		{
			SchemaException.ensure(true);
			return new genrap.ui.appLogic.dialog.types.InvalidDouble(error, (System.Double) value);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is genrap.ui.appLogic.dialog.types.InvalidDouble && eq((genrap.ui.appLogic.dialog.types.InvalidDouble) obj);
		}
		public virtual bool eq(genrap.ui.appLogic.dialog.types.InvalidDouble obj)
		{
			if (obj == null)return false;
			if (this == (System.Object) obj)return true;
			return eqError(this, (genrap.ui.appLogic.dialog.types.InvalidDouble) obj) && eqValue(this, (genrap.ui.appLogic.dialog.types.InvalidDouble) obj);
		}
		private static bool eqError(genrap.ui.appLogic.dialog.types.InvalidDouble o1, genrap.ui.appLogic.dialog.types.InvalidDouble o2)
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
		private static bool eqValue(genrap.ui.appLogic.dialog.types.InvalidDouble o1, genrap.ui.appLogic.dialog.types.InvalidDouble o2)
		{
			double d1 = o1.getValue();
			double d2 = o2.getValue();
			// Uses ==, so NaN never matches and 0.0 matches -0.0. eq still holds for the same
			// instance because of its earlier reference check.
			return d1 == d2;
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("error=");
			sb.Append(getError());
			sb.Append(", ");
			sb.Append("value=");
			// Formats the number with java.lang.Double.toString, e.g. value=2.5.
			sb.Append(java.lang.Double.toString(getValue()));
			sb.Append("}");
			
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			// The number enters through two doubleToInt conversions XORed together plus a fixed
			// offset. A zero total becomes TYPE_HASH because zero marks an empty cache.
			if (hash == 0)
			{
				int hh = TYPE_HASH;
				hh = hh ^ (com.ms.vjsharp.lang.StringImpl.hashCode(error) + -1608507720);
				hh = hh ^ ((com.ms.vjsharp.util.Utilities.doubleToInt(value) ^ com.ms.vjsharp.util.Utilities.doubleToInt(value * -2147483648.0)) + -1593319903);
				hash = hh != 0?hh:TYPE_HASH;
			}
			return hash;
		}
	}
}
