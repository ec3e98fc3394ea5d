/*
 * Represents a tagged union with two variants: none, code 0, with no payload, and shortcut, code
 * 1, carrying an ActiveShortcut. createNone returns one shared instance. createShortcut and
 * mkShortcut wrap a payload, and mkShortcut first builds it from modifier flags and a SpecialKey.
 * Callers test isNone or isShortcut before reading asShortcut, whose ensure requires the shortcut
 * variant. Equality and the cached hash combine the variant code with the payload.
 */
namespace genrap.ui.compLib.types
{
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using ocean.common;
using java.lang;


	// Type:   Shortcut
	// Origin: union
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Shortcut:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Used in the hash of the payload-less none variant, and stored in place of a zero result.
		/// </summary>
		private const int	TYPE_HASH	= -277856154;
		
		// private constructor Shortcut
		private Shortcut(int variant)
		{	// constructor 1
			// Used only for none; value stays null, which eq and GetHashCode read as no payload.
			this.variant	= variant;
			this.value = null;
		}
		private Shortcut(int variant, object value)
		{	// constructor 2
			// Passes value != null to ensure, so createShortcut must always be given a payload.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant	= variant;
			this.value = value;
		}
		
		// private field variant
		private readonly int variant;
		
		// private field value
		private readonly object value;
		
		// private static CONST_NONE
		private static readonly genrap.ui.compLib.types.Shortcut CONST_NONE = new genrap.ui.compLib.types.Shortcut(0);
		
		// create::none
		public static genrap.ui.compLib.types.Shortcut createNone()
		{
			return CONST_NONE;
		}
		
		// create::shortcut
		public static genrap.ui.compLib.types.Shortcut createShortcut(genrap.ui.compLib.types.ActiveShortcut value)
		{
			return new genrap.ui.compLib.types.Shortcut(1, value);
		}
		
		// create::mkShortcut
		public static genrap.ui.compLib.types.Shortcut mkShortcut(bool alt, bool ctrl, bool shift, genrap.ui.compLib.types.SpecialKey key)
		{
			// mkShortcut(false, true, false, key) wraps ActiveShortcut.create(false, true, false,
			// key); the flags are in the order alt, ctrl, shift.
			return createShortcut(genrap.ui.compLib.types.ActiveShortcut.create(alt, ctrl, shift, key));
		}
		
		// variant check: none
		public virtual bool isNone()
		{
			return this.variant == 0;
		}
		
		// variant check: shortcut
		public virtual bool isShortcut()
		{
			return this.variant == 1;
		}
		
		// shortcut accessor shortcut
		public virtual genrap.ui.compLib.types.ActiveShortcut asShortcut()
		{
			schema.runtime.err.SchemaException.ensure(isShortcut());
			// The ensure above means only variant 1 reaches the cast, and only createShortcut
			// makes that variant, so the payload is an ActiveShortcut.
			return (genrap.ui.compLib.types.ActiveShortcut)value;
		}
		
		// match
		public virtual void match()
		{
			// Every branch is empty. The final else is reached only by a code other than 0 or 1,
			// and the factories shown never produce one.
			if (isNone())
			{
				;
			}
			else if (isShortcut())
			{
				;
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		// matchUnpack
		public virtual void matchUnpack()
		{
			if (isNone())
			{
				;
			}
			else if (isShortcut())
			{
				// The result is discarded; the call runs the variant check and the cast.
				asShortcut();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		// toString
		public override string ToString()
		{
			if (isNone())
			{
				return "none";
			}
			if (isShortcut())
			{
				// Prints shortcut( followed by the ActiveShortcut's own text and a closing
				// parenthesis.
				return new StringBuffer().append("shortcut(").append(asShortcut()).append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		// eq
		public virtual bool eq(genrap.ui.compLib.types.Shortcut obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Variants must match. Two none values both have null payloads and are always equal,
			// while shortcut payloads are compared with their Equals.
			return this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value)) );
		}
		
		// equals
		public override bool Equals(object obj)
		{
			return obj is genrap.ui.compLib.types.Shortcut && eq((genrap.ui.compLib.types.Shortcut)obj);
		}
		
		// hashCode
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The variant term for none is 0*(0-79)+1601 = 1601, and for shortcut it is
				// 1*(1-79)+1601 = 1523.
				int result = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					// An ActiveShortcut is not a string, so shortcut payloads take the
					// ObjectImpl.hashCode branch.
					result ^= ((this.value is string ? StringImpl.hashCode((string)this.value) : ObjectImpl.hashCode(this.value)));
				}
				else
				{
					result ^= TYPE_HASH;
				}
				this.hash = (result != 0 ? result : TYPE_HASH);
			}
			return this.hash;
		}
		
		// field: hash
		private int hash = 0;
		
		// clone
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		static Shortcut()
		{
			// This runs after the field initializer and assigns CONST_NONE again, so createNone
			// returns the instance built here.
			CONST_NONE = new genrap.ui.compLib.types.Shortcut(0);
		}
	}
}
