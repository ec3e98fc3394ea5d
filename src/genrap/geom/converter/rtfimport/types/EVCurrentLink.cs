/*
 * Holds the state of a link as a tagged union: variant 0 is a start holding an EVLinkStart built
 * from an address, 1 is a full link holding an EVFullLink with a start caret and an address, and 2
 * is none with no payload. Factories set the variant, is/as pairs test and unwrap it, and equality
 * and the lazily cached hash combine variant and payload.
 */
using System;

namespace genrap.geom.converter.rtfimport.types
{
	public class EVCurrentLink: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1715106722;
		
		/// <summary>
		/// Cached hash code; 0 marks it as not yet computed.
		/// </summary>
		private int hash;

		/// <summary>
		/// Single shared none instance returned by createNone.
		/// </summary>
		private static readonly EVCurrentLink CONST_NONE = new EVCurrentLink(2);

		private readonly int variant;

		private readonly Object value;

		private EVCurrentLink(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private EVCurrentLink(int variant, Object value)
		{
			this.hash = 0;
			// A null payload is rejected, so createStart and createFullLink need a non-null
			// argument.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static EVCurrentLink createStart(EVLinkStart value)
		{
			return new EVCurrentLink(0, value);
		}

		public static EVCurrentLink createFullLink(EVFullLink value)
		{
			return new EVCurrentLink(1, value);
		}

		public static EVCurrentLink createNone()
		{
			return EVCurrentLink.CONST_NONE;
		}

		/// <summary>
		/// Wraps the address in an EVLinkStart through EVLinkStart.create before tagging it as a
		/// start.
		/// </summary>
		public static EVCurrentLink mkStart(String address)
		{
			return EVCurrentLink.createStart(EVLinkStart.create(address));
		}

		/// <summary>
		/// Pairs the start caret with the address in an EVFullLink, then tags it as a full link.
		/// </summary>
		public static EVCurrentLink mkFullLink(EVCaret startPos, String address)
		{
			return EVCurrentLink.createFullLink(EVFullLink.create(startPos, address));
		}

		public virtual bool isStart()
		{
			return this.variant == 0;
		}

		/** 
		 * @throws SchemaException
		 */
		public virtual EVLinkStart asStart()
		{
			// Fails with SchemaException unless the variant is 0, guarding the cast below.
			schema.runtime.err.SchemaException.ensure(this.isStart());
			return (EVLinkStart) this.value;
		}

		public virtual bool isFullLink()
		{
			return this.variant == 1;
		}

		/** 
		 * @throws SchemaException
		 */
		public virtual EVFullLink asFullLink()
		{
			schema.runtime.err.SchemaException.ensure(this.isFullLink());
			return (EVFullLink) this.value;
		}

		public virtual bool isNone()
		{
			return this.variant == 2;
		}

		/** 
		 * @throws Err
		 */
		public virtual void match()
		{
			// Throws Err only for a variant other than 0, 1 or 2.
			if (this.isStart())
			{
			}
			else
			{
				if (this.isFullLink())
				{
				}
				else
				{
					if (this.isNone())
					{
					}
					else
					{
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}

		/** 
		 * @throws Err
		 */
		public virtual void matchUnpack()
		{
			// Also runs asStart or asFullLink, repeating the variant check; the results are
			// dropped.
			if (this.isStart())
			{
				this.asStart();
			}
			else
			{
				if (this.isFullLink())
				{
					this.asFullLink();
				}
				else
				{
					if (this.isNone())
					{
					}
					else
					{
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}

		public override String ToString()
		{
			if (this.isStart())
			{
				return "start(" + this.asStart() + ")";
			}
			if (this.isFullLink())
			{
				return "fullLink(" + this.asFullLink() + ")";
			}
			if (this.isNone())
			{
				return "none";
			}
			// Only reached if the variant is none of the three.
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(EVCurrentLink obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			// Compares variant, then payload with Equals; two none values both hold null payloads
			// and match.
			if (this.variant == obj.variant && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value))))
			{
				return true;
			}
			return false;
		}

		public override bool Equals(Object obj)
		{
			return obj is EVCurrentLink && this.eq((EVCurrentLink) obj);
		}

		public override int GetHashCode()
		{
			if ((this.hash == 0))
			{
				// Seeds 1601, 1523 or 1447 for variants 0, 1 and 2.
				int h = this.variant * (this.variant -  79) + 1601;
				if (this.value != null)
				{
					h ^= this.value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
				}
				else
				{
					// The none case mixes in TYPE_HASH since it has no payload.
					h ^= EVCurrentLink.TYPE_HASH;
				}
				// Zero is swapped for TYPE_HASH so the cache never ends up holding its
				// not-computed marker.
				this.hash = (((h == 0) ? TYPE_HASH : h));
			}
			return this.hash;
		}

		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
