using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using ocean.common;


namespace genrap.geom.converter.evdom.types
{
	 ///<summary><p>Zmienne specyficzne tylko dla tego miejsca (strefa wyjściowa do PDF'a, numeracja stron zSumowaniem)</p></summary> 
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EVLocalExpr : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1642442319;
		/// <summary>
		/// The two shared instances that the create methods return.
		/// </summary>
		static private readonly EVLocalExpr CONST_PAGENR = new EVLocalExpr(0);
		static private readonly EVLocalExpr CONST_PAGESCOUNT = new EVLocalExpr(1);
		/// <summary>
		/// 0 page number, 1 page count. The is* tests and the hash depend on these numbers.
		/// </summary>
		private readonly int variant;

		private EVLocalExpr(int variant)
		{
			this.variant = variant;
		}

		//Translated from - public static EVLocalExpr createPageNr()
		 ///<summary><p>Numer aktualnej strony</p></summary>
		public static EVLocalExpr createPageNr()
		{
			return CONST_PAGENR;
		}

		//Translated from - public static EVLocalExpr createPagesCount()
		 ///<summary><p>Liczba wszystkich stron dokumentu</p></summary>
		public static EVLocalExpr createPagesCount()
		{
			return CONST_PAGESCOUNT;
		}

		//Translated from - public void match()
		public virtual void  match()
		{
			if (this.isPageNr())
			{
			}
			else if (this.isPagesCount())
			{
			}
			else 
			{
				throw ocean.common.Err.errM(this);
			}
		}

		//Translated from - public boolean isPageNr()
		 ///<summary><p>Numer aktualnej strony</p></summary>
		public virtual bool isPageNr()
		{
			return this.variant == 0;
		}

		//Translated from - public boolean isPagesCount()
		 ///<summary><p>Liczba wszystkich stron dokumentu</p></summary>
		public virtual bool isPagesCount()
		{
			return this.variant == 1;
		}

		//Translated from - public java.lang.String toString()
		public override System.String ToString()
		{
			if (this.isPageNr())
			{
				return "pageNr";
			}
			if (this.isPagesCount())
			{
				return "pagesCount";
			}
			throw schema.runtime.err.SchemaException.err();
		}

		//Translated from - public boolean eq(EVLocalExpr obj)
		public virtual bool eq(EVLocalExpr obj)
		{
			if (obj == null)
			{
				return false;
			}
			// There is no value, so the variant alone decides equality.
			return this.variant == obj.variant;
		}

		//Translated from - public boolean equals(java.lang.Object obj)
		public override bool Equals(System.Object obj)
		{
			return obj is EVLocalExpr && this.eq((EVLocalExpr)obj);
		}

		//Translated from - public int hashCode()
		public override int GetHashCode()
		{
			// XOR binds looser than +, so this is (seed) ^ TYPE_HASH. The result is not cached
			// because it is cheap to compute. For example, page number hashes as 1601 ^ TYPE_HASH.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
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
