/*
 * Models a command for a native control as a tagged union. An integer variant from 0 to 6 selects
 * redraw, set focus, set enabled, set blinking cursor, set bounds, start drag or set tool tip, and
 * one object field holds the payload, with booleans boxed. Factory methods fix the variant,
 * is-methods test it, and as-methods check it before casting the payload back. Two handler shapes
 * exist: MM takes a whole command, while MMIntf has one method per variant with the payload
 * unpacked, and MMConv wraps either as the other. Equality and hashing use both the variant and
 * the payload.
 */
namespace genrap.ui.compLib.types
{
	
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SSCmnTypes = seeshell.types;
	using Err = ocean.common.Err;
	
	/// <summary> Type class for <code>NativeControlCmd</code>
	/// 
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NativeControlCmd:schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 641840588;
		private int hash;
		/// <summary>
		/// Variant tag from 0 to 6, as assigned by the create methods. The is-methods and
		/// as-methods depend on this numbering.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload whose runtime type follows the variant: Drawing, ChangeFocus, java.lang.Boolean,
		/// BlinkingCursor, Bounds, java.lang.Boolean or String.
		/// </summary>
		private readonly System.Object value;
		
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class MMConv
		{
            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/types/NativeControlCmd+MM;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyMM : NativeControlCmd.MM
            {
                private readonly NativeControlCmd.MMIntf mm;

                public MyMM(NativeControlCmd.MMIntf mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Tests the variants in order 0 to 6 and calls the matching MMIntf method. Redraw
                /// and set-bounds payloads are split into their two parts; for example, a Bounds
                /// becomes setBounds(location, size).
                /// </summary>
                public virtual void invoke(NativeControlCmd cmd)
                {
                    if (cmd.isRedraw())
                    {
                        Drawing tmp_0 = cmd.asRedraw();
                        this.mm.redraw(tmp_0.getCmds(), tmp_0.getRegion());
                    }
                    else if (cmd.isSetFocus())
                    {
                        this.mm.setFocus(cmd.asSetFocus());
                    }
                    else if (cmd.isSetEnabled())
                    {
                        this.mm.setEnabled(cmd.asSetEnabled());
                    }
                    else if (cmd.isSetBlinkingCursor())
                    {
                        this.mm.setBlinkingCursor(cmd.asSetBlinkingCursor());
                    }
                    else if (cmd.isSetBounds())
                    {
                        Bounds tmp_4 = cmd.asSetBounds();
                        this.mm.setBounds(tmp_4.getLocation(), tmp_4.getSize());
                    }
                    else if (cmd.isStartDrag())
                    {
                        this.mm.startDrag(cmd.asStartDrag());
                    }
                    else if (cmd.isSetToolTip())
                    {
                        this.mm.setToolTip(cmd.asSetToolTip());
                    }
                    else
                    {
                        // Reached only for a variant outside 0 to 6.
                        throw Err.err();
                    }
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual System.Object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(42)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/types/NativeControlCmd+MMIntf;")]
            private class MyMMIntf : NativeControlCmd.MMIntf
            {
                private readonly NativeControlCmd.MM mm;

                public MyMMIntf(NativeControlCmd.MM mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Each method rebuilds a command from its arguments and hands it to the wrapped
                /// MM, reversing MyMM.invoke. Redraw and setBounds first pack their two arguments
                /// into a Drawing or a Bounds.
                /// </summary>
                public virtual void redraw(SSCmnTypes.SSDrawCmds cmds, DrawRegion region)
                {
                    this.mm.invoke(NativeControlCmd.createRedraw(Drawing.create(cmds, region)));
                }

                public virtual void setFocus(SSCmnTypes.ChangeFocus value)
                {
                    this.mm.invoke(NativeControlCmd.createSetFocus(value));
                }

                public virtual void setEnabled(bool value)
                {
                    this.mm.invoke(NativeControlCmd.createSetEnabled(value));
                }

                public virtual void setBlinkingCursor(SSCmnTypes.BlinkingCursor value)
                {
                    this.mm.invoke(NativeControlCmd.createSetBlinkingCursor(value));
                }

                public virtual void setBounds(SSCmnTypes.Point location, SSCmnTypes.Size size)
                {
                    this.mm.invoke(NativeControlCmd.createSetBounds(Bounds.create(location, size)));
                }

                public virtual void startDrag(bool value)
                {
                    this.mm.invoke(NativeControlCmd.createStartDrag(value));
                }

                public virtual void setToolTip(System.String value)
                {
                    this.mm.invoke(NativeControlCmd.createSetToolTip(value));
                }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual System.Object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }

			/// <summary>
			/// Wrapping an MM with asIntf and then asSimple gives a handler that unpacks each
			/// command and builds a new one before it reaches the original MM.
			/// </summary>
			public static NativeControlCmd.MMIntf asIntf(NativeControlCmd.MM mm)
			{
                return new NativeControlCmd.MMConv.MyMMIntf(mm);
			}
			
			public static NativeControlCmd.MM asSimple(NativeControlCmd.MMIntf mm)
			{
                return new NativeControlCmd.MMConv.MyMM(mm);
			}
			
			public MMConv()
			{
			}
			
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		[com.ms.vjsharp.cor.JavaInterface]
		public interface MMIntf
		{
			void  redraw(SSCmnTypes.SSDrawCmds cmds, DrawRegion region);
			void  setFocus(SSCmnTypes.ChangeFocus value);
			void  setEnabled(bool value);
			void  setBlinkingCursor(SSCmnTypes.BlinkingCursor value);
			void  setBounds(SSCmnTypes.Point location, SSCmnTypes.Size size);
			void  startDrag(bool value);
			void  setToolTip(System.String value);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		[com.ms.vjsharp.cor.JavaInterface]
		public interface MM
		{
			void  invoke(NativeControlCmd cmd);
		}
		
		private NativeControlCmd(int variant, System.Object value)
		{
			hash = 0;
			// A null payload is rejected here, so every constructed command carries a value.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static NativeControlCmd createRedraw(Drawing value)
		{
			return new NativeControlCmd(0, value);
		}
		
		public static NativeControlCmd createSetFocus(SSCmnTypes.ChangeFocus value)
		{
			return new NativeControlCmd(1, value);
		}
		
		/// <summary>
		/// Booleans are boxed as java.lang.Boolean to fit the object payload. asSetEnabled and
		/// asStartDrag unbox them.
		/// </summary>
		public static NativeControlCmd createSetEnabled(bool value)
		{
			return new NativeControlCmd(2, new java.lang.Boolean(value));
		}
		
		public static NativeControlCmd createSetBlinkingCursor(SSCmnTypes.BlinkingCursor value)
		{
			return new NativeControlCmd(3, value);
		}
		
		public static NativeControlCmd createSetBounds(Bounds value)
		{
			return new NativeControlCmd(4, value);
		}
		
		public static NativeControlCmd createStartDrag(bool value)
		{
			return new NativeControlCmd(5, new java.lang.Boolean(value));
		}
		
		public static NativeControlCmd createSetToolTip(System.String value)
		{
			// The tool-tip string is stored as given. It is the only payload that GetHashCode
			// hashes with the string hash.
			return new NativeControlCmd(6, value);
		}
		
		/// <summary>
		/// Convenience form that builds the Drawing payload from its two parts before choosing the
		/// variant; mkSetBounds does the same with a Bounds.
		/// </summary>
		public static NativeControlCmd mkRedraw(SSCmnTypes.SSDrawCmds cmds, DrawRegion region)
		{
			return createRedraw(Drawing.create(cmds, region));
		}
		
		public static NativeControlCmd mkSetBounds(SSCmnTypes.Point location, SSCmnTypes.Size size)
		{
			return createSetBounds(Bounds.create(location, size));
		}
		
		public virtual bool isRedraw()
		{
			return variant == 0;
		}
		
		public virtual Drawing asRedraw()
		{
			// Calling an as-method for the wrong variant makes ensure fail, rather than returning
			// a payload of another type.
			SchemaException.ensure(isRedraw());
			return (Drawing) value;
		}
		
		public virtual bool isSetFocus()
		{
			return variant == 1;
		}
		
		public virtual SSCmnTypes.ChangeFocus asSetFocus()
		{
			SchemaException.ensure(isSetFocus());
			return (SSCmnTypes.ChangeFocus) value;
		}
		
		public virtual bool isSetEnabled()
		{
			return variant == 2;
		}
		
		public virtual bool asSetEnabled()
		{
			SchemaException.ensure(isSetEnabled());
            // Unboxes the stored Boolean to a bool.
            return (((java.lang.Boolean) value).booleanValue() ? 1 : 0) != 0;
		}
		
		public virtual bool isSetBlinkingCursor()
		{
			return variant == 3;
		}
		
		public virtual SSCmnTypes.BlinkingCursor asSetBlinkingCursor()
		{
			SchemaException.ensure(isSetBlinkingCursor());
			return (SSCmnTypes.BlinkingCursor) value;
		}
		
		public virtual bool isSetBounds()
		{
			return variant == 4;
		}
		
		public virtual Bounds asSetBounds()
		{
			SchemaException.ensure(isSetBounds());
			return (Bounds) value;
		}
		
		public virtual bool isStartDrag()
		{
			return variant == 5;
		}
		
		public virtual bool asStartDrag()
		{
			SchemaException.ensure(isStartDrag());
            return (((java.lang.Boolean) value).booleanValue() ? 1 : 0) != 0;
		}
		
		public virtual bool isSetToolTip()
		{
			return variant == 6;
		}
		
		public virtual System.String asSetToolTip()
		{
			SchemaException.ensure(isSetToolTip());
			return ((System.String) value).ToString();
		}
		
		/// <summary>When switching on a variable of a mutable type this method will protect
		/// from inconsistent behaviour
		/// </summary>
		public virtual void  match()
		{
			// Only checks that the variant is one of the seven known ones. An unknown variant
			// raises Err.errM.
			if (isRedraw())
			{
			}
			else if (isSetFocus())
			{
			}
			else if (isSetEnabled())
			{
			}
			else if (isSetBlinkingCursor())
			{
			}
			else if (isSetBounds())
			{
			}
			else if (isStartDrag())
			{
			}
			else if (isSetToolTip())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>When switching on a variable of a mutable type this method will protect
		/// from inconsistent behaviour
		/// </summary>
		public virtual void  matchUnpack()
		{
			// Besides checking the variant, runs the matching as-method. A payload whose runtime
			// type does not fit its variant therefore surfaces here as a cast exception.
			if (isRedraw())
			{
				this.asRedraw();
			}
			else if (isSetFocus())
			{
				this.asSetFocus();
			}
			else if (isSetEnabled())
			{
				this.asSetEnabled();
			}
			else if (isSetBlinkingCursor())
			{
				this.asSetBlinkingCursor();
			}
			else if (isSetBounds())
			{
				this.asSetBounds();
			}
			else if (isStartDrag())
			{
				this.asStartDrag();
			}
			else if (isSetToolTip())
			{
				this.asSetToolTip();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isRedraw())
			{
				// Renders the variant name followed by its payload in parentheses, for example
				// setEnabled(true).
				return new java.lang.StringBuffer().append("redraw(").append(asRedraw()).append(")").ToString();
			}
			else if (isSetFocus())
			{
				return new java.lang.StringBuffer().append("setFocus(").append(asSetFocus()).append(")").ToString();
			}
			else if (isSetEnabled())
			{
				return new java.lang.StringBuffer().append("setEnabled(").append(asSetEnabled()).append(")").ToString();
			}
			else if (isSetBlinkingCursor())
			{
				return new java.lang.StringBuffer().append("setBlinkingCursor(").append(asSetBlinkingCursor()).append(")").ToString();
			}
			else if (isSetBounds())
			{
				return new java.lang.StringBuffer().append("setBounds(").append(asSetBounds()).append(")").ToString();
			}
			else if (isStartDrag())
			{
				return new java.lang.StringBuffer().append("startDrag(").append(asStartDrag()).append(")").ToString();
			}
			else if (isSetToolTip())
			{
				return new java.lang.StringBuffer().append("setToolTip(").append(asSetToolTip()).append(")").ToString();
			}
			else
			{
				// An unknown variant throws instead of producing text.
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(NativeControlCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two commands are equal only when both the variants and the payloads match by Equals.
			// So set-enabled and start-drag commands holding the same Boolean still differ.
			return variant == obj.variant && ((value == null)?obj.value == null:(obj.value != null && value.Equals(obj.value)));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is NativeControlCmd && eq((NativeControlCmd) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Variant seed: variant 0 gives 1601, variant 2 gives 2*(2-79)+1601 = 1447, and
				// variant 6 gives 6*(6-79)+1601 = 1163. Each of the seven variants starts from a
				// different value.
				int tmp = (variant * (variant - 79)) + 1601;
                if (value != null) 
                {
                    System.Object tmp_0 = value;
                    // Strings use the Java string hash and other payloads the Java object hash,
                    // XORed with the variant seed.
                    int tmp_1 = (tmp_0 is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)tmp_0) : com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp_0)) ^ tmp;
                    tmp = tmp_1;
                }
                else
                {
                    tmp = (tmp ^ TYPE_HASH);
                }
				// A result of 0 is replaced with TYPE_HASH, so the cached value never equals the
				// not-computed marker.
				hash = (tmp != 0)?tmp:TYPE_HASH;
			}
			return hash;
		}
		
		/// <exception cref=" CloneNotSupportedException">if this object does not implement
		/// java.lang.Cloneable
		/// </exception>
		/// <returns> a shallow copy of the object
		/// </returns>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The shallow copy shares the payload object with the original command.
			return base.MemberwiseClone();
		}
	}
}
