/*
 * Represents a two-case value: yes, which carries a non-null string, or no, which carries nothing.
 * The variant number, 0 or 1, selects the case. The private constructors are reached only through
 * createYes and the shared CONST_NO instance, so those two variants are the only ones built. isYes
 * and isNo test the variant, asYes returns the string after confirming the case, and equality and
 * hashing combine the variant with the value.
 */
using System;

namespace genrap.ufscomp.types { 
  public class EditableOption : schema.runtime.datatypes.ImmObject {

		private EditableOption(int variant)
		{
			@hash = 0;
			this.@variant = variant;
			this.@value = null;
		}

		private EditableOption(int variant, System.Object value)
		{
			@hash = 0;
			// Makes createYes(null) fail, so a yes always holds a string.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.@variant = variant;
			this.@value = value;
		}

		public static EditableOption createYes(System.String value)
		{
			return new EditableOption(0 /* constructor index */, value);
		}

		/// <summary>
		/// A single shared no instance serves every createNo call, so in eq the identity check
		/// already matches it.
		/// </summary>
		private static readonly EditableOption CONST_NO = new EditableOption(1 /* constructor index */);

		public static EditableOption createNo()
		{
			return CONST_NO;
		}

		public virtual bool isYes()
		{
			switch (variant)
			{
				case 0 /* yes */: 
					return true;
				default: return false;
			}
		}

		public virtual System.String asYes()
		{
			// Calling asYes on a no fails here instead of returning null.
			schema.runtime.err.SchemaException.ensure(isYes());
			return (System.String)value;
		}

		public virtual bool isNo()
		{
			switch (variant)
			{
				case 1 /* no */: 
					return true;
				default: return false;
			}
		}

		public virtual void  match()
		{
			if (isYes()) // yes
			{
				// noop
			}
			else if (isNo()) // no
			{
				// noop
			}
			else
				throw ocean.common.Err.errM(this);
		}

		public virtual void  matchUnpack()
		{
			if (isYes()) // yes
			{
				asYes();
			}
			else if (isNo()) // no
			{
				// noop
			}
			else
				throw ocean.common.Err.errM(this);
		}

		public override System.String ToString()
		{
			if (isYes()) return "yes(" + asYes() + ")";
			if (isNo()) return "no";
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(EditableOption obj)
		{
			if (obj == null)
				return false;
			if (this == (System.Object)obj)
				return true;

			// Different variants are unequal at once; with the same variant, the values are
			// compared with Equals, and two no values (both null) match.
			if (this.variant == obj.variant)
				if (this.value == null)
				{
					if (obj.value != null) return false;
				}
				else 
				{
					if (obj.value == null || !this.value.Equals((System.Object)obj.value)) return false;
				}
			else
				return false;
			return true;
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is EditableOption) && eq((EditableOption)obj);
		}

		private const int TYPE_HASH =  1014879257;

		private int hash;

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Worked values: variant 0 gives 0*(-79)+1601 = 1601, and variant 1 gives
				// 1*(-78)+1601 = 1523; a no then XORs in TYPE_HASH, a yes the hash of its string.
				int h = variant * (variant - 79) + 1601;
				h ^= (this.value != null)
					? this.value.GetHashCode()
					: TYPE_HASH;
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		private readonly int @variant;
		private readonly System.Object @value;
	}
}
