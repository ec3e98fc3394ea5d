/*
 * Represents an extended scroll bar command as an immutable tagged value with two variants: 0 is
 * scroll, carrying a Scrolling built from a ScrollTo and a ScrollContent, and 1 is doLayout,
 * carrying nothing. createScroll and mkScroll build a new scroll command on each call, while
 * createDoLayout returns one shared instance. The nested MM and MMIntf interfaces offer the
 * commands as a single invoke callback or as one method per variant, and MMConv adapts each shape
 * to the other.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using seeshell.scrollbar.intf.types;

namespace genrap.ui.compLib.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ScBarExtCmd : ImmObject
	{
		private const int TYPE_HASH = 1603854524;
		
		private int hash = 0;
		
		/// <summary>
		/// The single doLayout instance, with variant 1 and a null payload; because it is static,
		/// createDoLayout allocates nothing.
		/// </summary>
		private static readonly ScBarExtCmd CONST_DOLAYOUT = new ScBarExtCmd(1);
		
		private readonly int variant;
		
		private readonly System.Object value;
		
		/// <summary>
		/// Used only for doLayout, the variant with no payload.
		/// </summary>
		private ScBarExtCmd(int variant):base()
		{
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Used for scroll; the payload must be non-null, which leaves a null payload to mean
		/// doLayout.
		/// </summary>
		private ScBarExtCmd(int variant, System.Object value):base()
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static ScBarExtCmd createScroll(Scrolling value)
		{
			return new ScBarExtCmd(0, value);
		}
		
		public static ScBarExtCmd createDoLayout()
		{
			return CONST_DOLAYOUT;
		}
		
		public static ScBarExtCmd mkScroll(ScrollTo scrolling, ScrollContent content)
		{
			return ScBarExtCmd.createScroll(Scrolling.create(scrolling, content));
		}
		
		public virtual bool isScroll()
		{
			return variant == 0;
		}
		
		public virtual Scrolling asScroll()
		{
			SchemaException.ensure(isScroll());
			return (Scrolling) value;
		}
		
		public virtual bool isDoLayout()
		{
			return variant == 1;
		}
		
		public virtual void match()
		{
			if (isScroll())
			{
			}
			else
			{
				if (isDoLayout())
				{
				}
				else
				{
					throw Err.errM(this);
				}
			}
		}
		
		/// <summary>
		/// Only the scroll variant has a payload to read; doLayout is accepted with no further
		/// work, and anything else throws.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isScroll())
			{
				asScroll();
			}
			else
			{
				if (isDoLayout())
				{
				}
				else
				{
					throw Err.errM(this);
				}
			}
		}
		
		public override System.String ToString()
		{
			if (isScroll())
			{
				return "scroll(" + asScroll() + ")";
			}
			else if (isDoLayout())
			{
				return "doLayout";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(ScBarExtCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (variant != obj.variant)
				return false;
			// doLayout commands are all the same object and return at the reference check; scroll
			// commands compare their Scrolling values with Equals.
			return value == null ? obj.value == null : obj.value != null && value.Equals(obj.value);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is ScBarExtCmd && eq((ScBarExtCmd) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Variant 0 seeds 1601 and is XORed with the payload hash. Variant 1 seeds
				// 1*(1-79)+1601 = 1523 and, having no payload, is XORed with TYPE_HASH instead.
				int x = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object o = value;
					x ^= (!(o is System.String))?ObjectImpl.hashCode(o):StringImpl.hashCode((System.String) o);
				}
				else
				{
					x ^= TYPE_HASH;
				}
				// Zero is replaced by TYPE_HASH, so the cached value is never mistaken for an
				// uncomputed one.
				hash = x != 0?x:TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaInterface]
		[JavaFlags(1545)]
		public interface MM
		{
			void invoke(ScBarExtCmd cmd);
		}
		
		[JavaFlags(1545)]
		[JavaInterface]
		public interface MMIntf
		{
			void scroll(ScrollTo scrolling, ScrollContent content);
			void doLayout();
		}
		[JavaFlags(41)]
		public class MMConv
		{
			public static MMIntf asIntf(MM mm)
			{
				return new MyMMIntf(mm);
			}
			
			public static MM asSimple(MMIntf mm)
			{
				return new MyMM(mm);
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			public MMConv()
			{
			}
			[JavaInterfaces("1;genrap/ui/compLib/types/ScBarExtCmd+MM;")]
			[JavaFlags(42)]
			private class MyMM : MM
			{
				private readonly MMIntf mm;
				public MyMM(MMIntf mm)
				{
					this.mm = mm;
				}
				
				/// <summary>
				/// Splits a scroll command's Scrolling into its two parts for MMIntf.scroll, the
				/// reverse of MyMMIntf.scroll below; doLayout maps to the method that takes no
				/// arguments.
				/// </summary>
				public virtual void invoke(ScBarExtCmd cmd)
				{
					if (cmd.isScroll())
					{
						Scrolling v = cmd.asScroll();
						mm.scroll(v.getScrolling(), v.getContent());
					}
					else if (cmd.isDoLayout())
					{
						mm.doLayout();
					}
					else
					{
						throw Err.err();
					}
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
			[JavaInterfaces("1;genrap/ui/compLib/types/ScBarExtCmd+MMIntf;")]
			[JavaFlags(42)]
			private class MyMMIntf : MMIntf
			{
				private readonly MM mm;
				public MyMMIntf(MM mm)
				{
					this.mm = mm;
				}
				
				public virtual void scroll(ScrollTo scrolling, ScrollContent content)
				{
					mm.invoke(ScBarExtCmd.createScroll(Scrolling.create(scrolling, content)));
				}
				
				public virtual void doLayout()
				{
					// Passes the shared doLayout instance, so every call hands invoke the same
					// object.
					mm.invoke(ScBarExtCmd.createDoLayout());
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
	}
}
