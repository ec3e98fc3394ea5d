/*
 * Holds either no rectangle or one Rect, as an immutable two-variant value. The none case is one
 * shared instance. createRect wraps a given Rect, and mkRect first builds one from x, y, w and h.
 * asRect guards access to the payload. Equality, ToString and the cached hash code combine the tag
 * with the Rect's Equals, its text and ObjectImpl.hashCode.
 */
using System;
using java.lang;
using genrap.ui.brireRelmpLib.types;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;

#region Imports

using java.awt;
using com.ms.vjsharp.lang;

#endregion

namespace genrap.ui.framework.types 
{
	public class RectOption : ImmObject
	{
		#region Hash

		private const int TYPE_HASH = 1880928153;
		private int hash;

		#endregion

		#region Constants

		private static readonly RectOption CONST_NONE = new RectOption(0);

		#endregion

		#region Variants

		private readonly int variant;
		private readonly Object value;

		private RectOption(int variant) 
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// A null Rect is rejected here, so the rect variant never holds null.
		/// </summary>
		private RectOption(int variant, Object value) 
		{
			this.hash = 0;
			SchemaException.ensure(value != null);

			this.variant = variant;
			this.value = value;
		}
		public static RectOption createNone()
		{
			return CONST_NONE;
		}
		public static RectOption createRect(Rect value)
		{
			return new RectOption(1, value);
		}
		public static RectOption mkRect(int x, int y, int w, int h)
		{
			return createRect(Rect.create(x, y, w, h));
		}

		#endregion

		#region isVariant
		
		public virtual bool isNone()
		{
			return variant == 0;
		}
		public virtual bool isRect()
		{
			return variant == 1;
		}

		#endregion

		#region asVariant

		/// <summary>
		/// Fails through SchemaException.ensure on the none variant, so test isRect first.
		/// </summary>
		public virtual Rect asRect()
		{
			SchemaException.ensure(isRect());
			return (Rect)value;
		}

		#endregion

		#region match

		public virtual void match()
		{
			if(isNone()) { }
			else if(isRect()) { }
			else throw Err.errM(this);
		}
		/// <summary>
		/// Unlike match, this reads the payload through asRect for the rect variant, so the guard
		/// in asRect runs.
		/// </summary>
		public virtual void matchUnpack()
		{
			if(isNone()) { }
			else if(isRect()) { asRect(); }
			else throw Err.errM(this);
		}
		#endregion

		#region toString

		public override System.String ToString()
		{
			if(isNone()) { return "none"; }
			// For example, mkRect(1, 2, 3, 4) prints as "rect({x=1, y=2, w=3, h=4})".
			if(isRect()) { return "rect"+"("+asRect()+")"; }
			throw SchemaException.err();
		}

		#endregion

		#region eq

		public virtual bool eq(RectOption obj)
		{
			if(obj == null) { return false; }
			if(this == obj) { return true; }
			return variant == obj.variant &&
				   (value == null
				   	? obj.value == null
				   	: obj.value != null
				   	  && value.Equals(obj.value));
		}
		public override bool Equals(Object obj)
		{
			return obj is RectOption
				   && eq((RectOption)obj);
		}

		#endregion

		#region hashCode

		public override int GetHashCode()
		{
			if(hash == 0) {
				// For the rect variant the seed is 1*(1-79)+1601 = 1523, which is then XORed with
				// the Rect's hash. The none variant gives 1601 XOR TYPE_HASH. A 0 result becomes
				// TYPE_HASH, because 0 means not yet cached.
				hash = variant * (variant-79) + 1601;
				if(value != null) {
					hash ^= value is string
							? StringImpl.hashCode((string)value)
							: ObjectImpl.hashCode(value);
				} else {
					hash ^= TYPE_HASH;
				}
				if(hash==0) { hash = TYPE_HASH; }
			}
			return hash;
		}

		#endregion

		#region Clone

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		#endregion
	}
}
