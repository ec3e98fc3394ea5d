/*
 * Represents a choice between two cases: none, which carries nothing, and propertiesToShow, which
 * carries a UFPropertyRefArray. The variant field selects the case, and value holds the payload,
 * which is null only for none. The is and as methods, match, ToString, eq and GetHashCode all
 * branch on variant. createNone hands out one shared instance, while each createPropertiesToShow
 * call builds a new one.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using schema.runtime;

using ocean.common;

using StringBuffer = java.lang.StringBuffer;
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

namespace genrap.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PropertiesOptions : ImmObject
	{
		private const int TYPE_HASH = -509009461;
		private int hash = 0;
		/// <summary>
		/// The shared none instance. The one-argument constructor leaves value null, and eq and
		/// GetHashCode treat that as the none case's payload.
		/// </summary>
		static readonly PropertiesOptions CONST_NONE = new PropertiesOptions(0);
		private readonly int variant;
		private readonly Object value;
		private PropertiesOptions(int variant) {
			this.variant = variant;
			this.value = null;
		}
		private PropertiesOptions(int variant, Object value) {
			// A propertiesToShow case must carry a payload, so a null array fails here.
			SchemaException.ensure(value!=null);
			this.variant = variant;
			this.value = value;
		}
		public static PropertiesOptions createNone() {
			return CONST_NONE;
		}
		public static PropertiesOptions createPropertiesToShow(UFPropertyRefArray value) {
			return new PropertiesOptions(1, value);
		}
		public virtual bool isNone() {
			return (variant == 0);
		}
		public virtual bool isPropertiesToShow() {
			return (variant == 1);
		}
		public virtual UFPropertyRefArray asPropertiesToShow() {
			// Valid only on the propertiesToShow case; on none the check fails instead of
			// returning null.
			SchemaException.ensure(isPropertiesToShow());
			return (UFPropertyRefArray)value;
		}
		/// <summary>
		/// Checks that variant is one of the two known cases and throws through Err.errM otherwise;
		/// the known cases do nothing.
		/// </summary>
		public virtual void match() {
			if (isNone()) {
			} else if (isPropertiesToShow()) {
			} else {
				throw Err.errM(this);
			}
		}
		public virtual void matchUnpack() {
			if (isNone()) {
			} else if (isPropertiesToShow()) {
				UFPropertyRefArray variable_payload = (UFPropertyRefArray)asPropertiesToShow();
			} else {
				throw Err.errM(this);
			}
		}
		public override String ToString() {
			if (isNone()) {
				return "none";
			} else if (isPropertiesToShow()) {
				return "propertiesToShow(" + asPropertiesToShow() + ")";
			} else {
				throw SchemaException.err();
			}
		}
		public virtual bool eq(PropertiesOptions obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Equal when both have the same case and their payloads are both null or equal by
			// Equals, so two propertiesToShow values holding equal arrays compare equal.
			if ( variant == obj.variant && 
				 ( value==null ? obj.value==null : ( obj.value!=null && value.Equals(obj.value) ) )
				 )
				return true;
			return false;
		}
		public override bool Equals(Object obj) {
			return (obj is PropertiesOptions ? eq((PropertiesOptions)obj) : false);
		}
		public override int GetHashCode() {
			if (hash == 0) {
				// The variant seeds the hash: 0 gives 1601, and 1 gives 1*(1-79)+1601 = 1523. That
				// seed is then XORed with the payload's hash, or with TYPE_HASH for none.
				int h = variant * (variant - 79) + 1601;
				if (value!=null) {
					Object o = value;
					h ^= (o is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
				} else {
					h ^= TYPE_HASH;
				}
				// A zero result is swapped for TYPE_HASH so that zero keeps meaning "not computed
				// yet".
				hash = (h!=0 ? h : TYPE_HASH);
			}
			return hash;
		}
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
