using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using ocean.common;
using genrap.reportschema.@base;


namespace genrap.geom.converter.evdom.types
{
	 ///<summary><p>Link do wykazywania odwołań "w tył" z miejsca gdzie zapisany jest numer strony</p></summary> 
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EVLink : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash. It also replaces a computed hash of zero.
		/// </summary>
		private const int TYPE_HASH = 2057202763;
		private int hash;
		private readonly genrap.geom.converter.evdom.types.EVLinkDest dest;

		private EVLink(genrap.geom.converter.evdom.types.EVLinkDest dest)
		{
			this.hash = 0;
			this.dest = dest;
		}

		//Translated from - public static EVLink create(EVLinkDest dest)
		 ///<summary><p>Link do wykazywania odwołań "w tył" z miejsca gdzie zapisany jest numer strony</p></summary>
		public static EVLink create(genrap.geom.converter.evdom.types.EVLinkDest dest)
		{
			// The destination must never be null. GetHashCode reads it without a check.
			schema.runtime.err.SchemaException.ensure(dest != null);
			return new EVLink(dest);
		}

		//Translated from - public EVLinkDest getDest()
		 ///<summary><p>Link docelowy</p></summary>
		public virtual genrap.geom.converter.evdom.types.EVLinkDest getDest()
		{
			return this.dest;
		}

		//Translated from - public EVLink setDest(EVLinkDest dest)
		 ///<summary><p>Link docelowy</p></summary>
		public virtual EVLink setDest(genrap.geom.converter.evdom.types.EVLinkDest dest)
		{
			schema.runtime.err.SchemaException.ensure(dest != null);
			// Immutable: this returns a new link and leaves the receiver unchanged.
			return new EVLink(dest);
		}

		//Translated from - public boolean equals(java.lang.Object obj)
		public override bool Equals(System.Object obj)
		{
			return obj is EVLink && this.eq((EVLink)obj);
		}

		//Translated from - public boolean eq(EVLink obj)
		public virtual bool eq(EVLink obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two links are equal when their destinations are equal by EVLinkDest.eq, even if they
			// are different instances.
			return eqDest(this, obj);
		}

		//Translated from - private static boolean eqDest(EVLink o1, EVLink o2)
		private static bool eqDest(EVLink o1, EVLink o2)
		{
			genrap.geom.converter.evdom.types.EVLinkDest v1 = o1.getDest();
			genrap.geom.converter.evdom.types.EVLinkDest v2 = o2.getDest();
			if (v1 == null?v2 == null:v1.eq(v2))
			{
				return true;
			}
			return false;
		}

		//Translated from - public java.lang.String toString()
		public override System.String ToString()
		{
			java.lang.StringBuffer strBuff = new java.lang.StringBuffer();
			strBuff.append("{");
			strBuff.append("dest=");
			strBuff.append(this.getDest());
			strBuff.append("}");
			return strBuff.ToString();
		}

		//Translated from - public int hashCode()
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// The offset is added to the destination hash before it is mixed with the type
				// seed.
				h = h ^ (this.dest.GetHashCode() + -606118926);
				// Zero marks the cache as empty, so a zero hash is replaced to keep it from being
				// recomputed.
				this.hash = h != 0?h:TYPE_HASH;
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
