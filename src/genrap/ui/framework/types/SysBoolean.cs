/*
 * Two-valued immutable flag with shared true and false instances, read through isTrue and isFalse.
 * Equality and hashing use only the internal tag, so any two true values are equal.
 */
using System;
using java.lang;
using genrap.ui.brireRelmpLib.types;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;

#region Imports

using java.awt;
using com.ms.vjsharp.lang;

#endregion

namespace genrap.ui.framework.types 
{
	public class SysBoolean : ImmObject
	{
		#region Hash

		private const int TYPE_HASH = 1499680955;

		#endregion

		#region Constants

		/// <summary>
		/// True is tag 0 and false is tag 1, the reverse of the usual integer encoding, so the tag
		/// is not a numeric truth value.
		/// </summary>
		private static readonly SysBoolean CONST_TRUE = new SysBoolean(0);
		private static readonly SysBoolean CONST_FALSE = new SysBoolean(1);

		#endregion

		#region Variants

		private readonly int variant;

		private SysBoolean(int variant) 
		{
			this.variant = variant;
		}
		public static SysBoolean createTrue()
		{
			return CONST_TRUE;
		}
		public static SysBoolean createFalse()
		{
			return CONST_FALSE;
		}

		#endregion

		#region match

		public virtual void match()
		{
			if(isTrue()) { }
			else if(isFalse()) { }
			else throw Err.errM(this);
		}
		#endregion

		#region isVariant

		public virtual bool isTrue()
		{
			return variant == 0;
		}
		public virtual bool isFalse()
		{
			return variant == 1;
		}

		#endregion

		#region toString

		public override System.String ToString()
		{
			if(isTrue()) { return "true"; }
			if(isFalse()) { return "false"; }
			throw SchemaException.err();
		}

		#endregion

		#region eq

		/// <summary>
		/// A null argument gives false instead of throwing.
		/// </summary>
		public virtual bool eq(SysBoolean obj)
		{
			if(obj == null) { return false; }
			return variant == obj.variant;
		}
		public override bool Equals(Object obj)
		{
			return obj is SysBoolean
				   && eq((SysBoolean)obj);
		}

		#endregion

		#region hashCode

		/// <summary>
		/// The XOR binds after the addition. True gives 1601 ^ TYPE_HASH, and false gives 1523 ^
		/// TYPE_HASH, since 1*(1-79)+1601 = 1523.
		/// </summary>
		public override int GetHashCode()
		{
			return variant * (variant-79) + 1601
						^ TYPE_HASH;
		}

		#endregion

		#region Clone

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		#endregion
	}
}
