using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using ocean.common;


namespace genrap.geom.converter.evdom.types
{
	 ///<summary><p>NParam - używać w konstrukcjach typu anchor(link1.err.PageOfAnchor(link1))</p></summary> 
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EVLinkDest : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -238435955;
		private int hash;
		/// <summary>
		/// 0 anchor, 1 external address. The is* tests and the hash depend on these numbers.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Always a non-null string, enforced in the constructor.
		/// </summary>
		private readonly System.Object /*{java.lang.String}*/ value;

		//Translated from - private EVLinkDest(int variant, java.lang.String value)
		private EVLinkDest(int variant, System.Object /*{java.lang.String}*/ value)
		{
			this.hash = 0;
			// Both variants carry a value, so a null anchor or address is refused here.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		//Translated from - public static EVLinkDest createAnchor(java.lang.String value)
		 ///<summary><p>NParam - używać w konstrukcjach typu anchor(link1.err.PageOfAnchor(link1))</p></summary>
		public static EVLinkDest createAnchor(System.String value)
		{
			return new EVLinkDest(0, value);
		}

		//Translated from - public static EVLinkDest createAddress(java.lang.String value)
		 ///<summary><p>Pełny link prowadzący na zewnątrz - używać w konstrukcjach typu anchor(Link Address(...))</p></summary>
		public static EVLinkDest createAddress(System.String value)
		{
			return new EVLinkDest(1, value);
		}

		//Translated from - public boolean isAnchor()
		 ///<summary><p>NParam - używać w konstrukcjach typu anchor(link1.err.PageOfAnchor(link1))</p></summary>
		public virtual bool isAnchor()
		{
			return this.variant == 0;
		}

		//Translated from - public java.lang.String asAnchor()
		public virtual System.String asAnchor()
		{
			// Fails for an address, so callers must test isAnchor first or go through matchUnpack.
			schema.runtime.err.SchemaException.ensure(this.isAnchor());
			return (System.String)this.value;
		}

		//Translated from - public boolean isAddress()
		 ///<summary><p>Pełny link prowadzący na zewnątrz - używać w konstrukcjach typu anchor(Link Address(...))</p></summary>
		public virtual bool isAddress()
		{
			return this.variant == 1;
		}

		//Translated from - public java.lang.String asAddress()
		public virtual System.String asAddress()
		{
			// Fails for an anchor, so callers must test isAddress first or go through matchUnpack.
			schema.runtime.err.SchemaException.ensure(this.isAddress());
			return (System.String)this.value;
		}

		//Translated from - public void match()
		public virtual void  match()
		{
			if (this.isAnchor())
			{
			}
			else if (this.isAddress())
			{
			}
			else 
			{
				throw ocean.common.Err.errM(this);
			}
		}

		//Translated from - public void matchUnpack()
		public virtual void  matchUnpack()
		{
			// Dispatches over both variants. The unpacked value is only checked and is not used.
			if (this.isAnchor())
			{
				this.asAnchor();
			}
			else if (this.isAddress())
			{
				this.asAddress();
			}
			else 
			{
				throw ocean.common.Err.errM(this);
			}
		}

		//Translated from - public java.lang.String toString()
		public override System.String ToString()
		{
			if (this.isAnchor())
			{
				return new java.lang.StringBuffer().append("anchor(").append(this.asAnchor()).append(")").ToString();
			}
			if (this.isAddress())
			{
				return new java.lang.StringBuffer().append("address(").append(this.asAddress()).append(")").ToString();
			}
			// Reached only for a variant other than 0 or 1.
			throw schema.runtime.err.SchemaException.err();
		}

		//Translated from - public boolean eq(EVLinkDest obj)
		public virtual bool eq(EVLinkDest obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// An anchor and an address with the same text are not equal, because the variant is
			// compared too.
			if (this.variant == obj.variant && (this.value == null?obj.value == null:this.value.Equals(obj.value))) 
			{
				return true;
			}
			return false;
		}

		//Translated from - public boolean equals(java.lang.Object obj)
		public override bool Equals(System.Object obj)
		{
			return obj is EVLinkDest && this.eq((EVLinkDest)obj);
		}

		//Translated from - public int hashCode()
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// For example, anchor (0) gives a seed of 1601 and address (1) gives 1*(-78)+1601
				// = 1523. The string hash is XORed onto this seed.
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					System.Object tmp = this.value;
					h = h ^ (!(tmp is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp):com.ms.vjsharp.lang.StringImpl.hashCode((System.String)tmp));
				}
				else 
				{
					h = h ^ TYPE_HASH;
				}
				// Zero marks the cache as empty, so a zero hash is replaced to keep it from being
				// recomputed.
				this.hash = h != 0?h:TYPE_HASH;
			}
			return this.hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
