using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using ocean.common;
using genrap.reportschema.@base;


namespace genrap.geom.converter.evdom.impl.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RealWidth : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash. It also replaces a computed hash of zero.
		/// </summary>
		private const int TYPE_HASH = 1111840424;
		private int hash;
		private readonly Length width;

		private RealWidth(Length width)
		{
			this.hash = 0;
			this.width = width;
		}

		//Translated from - public static RealWidth create(Length width)
		public static RealWidth create(Length width)
		{
			// The width must never be null. GetHashCode reads it without a null check.
			schema.runtime.err.SchemaException.ensure(width != null);
			return new RealWidth(width);
		}

		//Translated from - public Length getWidth()
		 ///<summary><p>Szerokość elementu root z uwzględnieniem skalowania</p></summary>
		public virtual Length getWidth()
		{
			return this.width;
		}

		//Translated from - public RealWidth setWidth(Length width)
		 ///<summary><p>Szerokość elementu root z uwzględnieniem skalowania</p></summary>
		public virtual RealWidth setWidth(Length width)
		{
			// The instance is immutable, so this returns a new object and leaves the receiver
			// unchanged.
			schema.runtime.err.SchemaException.ensure(width != null);
			return new RealWidth(width);
		}

		//Translated from - public boolean equals(java.lang.Object obj)
		public override bool Equals(System.Object obj)
		{
			return obj is RealWidth && this.eq((RealWidth)obj);
		}

		//Translated from - public boolean eq(RealWidth obj)
		public virtual bool eq(RealWidth obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqWidth(this, obj);
		}

		//Translated from - private static boolean eqWidth(RealWidth o1, RealWidth o2)
		private static bool eqWidth(RealWidth o1, RealWidth o2)
		{
			Length v1 = o1.getWidth();
			Length v2 = o2.getWidth();
			// Width equality goes through Length.eq, not reference identity.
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
			strBuff.append("width=");
			strBuff.append(this.getWidth());
			strBuff.append("}");
			return strBuff.ToString();
		}

		//Translated from - public int hashCode()
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// The constant offset is added before the XOR so that the width hash contributes
				// differently from the type seed.
				h = h ^ (this.width.GetHashCode() + -1592165770);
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
