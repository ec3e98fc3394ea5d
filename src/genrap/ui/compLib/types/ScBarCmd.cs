/*
 * Represents a scroll bar command as an immutable tagged value with four variants, each carrying a
 * non-null payload: 0 a SetScrollCmd, 1 an int offset, 2 a Size and 3 a Bounds. Static create
 * methods pick the variant, is methods test it, and as methods return the payload after checking
 * the variant. Two nested interfaces offer the same commands in two shapes: MM receives every
 * command through one invoke call, while MMIntf has one method per variant. MMConv wraps either
 * shape as the other, unpacking a command into method arguments in one direction and building a
 * command from arguments in the other.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using seeshell.types;

namespace genrap.ui.compLib.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ScBarCmd : ImmObject
	{
		private const int TYPE_HASH = - 1724509513;
		
		private int hash = 0;
		
		/// <summary>
		/// Selects the payload type. The numbers are fixed by the create methods and must match the
		/// is methods and both adapters.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		/// <summary>
		/// This is the only constructor, so every variant needs a payload; unlike RGBColorOption
		/// and ScBarExtCmd, there is no payload-free variant or shared constant.
		/// </summary>
		private ScBarCmd(int variant, System.Object value):base()
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static ScBarCmd createSetScroll(SetScrollCmd value)
		{
			return new ScBarCmd(0, value);
		}
		
		public static ScBarCmd createSetScrollOffset(int value)
		{
			// The int is boxed to fit the object payload, and asSetScrollOffset unboxes it. eq
			// compares the boxed values with Equals, so two offsets of 5 are equal commands.
			return new ScBarCmd(1, (Int32) value);
		}
		
		public static ScBarCmd createSetSize(global::seeshell.types.Size value)
		{
			return new ScBarCmd(2, value);
		}
		
		public static ScBarCmd createSetBounds(Bounds value)
		{
			return new ScBarCmd(3, value);
		}
		
		/// <summary>
		/// Builds the Bounds from its two parts. MyMMIntf.setBounds does the same, and MyMM.invoke
		/// splits it back with getLocation and getSize.
		/// </summary>
		public static ScBarCmd mkSetBounds(global::seeshell.types.Point location, global::seeshell.types.Size size)
		{
			return ScBarCmd.createSetBounds(Bounds.create(location, size));
		}
		
		public virtual bool isSetScroll()
		{
			return variant == 0;
		}
		
		public virtual SetScrollCmd asSetScroll()
		{
			SchemaException.ensure(isSetScroll());
			return (SetScrollCmd) value;
		}
		
		public virtual bool isSetScrollOffset()
		{
			return variant == 1;
		}
		
		public virtual int asSetScrollOffset()
		{
			SchemaException.ensure(isSetScrollOffset());
			return ((System.Int32) value);
		}
		
		public virtual bool isSetSize()
		{
			return variant == 2;
		}
		
		public virtual global::seeshell.types.Size asSetSize()
		{
			SchemaException.ensure(isSetSize());
			return (global::seeshell.types.Size) value;
		}
		
		public virtual bool isSetBounds()
		{
			return variant == 3;
		}
		
		public virtual Bounds asSetBounds()
		{
			SchemaException.ensure(isSetBounds());
			return (Bounds) value;
		}
		
		/// <summary>
		/// Only checks that the variant is one of the four known ones and throws otherwise;
		/// matchUnpack also reads each payload through its as method.
		/// </summary>
		public virtual void match()
		{
			if (isSetScroll())
			{
			}
			else
			{
				if (isSetScrollOffset())
				{
				}
				else
				{
					if (isSetSize())
					{
					}
					else
					{
						if (isSetBounds())
						{
						}
						else
						{
							throw Err.errM(this);
						}
					}
				}
			}
		}
		
		public virtual void matchUnpack()
		{
			if (isSetScroll())
			{
				asSetScroll();
			}
			else if (isSetScrollOffset())
			{
				asSetScrollOffset();
			}
			else if (isSetSize())
			{
				asSetSize();
			}
			else if (isSetBounds())
			{
				asSetBounds();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isSetScroll())
			{
				return "setScroll(" + asSetScroll() + ")";
			}
			else if (isSetScrollOffset())
			{
				return "setScrollOffset(" + asSetScrollOffset() + ")";
			}
			else if (isSetSize())
			{
				return "setSize(" + asSetSize() + ")";
			}
			else if (isSetBounds())
			{
				return "setBounds(" + asSetBounds() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(ScBarCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (variant != obj.variant)
				return false;
			return value == null ? obj.value == null : obj.value != null && value.Equals(obj.value);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is ScBarCmd && eq((ScBarCmd) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds from the variant, for example 1601 for setScroll, 1523 for
				// setScrollOffset, 1447 for setSize and 1373 for setBounds, before the payload
				// hash is mixed in.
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
				// Zero is swapped for TYPE_HASH, so the cached value never reads as not yet
				// computed.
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
			void invoke(ScBarCmd cmd);
		}
		
		[JavaFlags(1545)]
		[JavaInterface]
		public interface MMIntf
		{
			void setScroll(SetScrollCmd value);
			void setScrollOffset(int value);
			void setSize(global::seeshell.types.Size value);
			void setBounds(global::seeshell.types.Point location, global::seeshell.types.Size size);
		}
		[JavaFlags(41)]
		public class MMConv
		{
			/// <summary>
			/// Every call on the returned MMIntf is turned into an ScBarCmd and passed to
			/// mm.invoke. Converting it back with asSimple wraps it again rather than returning the
			/// original mm.
			/// </summary>
			public static MMIntf asIntf(MM mm)
			{
				return new MyMMIntf(mm);
			}
			
			public static MM asSimple(MMIntf mm)
			{
				return new MyMM(mm);
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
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
			[JavaFlags(42)]
			[JavaInterfaces("1;genrap/ui/compLib/types/ScBarCmd+MM;")]
			private class MyMM : MM
			{
				private readonly MMIntf mm;
				public MyMM(MMIntf mm)
				{
					this.mm = mm;
				}
				
				/// <summary>
				/// Tests the variants in the same order as match and hands each payload to the
				/// matching MMIntf method, so a setBounds command reaches the target as a separate
				/// location and size.
				/// </summary>
				public virtual void invoke(ScBarCmd cmd)
				{
					if (cmd.isSetScroll())
					{
						mm.setScroll(cmd.asSetScroll());
					}
					else if (cmd.isSetScrollOffset())
					{
						mm.setScrollOffset(cmd.asSetScrollOffset());
					}
					else if (cmd.isSetSize())
					{
						mm.setSize(cmd.asSetSize());
					}
					else if (cmd.isSetBounds())
					{
						Bounds v = cmd.asSetBounds();
						mm.setBounds(v.getLocation(), v.getSize());
					}
					else
					{
						throw Err.err();
					}
				}
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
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
			[JavaFlags(42)]
			[JavaInterfaces("1;genrap/ui/compLib/types/ScBarCmd+MMIntf;")]
			private class MyMMIntf : MMIntf
			{
				private readonly MM mm;
				public MyMMIntf(MM mm)
				{
					this.mm = mm;
				}
				
				public virtual void setScroll(SetScrollCmd value)
				{
					mm.invoke(ScBarCmd.createSetScroll(value));
				}
				
				public virtual void setScrollOffset(int value)
				{
					mm.invoke(ScBarCmd.createSetScrollOffset(value));
				}
				
				public virtual void setSize(global::seeshell.types.Size value)
				{
					mm.invoke(ScBarCmd.createSetSize(value));
				}
				
				public virtual void setBounds(global::seeshell.types.Point location, global::seeshell.types.Size size)
				{
					mm.invoke(ScBarCmd.createSetBounds(Bounds.create(location, size)));
				}
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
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
