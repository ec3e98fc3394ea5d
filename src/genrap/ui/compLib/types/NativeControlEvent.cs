/*
 * Represents one event from a native control as a tagged value: an int tag from 0 to 4 picks the
 * case and a single Object field holds the payload, with bool and int payloads boxed as Java
 * wrapper objects. Each case has a create method that fixes the tag, an is method that tests it
 * and an as method that checks the tag before casting the payload back. MMConv links two handler
 * shapes: MM takes the whole event through invoke, and MMIntf has one method per case. MyMM
 * unpacks an event and calls the matching MMIntf method, and MyMMIntf repacks the arguments and
 * calls MM.invoke. Instances never change after construction, so equality and the cached hash
 * depend only on tag and payload.
 */
namespace genrap.ui.compLib.types
{
	
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SSCmnTypes = seeshell.types;
	using Err = ocean.common.Err;
	
	/// <summary> Type class for <code>NativeControlEvent</code>
	/// 
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NativeControlEvent:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed used when the payload is null and the value that replaces a computed hash of zero.
		/// </summary>
		private const int TYPE_HASH = 1668605204;
		/// <summary>
		/// Cached hash code; zero means not yet computed.
		/// </summary>
		private int hash;
		/// <summary>
		/// Case tag: 0 mouse, 1 key, 2 focus, 3 size, 4 scroll. The create methods and the is
		/// methods must agree on these numbers.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload whose runtime type depends on variant, for example java.lang.Integer when
		/// variant is 4.
		/// </summary>
		private readonly System.Object value;
		
