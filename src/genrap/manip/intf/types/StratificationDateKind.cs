/*
 * Represents a date bound that is either absent or holds a Datetime, as an immutable value. The
 * none case is one shared instance, but createDateTime builds a new instance on every call, so
 * bounds must be compared with eq or Equals rather than by reference. The hash is computed on the
 * first GetHashCode call and kept in a field. ToString, match and matchUnpack branch on the
 * variant and throw for any variant other than 0 or 1.
 */
namespace genrap.manip.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using ocean.common;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.cor;
	
	
	/// <summary>
	/// Date bound of a band: variant 0 means no bound, variant 1 holds a Datetime.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StratificationDateKind : ImmObject
	{
		private const  int TYPE_HASH = -1613321380;
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed; it is not readonly because GetHashCode
		/// fills it in later.
		/// </summary>
		private int hash;
		
		private static readonly StratificationDateKind CONST_NONE = new StratificationDateKind(0);
		
		private readonly int variant;
		
		private readonly System.Object value;
		
		private StratificationDateKind(int variant)
		{
			{
				hash = 0;
				this.variant = variant;
				this.value = null;
			}
		}
		
		private StratificationDateKind(int variant, System.Object value)
		{
			{
				hash = 0;
				// A dateTime kind must carry a value; createDateTime(null) fails here.
				SchemaException.ensure(value != null);
				this.variant = variant;
				this.value = value;
			}
		}
		
		public static StratificationDateKind createNone()
		{
			return CONST_NONE;
		}
		
        public static StratificationDateKind createDateTime(genrap.odl.intf.types.datatypes.Datetime value)
		{
			// Variant 1 is the dateTime case; the Datetime is stored as Object and cast back in
			// asDateTime.
			return new StratificationDateKind(1, value);
		}

		public virtual bool isNone()
		{
			return this.variant == 0;
		}
		
		public virtual bool isDateTime()
		{
			return this.variant == 1;
		}
		
		public virtual genrap.odl.intf.types.datatypes.Datetime asDateTime()
		{
			// Reading the date of a none bound fails the check instead of returning null.
			SchemaException.ensure(isDateTime());
			return (genrap.odl.intf.types.datatypes.Datetime) value;
		}
		
		public virtual void  match()
		{
			if (isNone())
			{
			}
			else if (isDateTime())
			{
			}
			else
				throw Err.errM(this);
		}
		
		public virtual void  matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isDateTime())
			{
				// The result is discarded; the call only runs the variant check that asDateTime
				// performs.
				asDateTime();
			}
			else
				throw Err.errM(this);
		}
		
		public  override System.String ToString()
		{
			if (isNone())
				return "none";
			if (isDateTime())
				return (((new java.lang.StringBuffer()).append("dateTime(").append((System.Object) asDateTime())).append(")")).ToString();
			throw SchemaException.err();
		}
		
		public virtual bool eq(StratificationDateKind obj)
		{
			if (obj == null)
				return false;
			// Same instance gives true at once, skipping the value comparison.
			if (this == obj)
				return true;
			// Two none instances are always equal, since both have a null value.
			return this.variant == obj.variant && ((this.value == null)?obj.value == null:(obj.value != null && ((System.Object) this.value).Equals(obj.value)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (((Object) obj) is StratificationDateKind && eq((StratificationDateKind) obj));
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Variant 0 gives 0*(0-79)+1601 = 1601, which is then xored with TYPE_HASH because
				// value is null.
				int h = (variant * (variant - 79)) + 1601;
				if (value != null)
				{
					if (value is System.String)
						h ^= StringImpl.hashCode((System.String) value);
					else
						h ^= ObjectImpl.hashCode(value);
				}
				else
					h ^= TYPE_HASH;
				// A computed hash of 0 is replaced by TYPE_HASH, because 0 would make the check at
				// the top recompute it on every call.
				hash = ((h != 0)?h:TYPE_HASH);
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// base.MemberwiseClone makes a shallow copy, so the clone shares the same value object
			// and copies the cached hash.
			return base.MemberwiseClone();
		}
	}
}
