namespace genrap.melvoro.types
{
	using System;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using ocean.common;
	
	/// <summary>
	/// <p>Represents an immutable value with one of three variants:
	/// <code>ask</code>, <code>auto</code> or <code>never</code>.</p>
	/// </summary>
	public class AddUFNames : ImmObject
	{
		/// <summary>Type hash for this type</summary>
		private const int TYPE_HASH = -1850446954;

		/// <summary>static cons for ask .</summary>
		private static readonly AddUFNames CONST_ASK = new AddUFNames(0);
		
		/// <summary>static cons for auto .</summary>
		private static readonly AddUFNames CONST_AUTO = new AddUFNames(1);
		
		/// <summary>static cons for never .</summary>
		private static readonly AddUFNames CONST_NEVER = new AddUFNames(2);

		/// <summary>Variant Value Parameter(base)</summary>
		private readonly int variant;

		/// <summary>Private constructor that is used to create internally new instances</summary>
		/// <param name="variant">the variant value</param>
		private AddUFNames(int variant)
		{
			// Only the three static instances are built here, with variant 0 for ask, 1 for auto
			// and 2 for never.
			this.variant = variant;
		}

		/// <summary>Creates a new instance set to ask.</summary>
		/// <returns>new AddUFNames instance set to ask</returns>
		public static AddUFNames createAsk()
		{
			// Returns the shared instance; no new object is created.
			return CONST_ASK;
		}

		/// <summary>Creates a new instance set to auto.</summary>
		/// <returns> new AddUFNames instance set to auto</returns>
		public static AddUFNames createAuto()
		{
			return CONST_AUTO;
		}

		/// <summary>Creates a new instance set to never.</summary>
		/// <returns> new AddUFNames instance set to never</returns>
		public static AddUFNames createNever()
		{
			return CONST_NEVER;
		}

		/// <summary>Pattern-matching on an instance of AddUFNames type. Success if
		/// the value of the current instance is <code>ask</code>, <code>auto</code> or
		/// <code>never</code>.</summary>
		public virtual void  match()
		{
			// Every instance built in this class passes; the error branch covers any other variant
			// value.
			if  (isAsk() || isAuto() || isNever())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>Test if the current instance has its value set to ask.</summary>
		/// <returns>true if the current instance has its value set to ask,
		/// false otherwise</returns>
		public virtual bool isAsk()
		{
			return variant == 0?true:false;
		}

		/// <summary>Test if the current instance has its value set to auto.</summary>
		/// <returns>true if the current instance has its value set to auto,
		/// false otherwise</returns>
		public virtual bool isAuto()
		{
			return (variant == 1)?true:false;
		}

		/// <summary>Test if the current instance has its value set to never.</summary>
		/// <returns>true if the current instance has its value set to never,
		/// false otherwise</returns>
		public virtual bool isNever()
		{
			return (variant == 2)?true:false;
		}

		/// <summary>Returns the string representation of this value object.</summary>
		/// <returns>string representation of the AddUFNames</returns>
		public override System.String ToString()
		{
			if (isAsk())
			{
				return "ask";
			}
			if (isAuto())
			{
				return "auto";
			}
			if (isNever())
			{
				return "never";
			}
			// Reached only for a variant other than 0, 1 or 2.
			throw SchemaException.err();
		}
		
		/// <summary>Test two objects for equality, by comparing the internal state.</summary>
		/// <param name="obj">object to compare with</param>
		/// <returns>true if objects are identical, false otherwise</returns>
		public virtual bool eq(AddUFNames obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Equality is by variant, not by reference.
			return (variant == obj.variant)?true:false;
		}

		/// <summary>Test [another] AddUFNames for equality.</summary>
		/// <returns>true if objects are identical, false otherwise</returns>
		public override bool Equals(System.Object obj)
		{
			return obj is AddUFNames && eq((AddUFNames) obj);
		}

		/// <summary>Returns a hashcode for this object.</summary>
		/// <returns>hashcode value</returns>
		public override int GetHashCode()
		{
			// Evaluated as (variant * (variant - 79) + 1601) ^ TYPE_HASH, since + binds tighter
			// than ^. Ask gives 1601, auto gives 1523 and never gives 1447 before the XOR, so the
			// three hashes differ.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
    }
}
