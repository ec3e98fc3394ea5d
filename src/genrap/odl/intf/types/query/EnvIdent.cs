/*
 * Immutable two-case value: either an identifier string (variant 0) or unknown (variant 1, a
 * shared singleton). isIdent and isUnknown select the case, and asIdent returns the string but
 * fails on the unknown case. Equality compares the case and the string, and the hash is computed
 * lazily and cached.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;


namespace genrap.odl.intf.types.query
{
	public class EnvIdent : ImmObject
	{
		private const int TYPE_HASH = unchecked((int)(-2010244829));
		
		private int hash;
		
		/// <summary>
		/// Shared unknown instance returned by every createUnknown call.
		/// </summary>
		private static readonly genrap.odl.intf.types.query.EnvIdent CONST_UNKNOWN = new EnvIdent(1);
		
		private int variant;
		
		private System.Object value_Renamed;
		
		private EnvIdent(int variant) : base()
		{
			this.variant = variant;
			this.value_Renamed = null;
		}
		
		private EnvIdent(int variant, System.Object value) : base()
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value_Renamed = value;
		}
		
		/// <summary>
		/// A null value fails the constructor's ensure check.
		/// </summary>
		public static genrap.odl.intf.types.query.EnvIdent createIdent(System.String value)
		{
			return new genrap.odl.intf.types.query.EnvIdent(0, value);
		}
		
		public static genrap.odl.intf.types.query.EnvIdent createUnknown()
		{
			return CONST_UNKNOWN;
		}
		
		public virtual bool isIdent()
		{
			return variant == 0;
		}
		
		public virtual System.String asIdent()
		{
			schema.runtime.err.SchemaException.ensure(isIdent());
			return (System.String) value_Renamed;
		}
		
		public virtual bool isUnknown()
		{
			return variant == 1;
		}
		
		/// <summary>
		/// Only checks that variant is one of the two known cases; the factories set no other
		/// value.
		/// </summary>
		public virtual void  match()
		{
			if (isIdent())
			{
			}
			else if (isUnknown())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Like match, but also pulls the payload through asIdent, which runs its ensure check and
		/// its string cast.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isIdent())
			{
				asIdent();
			}
			else if (isUnknown())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isIdent())
			{
				return new System.Text.StringBuilder().Append("ident(").Append(asIdent()).Append(")").ToString();
			}
			if (isUnknown())
			{
				return "unknown";
			}
			throw SchemaException.err();
		}
		
		public virtual bool eq(genrap.odl.intf.types.query.EnvIdent obj)
		{
			// Identifier strings compare by value through Equals, so two createIdent calls with
			// equal text give equal objects.
			return obj != null && (this == obj || this.variant == obj.variant && (this.value_Renamed == null ? obj.value_Renamed == null : obj.value_Renamed != null && this.value_Renamed.Equals(obj.value_Renamed)));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is genrap.odl.intf.types.query.EnvIdent && this.eq((genrap.odl.intf.types.query.EnvIdent) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h;
				h = variant * (variant - 79)+1601;
				
				if (value_Renamed != null)
				{
					// Strings hash through StringImpl.hashCode, so equal identifiers give equal
					// hashes, which matches eq.
					h ^= (value_Renamed is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value_Renamed):com.ms.vjsharp.lang.ObjectImpl.hashCode(value_Renamed));
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// Keeps zero free as the marker for a hash that has not been computed.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
        public virtual System.Object MemberwiseClone()
        {
            System.Object result = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();

        }

	}
}
