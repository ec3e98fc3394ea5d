/*
 * Represents a pressed key as either an ordinary key, identified by a string, or a special key
 * held as an ELSpecialKey. It follows the same tagged-value pattern as the other types here: a
 * variant plus one non-null payload, checked accessors, equality by variant and payload, and a
 * cached hash. KeyboardEvent pairs a Key with a KeyEvent.
 */
namespace genrap.ui.compLib.types
{
	
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Key:ImmObject
	{
		private const int TYPE_HASH = 75327;
		private int hash;
		/// <summary>
		/// 0 = ordinary, 1 = special.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;

		private Key(int variant, System.Object value)
		{
			// A null string or ELSpecialKey fails here, so each key always has a payload.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static Key createOrdinary(System.String value)
		{
			return new Key(0, value);
		}

		public static Key createSpecial(ELSpecialKey value)
		{
			return new Key(1, value);
		}

		/// <summary>
		/// Shorthand that builds the ELSpecialKey from the modifier flags and the SpecialKey
		/// through ELSpecialKey.create.
		/// </summary>
		public static Key mkSpecial(bool alt, bool ctrl, bool shift, SpecialKey key)
		{
			return createSpecial(ELSpecialKey.create(alt, ctrl, shift, key));
		}

		public virtual bool isOrdinary()
		{
			return variant == 0;
		}
		public virtual System.String asOrdinary()
		{
			schema.runtime.err.SchemaException.ensure(isOrdinary());
			return ((System.String) value);
		}

		public virtual bool isSpecial()
		{
			return variant == 1;
		}
		public virtual ELSpecialKey asSpecial()
		{
			// Valid only for the special case; calling it on an ordinary key fails this check.
			schema.runtime.err.SchemaException.ensure(isSpecial());
			return ((ELSpecialKey) value);
		}

		public virtual void match()
		{
			
			if(isOrdinary())
			{}
			else if(isSpecial())
			{}
			else
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Runs the accessor for the current case and discards its result; a variant other than 0
		/// or 1 throws through ocean.common.Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			
			if(isOrdinary())
				asOrdinary();
			else if(isSpecial())
				asSpecial();
			else
				throw ocean.common.Err.errM(this);
		}

		public override System.String ToString()
		{
			if(isOrdinary())
				return new System.Text.StringBuilder().Append("ordinary(").Append(asOrdinary()).Append(")").ToString();
			if(isSpecial())
				return new System.Text.StringBuilder().Append("special(").Append(asSpecial()).Append(")").ToString();
			throw SchemaException.err();
		}

		public virtual bool eq(Key obj)
		{
			if(obj == null)
				return false;
			if(this == obj)
				return true;
			// An ordinary key and a special key are never equal, even if their payloads print the
			// same.
			if(variant == obj.variant && (value == null?obj.value == null:value.Equals(obj.value)))
			{}
			else
				return false;
			return true;
		}
		public override bool Equals(System.Object obj)
		{
			if(!(obj is Key) || !eq((Key) obj))
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			if(hash == 0)
			{
				// Ordinary keys start from 1601 and special keys from 1523, and the payload's hash
				// is then XORed in.
				hash = variant * (variant - 79) + 1601;
				if(value != null)
					hash ^= (value is System.String)?(com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value)):value.GetHashCode();
				else
					hash ^= TYPE_HASH;
				if(hash == 0)
					hash = TYPE_HASH;
			}
			return hash;
		}
	}
}
