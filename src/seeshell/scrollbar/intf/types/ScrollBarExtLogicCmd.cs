/*
 * Represents one scroll bar logic command as a three-way tagged value: setContent carries a
 * ScrollContent, setSize a Size and scroll an ExtScrollCmd. Only the static factories build
 * instances, each fixing the variant tag (0, 1 or 2) and storing its payload. Each is* method
 * tests the tag, and each as* method checks the same tag before casting the payload. Equality
 * compares tag and payload, and the hash is computed once and cached.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.text;
namespace seeshell.scrollbar.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ScrollBarExtLogicCmd : ImmObject
	{
		/// <summary>
		/// Cached hash, where 0 means not yet computed; GetHashCode never stores 0.
		/// </summary>
		private int hash;
		/// <summary>
		/// Tag set by the factories: 0 setContent, 1 setSize, 2 scroll.
		/// </summary>
		private readonly int variant;
		private readonly Object value;
		public static ScrollBarExtLogicCmd createSetContent(ScrollContent value)
		{
			return new ScrollBarExtLogicCmd(0, value);
		}
		public static ScrollBarExtLogicCmd createSetSize(seeshell.types.Size value)
		{
			return new ScrollBarExtLogicCmd(1, value);
		}
		public static ScrollBarExtLogicCmd createScroll(ExtScrollCmd value)
		{
			return new ScrollBarExtLogicCmd(2, value);
		}
		public virtual bool isSetContent()
		{
			return variant == 0;
		}
		public virtual ScrollContent asSetContent()
		{
			// Fails for any other variant, so callers test isSetContent first.
			SchemaException.ensure(isSetContent());
			return (ScrollContent) this.value;
		}
		public virtual bool isSetSize()
		{
			return variant == 1;
		}
		public virtual seeshell.types.Size asSetSize()
		{
			SchemaException.ensure(isSetSize());
			return (seeshell.types.Size) this.value;
		}
		public virtual bool isScroll()
		{
			return variant == 2;
		}
		public virtual ExtScrollCmd asScroll()
		{
			SchemaException.ensure(isScroll());
			return (ExtScrollCmd) this.value;
		}
		public virtual void match()
		{
			// Does nothing for tags 0 to 2 and raises Err.errM for any other tag.
			switch (variant)
			{
				case 0:
				{
					break;
				}

				case 1:
				{
					break;
				}

				case 2:
				{
					break;
				}

				default:
				{
					throw Err.errM(this);
				}
			}
		}
		public virtual void matchUnpack()
		{
			switch (variant)
			{
				case 0:
				{
					// The accessor re-checks the tag; its result is discarded.
					this.asSetContent();
					break;
				}

				case 1:
				{
					this.asSetSize();
					break;
				}

				case 2:
				{
					this.asScroll();
					break;
				}

				default:
				{
					throw Err.errM(this);
				}
			}
		}
		public override String ToString()
		{
			if (isSetContent())
			{
				return "setContent(" + asSetContent() + ")";
			}
			if (isSetSize())
			{
				return "setSize(" + asSetSize() + ")";
			}
			if (isScroll())
			{
				return "scroll(" + asScroll() + ")";
			}
			// Reached only when the tag is outside 0 to 2.
			throw SchemaException.err();
		}
		public virtual bool eq(ScrollBarExtLogicCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (System.Object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// Equal when the tags match and the payloads are equal by the payload's Equals.
			if (variant == obj.variant && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value))))
			{
				return true;
			}
			return false;
		}
		public override bool Equals(Object obj)
		{
			return (obj is ScrollBarExtLogicCmd) && eq((ScrollBarExtLogicCmd)obj);
		}
		private const int TYPE_HASH = - 1904402313;
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Per-variant seed: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 2 gives
				// 2*(2-79)+1601 = 1447; the payload hash is then XORed in.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					Object v = value;
					h ^= (v is String) ? StringImpl.hashCode((String) v) : ObjectImpl.hashCode(v);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A zero result is replaced by TYPE_HASH, so the zero "not cached" marker is never
				// stored.
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}
		/// <throws>  CloneNotSupportedException  </throws>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private ScrollBarExtLogicCmd(int variant, Object value)
		{
			this.hash = 0;
			// Rejects a null payload, so every factory needs a non-null argument.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
	}
}