		/// <summary>
		/// Only static use is shown. asIntf and asSimple each allocate a new adapter, so converting
		/// one way and back gives a nested wrapper, not the object you started with.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class MMConv
		{
            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/types/NativeControlEvent+MM;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyMM : NativeControlEvent.MM
            {
                /// <summary>
                /// Per-case handler that receives each unpacked payload.
                /// </summary>
                private readonly NativeControlEvent.MMIntf mm;

                public MyMM(NativeControlEvent.MMIntf mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Sends each event to the matching MMIntf method; the parameter is named cmd but
                /// holds an event.
                /// </summary>
                public virtual void invoke(NativeControlEvent cmd)
                {
                    // Each call tests the tag once, so exactly one branch runs for tags 0 to 4.
                    if (cmd.isMouseEvent())
                    {
                        this.mm.mouseEvent(cmd.asMouseEvent());
                    }
                    else if (cmd.isKeyEvent())
                    {
                        this.mm.keyEvent(cmd.asKeyEvent());
                    }
                    else if (cmd.isHasFocus())
                    {
                        this.mm.hasFocus(cmd.asHasFocus());
                    }
                    else if (cmd.isSizeChanged())
                    {
                        this.mm.sizeChanged(cmd.asSizeChanged());
                    }
                    else if (cmd.isVertScroll())
                    {
                        this.mm.vertScroll(cmd.asVertScroll());
                    }
                    else
                    {
                        // Reached only if the tag is outside 0 to 4.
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

            [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/compLib/types/NativeControlEvent+MMIntf;")]
            [com.ms.vjsharp.cor.JavaFlags(42)]
            private class MyMMIntf : NativeControlEvent.MMIntf
            {
                /// <summary>
                /// Single-entry handler that receives each repacked event.
                /// </summary>
                private readonly NativeControlEvent.MM mm;

                public MyMMIntf(NativeControlEvent.MM mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Each method wraps its argument in an event and passes it to the wrapped MM.
                /// </summary>
                public virtual void mouseEvent(SSCmnTypes.MouseEvent value)
                {
                    this.mm.invoke(NativeControlEvent.createMouseEvent(value));
                }

                public virtual void keyEvent(SSCmnTypes.KeyboardEvent value)
                {
                    this.mm.invoke(NativeControlEvent.createKeyEvent(value));
                }

                /// <summary>
                /// createHasFocus boxes the flag, so the receiver gets the same value back from
                /// asHasFocus.
                /// </summary>
                public virtual void hasFocus(bool value)
                {
                    this.mm.invoke(NativeControlEvent.createHasFocus(value));
                }

                public virtual void sizeChanged(SSCmnTypes.Size value)
                {
                    this.mm.invoke(NativeControlEvent.createSizeChanged(value));
                }

                public virtual void vertScroll(int value)
                {
                    // Negative scroll amounts pass through unchanged, because createVertScroll
                    // accepts any int.
                    this.mm.invoke(NativeControlEvent.createVertScroll(value));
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
			/// mm is stored without a check, so a null mm only fails when one of the adapter's
			/// methods is called.
			/// </summary>
			public static NativeControlEvent.MMIntf asIntf(NativeControlEvent.MM mm)
			{
                return new NativeControlEvent.MMConv.MyMMIntf(mm);
			}
			
			/// <summary>
			/// Use this to feed events from an MM-style source into a per-case MMIntf handler.
			/// </summary>
			public static NativeControlEvent.MM asSimple(NativeControlEvent.MMIntf mm)
			{
                return new NativeControlEvent.MMConv.MyMM(mm);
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
		
		[com.ms.vjsharp.cor.JavaInterface]
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface MMIntf
		{
			/// <summary>
			/// One method per case, in tag order; any change here must be matched in MyMM.invoke
			/// and MyMMIntf.
			/// </summary>
			void  mouseEvent(SSCmnTypes.MouseEvent value);
			void  keyEvent(SSCmnTypes.KeyboardEvent value);
			void  hasFocus(bool value);
			void  sizeChanged(SSCmnTypes.Size value);
			void  vertScroll(int value);
		}
		
		[com.ms.vjsharp.cor.JavaInterface]
		[com.ms.vjsharp.cor.JavaFlags(1545)]
		public interface MM
		{
			/// <summary>
			/// Receives the whole event; the receiver can switch on it with the is and as methods.
			/// </summary>
			void  invoke(NativeControlEvent cmd);
		}
		
		/// <summary>
		/// Only the create methods choose the tag; a null payload is rejected.
		/// </summary>
		private NativeControlEvent(int variant, System.Object value)
		{
			// The hash cache starts empty; GetHashCode fills it on first use.
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static NativeControlEvent createMouseEvent(SSCmnTypes.MouseEvent value)
		{
			// Tag 0; isMouseEvent and asMouseEvent test this same number.
			return new NativeControlEvent(0, value);
		}
		
		public static NativeControlEvent createKeyEvent(SSCmnTypes.KeyboardEvent value)
		{
			return new NativeControlEvent(1, value);
		}
		
		public static NativeControlEvent createHasFocus(bool value)
		{
			// Tag 2. The flag is boxed because value is an Object, and asHasFocus unboxes it
			// again.
			return new NativeControlEvent(2, new java.lang.Boolean(value));
		}
		
		public static NativeControlEvent createSizeChanged(SSCmnTypes.Size value)
		{
			return new NativeControlEvent(3, value);
		}
		
		public static NativeControlEvent createVertScroll(int value)
		{
			// The int is boxed as java.lang.Integer, which asVertScroll casts back; any int,
			// including a negative one, is accepted.
			return new NativeControlEvent(4, new java.lang.Integer(value));
		}
		
		public virtual bool isMouseEvent()
		{
			return variant == 0;
		}
		
		public virtual SSCmnTypes.MouseEvent asMouseEvent()
		{
			// Throws unless this is a mouse event, so the cast below always matches the stored
			// type.
			SchemaException.ensure(isMouseEvent());
			return (SSCmnTypes.MouseEvent) value;
		}
		
		public virtual bool isKeyEvent()
		{
			return variant == 1;
		}
		
		public virtual SSCmnTypes.KeyboardEvent asKeyEvent()
		{
			SchemaException.ensure(isKeyEvent());
			return (SSCmnTypes.KeyboardEvent) value;
		}
		
		public virtual bool isHasFocus()
		{
			return variant == 2;
		}
		
		public virtual bool asHasFocus()
		{
			SchemaException.ensure(isHasFocus());
            // The conditional and the comparison with zero give back booleanValue unchanged.
            return (((java.lang.Boolean) value).booleanValue() ? 1 : 0) != 0;
		}
		
		public virtual bool isSizeChanged()
		{
			return variant == 3;
		}
		
		public virtual SSCmnTypes.Size asSizeChanged()
		{
			SchemaException.ensure(isSizeChanged());
			return (SSCmnTypes.Size) value;
		}
		
		public virtual bool isVertScroll()
		{
			return variant == 4;
		}
		
		public virtual int asVertScroll()
		{
			SchemaException.ensure(isVertScroll());
            // Casts the boxed Integer made by createVertScroll back to an int.
            return ((java.lang.Integer)value).intValue(); 
		}
		
		/// <summary>When switching on a variable of a mutable type this method will protect
		/// from inconsistent behaviour
		/// </summary>
		public virtual void  match()
		{
			// Checks only the tag and never reads the payload; a tag outside 0 to 4 throws an
			// error built from this event.
			if (isMouseEvent())
			{
			}
			else if (isKeyEvent())
			{
			}
			else if (isHasFocus())
			{
			}
			else if (isSizeChanged())
			{
			}
			else if (isVertScroll())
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
			// Also calls the as method for the case, so the payload is cast to its expected type
			// and a wrong payload type fails here.
			if (isMouseEvent())
			{
				this.asMouseEvent();
			}
			else if (isKeyEvent())
			{
				this.asKeyEvent();
			}
			else if (isHasFocus())
			{
				this.asHasFocus();
			}
			else if (isSizeChanged())
			{
				this.asSizeChanged();
			}
			else if (isVertScroll())
			{
				this.asVertScroll();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			// Prints the case name with its payload in parentheses. For example,
			// createVertScroll(3) gives "vertScroll(3)" and createHasFocus(true) gives
			// "hasFocus(true)".
			if (isMouseEvent())
			{
				return new java.lang.StringBuffer().append("mouseEvent(").append(asMouseEvent()).append(")").ToString();
			}
			else if (isKeyEvent())
			{
				return new java.lang.StringBuffer().append("keyEvent(").append(asKeyEvent()).append(")").ToString();
			}
			else if (isHasFocus())
			{
				return new java.lang.StringBuffer().append("hasFocus(").append(asHasFocus()).append(")").ToString();
			}
			else if (isSizeChanged())
			{
				return new java.lang.StringBuffer().append("sizeChanged(").append(asSizeChanged()).append(")").ToString();
			}
			else if (isVertScroll())
			{
				return new java.lang.StringBuffer().append("vertScroll(").append(asVertScroll()).append(")").ToString();
			}
			else
			{
				// Reached only for a tag outside 0 to 4.
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(NativeControlEvent obj)
		{
			// A null argument is never equal, even though this instance is always non-null.
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Equal only when the tags match and the payloads are equal; boxed values compare by
			// value.
			return variant == obj.variant && ((value == null)?obj.value == null:(obj.value != null && value.Equals(obj.value)));
		}
		
		public override bool Equals(System.Object obj)
		{
			// Any object that is not a NativeControlEvent, including null, compares unequal.
			return obj is NativeControlEvent && eq((NativeControlEvent) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Tag seed is variant*(variant-79)+1601, for example 1371 for tag 4, mixed by XOR
				// with the payload hash.
				int tmp = (variant * (variant - 79)) + 1601;
                // The constructor ensures value is not null, so for events made by the create
                // methods this branch is the one that runs.
                if (value != null)
                {
                    System.Object tmp_0 = value;
                    // The payload's Java hash is XORed with the tag seed. For a size event the
                    // seed is 3*(3-79)+1601 = 1373.
                    int tmp_1 = (tmp_0 is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)tmp_0) : com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp_0)) ^ tmp;
                    tmp = tmp_1;
                }
                else
                {
                    // Applies only when the payload is null; the seed is mixed with TYPE_HASH.
                    tmp = (tmp ^ TYPE_HASH);
                }
				// A zero result is replaced by TYPE_HASH, since zero marks the cache as empty.
				hash = (tmp != 0)?tmp:TYPE_HASH;
			}
			// Two equal events give the same hash, because equal tags give the same seed and equal
			// payloads are expected to hash alike.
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
			// The copy is shallow, so it shares the payload object and keeps any hash already
			// cached.
			return base.MemberwiseClone();
		}
	}
}
