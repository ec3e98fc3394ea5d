/*
 * Immutable two-case value naming a link target, either an anchor or an address, each carrying a
 * non-null string. The private constructor stores a variant tag (0 anchor, 1 address) with the
 * payload, and the two static factories are the only way to build one. Callers test the case with
 * isAnchor or isAddress before calling the matching accessor, which fails for the other case.
 * Equality compares tag and payload, and the hash is computed lazily and then cached in a field.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using @base = genrap.reportschema.@base;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.convertschema.rtf
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LinkDest : ImmObject
	{
		private LinkDest(int variant, Object value)
		{
			hash = 0;
			// A null payload is rejected here, so every instance built by the factories holds a
			// string.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static LinkDest createAnchor(String value)
		{
			return new LinkDest(0, value);
		}
		
		public static LinkDest createAddress(String value)
		{
			return new LinkDest(1, value);
		}
		
		public virtual bool isAnchor()
		{
			return (variant == 0);
		}
		
		public virtual String asAnchor()
		{
			// Asking an address for its anchor fails this check rather than returning the string.
			SchemaException.ensure(isAnchor());
			return (String) value;
		}
		
		public virtual bool isAddress()
		{
			return (variant == 1);
		}
		
		public virtual String asAddress()
		{
			SchemaException.ensure(isAddress());
			return (String) value;
		}
		
		public virtual void  match()
		{
			if (isAnchor())
			{
			}
			else if (isAddress())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Runs the accessor of the current case so its tag check and cast execute; the returned
		/// values are dropped.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isAnchor())
			{
				asAnchor();
			}
			else if (isAddress())
			{
				asAddress();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isAnchor())
			{
				return (new StringBuffer()).append("anchor(").append(asAnchor()).append(")").ToString();
			}
			else if (isAddress())
			{
				return (new StringBuffer()).append("address(").append(asAddress()).append(")").ToString();
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(LinkDest obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				if ((value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value))))
				{
					return true;
				}
			}
			return false;
		}
		
		public override bool Equals(Object obj)
		{
			return (obj is LinkDest) && eq((LinkDest) obj);
		}
		
		public  override int GetHashCode()
		{
			// Zero marks the hash as not yet computed. The seed for an anchor is 0*(0-79)+1601 =
			// 1601 and for an address is 1*(1-79)+1601 = 1523; the string's hash is then XORed in.
			if (hash == 0)
			{
				int h = (this.variant * (this.variant - 79) + 1601);
				if (this.value != null)
				{
					h ^= ((Object) this.value is System.String?StringImpl.hashCode((System.String) (System.String) value):ObjectImpl.hashCode(this.value));
				}
				else
				{
					h ^= 1258355164;
				}
				// A computed zero is replaced by the type constant, so the cache does not fall
				// back to recomputing on every call.
				this.hash = h != 0 ? h : 1258355164;
			}
			return this.hash;
		}
		
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		private int hash;
		private readonly System.Int32 variant;
		private readonly Object value;
		private const int TYPE_HASH = 1258355164;
	}
}
