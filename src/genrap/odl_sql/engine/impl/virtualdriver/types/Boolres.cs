/*
 * Represents a three-valued logical result: known true, known false, or unknown. A known value is
 * boxed into a java.lang.Boolean payload under tag 0. Unknown is one shared instance under tag 1
 * that has no payload. Callers test isBool before calling asBool. Equality compares the tag and
 * the boxed value, so two bool(true) results created separately are equal.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.odl_sql.engine.impl.virtualdriver.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Boolres : ImmObject
	{
		private const int TYPE_HASH = 1729377622;
		private int hash = 0;
		/// <summary>
		/// createUnknown returns this instance on every call.
		/// </summary>
		private static readonly Boolres CONST_UNKNOWN = new Boolres(1);
		private readonly int variant_Renamed;
		private readonly System.Object value_Renamed;
		private Boolres(int variant)
		{
			this.variant_Renamed = variant;
			this.value_Renamed = null;
		}
		private Boolres(int variant, System.Object value_Renamed)
		{
			SchemaException.ensure(value_Renamed != null);
			this.variant_Renamed = variant;
			this.value_Renamed = value_Renamed;
		}
		public static Boolres createBool(bool value)
		{
			// Allocates on every call, even for the same value, so compare results with Equals or
			// eq, not by reference.
			return new Boolres(0, new java.lang.Boolean(value));
		}
		public static Boolres createUnknown()
		{
			return CONST_UNKNOWN;
		}
		public virtual bool isBool()
		{
			return (variant_Renamed == 0?1:0) != 0;
		}
		public virtual bool asBool()
		{
			// Fails for unknown, so branch on isBool or isUnknown first.
			SchemaException.ensure(isBool());
			return ((java.lang.Boolean) value_Renamed).booleanValue();
		}
		public virtual bool isUnknown()
		{
			return (variant_Renamed == 1?1:0) != 0;
		}
		/// <summary>
		/// Throws through Err.errM when the tag is neither 0 nor 1.
		/// </summary>
		public virtual void  match()
		{
			if (isBool())
				;
			else if (isUnknown())
				;
			else
				throw Err.errM(this);
		}
		public virtual void  matchUnpack()
		{
			if (isBool())
				asBool();
			else if (isUnknown())
				;
			else
				throw Err.errM(this);
		}
		/// <summary> Returns a String that represents the value of this object. </summary>
		public override System.String ToString()
		{
			if (isBool())
				return new System.Text.StringBuilder().Append("bool(").Append(asBool() ? "true" : "false").Append(")").ToString();
			if (isUnknown())
				return "unknown";
			throw SchemaException.err();
		}
		public virtual bool eq(Boolres obj)
		{
			if ((System.Object) obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// The tags must match, and the payloads must both be null or be equal by the boxed
			// Boolean's Equals.
			if (variant_Renamed == obj.variant_Renamed && (value_Renamed == null ? obj.value_Renamed == null : obj.value_Renamed != null && value_Renamed.Equals(obj.value_Renamed)))
				;
			else
				return false;
			return true;
		}
		/// <summary> Indicates whether some other object is "equal to" this one. </summary>
		public override bool Equals(System.Object obj)
		{
			return obj is Boolres && eq((Boolres) obj);
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Base value per tag: 0 gives 1601, and 1 gives 1*(1-79)+1601 = 1523.
				int result_Renamed = variant_Renamed * (variant_Renamed - 79) + 1601;
				if (value_Renamed != null)
				{
					System.Object valueObj = value_Renamed;
					int valueHash;
					if (valueObj is System.String)
					{
						valueHash = StringImpl.hashCode((System.String) valueObj);
					}
					else
					{
						valueHash = ObjectImpl.hashCode(valueObj);
					}
					result_Renamed = result_Renamed ^ valueHash;
				}
				else
				{
					// Unknown has no payload, so it XORs in the type constant instead.
					result_Renamed = result_Renamed ^ 1729377622;
				}
				// Zero is the "not computed" marker, so a zero result is stored as the type
				// constant.
				hash = (result_Renamed != 0?result_Renamed:1729377622);
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object  MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return (Boolres) base.MemberwiseClone();
		}
	}
}
