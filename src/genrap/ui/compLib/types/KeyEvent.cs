/*
 * Lists the three phases of a keystroke: down, up and typed. Each phase has a single shared
 * instance, and the create methods return those instances instead of allocating new ones. The type
 * has no payload, so equality and hashing depend only on the variant.
 */
namespace genrap.ui.compLib.types
{
	
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class KeyEvent:ImmObject
	{
		private const int TYPE_HASH = 541813659;
		/// <summary>
		/// Shared instances; the private constructor stops callers from making any others.
		/// </summary>
		private static readonly KeyEvent CONST_DOWN = new KeyEvent(0);
		private static readonly KeyEvent CONST_UP = new KeyEvent(1);
		private static readonly KeyEvent CONST_TYPED = new KeyEvent(2);

		private readonly int variant;

		private KeyEvent(int variant)
		{
			this.variant = variant;
		}

		public static KeyEvent createDown()
		{
			return CONST_DOWN;
		}

		public static KeyEvent createUp()
		{
			return CONST_UP;
		}

		public static KeyEvent createTyped()
		{
			return CONST_TYPED;
		}

		public virtual void match()
		{
			
			if(isDown())
			{}
			else if(isUp())
			{}
			else if(isTyped())
			{}
			else
				throw ocean.common.Err.errM(this);
		}

		public virtual bool isDown()
		{
			return variant == 0;
		}

		public virtual bool isUp()
		{
			return variant == 1;
		}

		public virtual bool isTyped()
		{
			return variant == 2;
		}

		public override System.String ToString()
		{
			if(isDown())
				return "down";
			if(isUp())
				return "up";
			if(isTyped())
				return "typed";
			throw SchemaException.err();
		}

		/// <summary>
		/// Compares by variant rather than by reference, so it works even for an instance that is
		/// not one of the shared ones.
		/// </summary>
		public virtual bool eq(KeyEvent obj)
		{
			if(obj == null)
				return false;
			return variant == obj.variant;
		}
		public override bool Equals(System.Object obj)
		{
			if(!(obj is KeyEvent) || !eq((KeyEvent) obj))
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			// + binds tighter than ^, so this is (variant*(variant-79)+1601) ^ TYPE_HASH. It is
			// cheap enough to recompute on each call, so there is no cached hash.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
	}
}
