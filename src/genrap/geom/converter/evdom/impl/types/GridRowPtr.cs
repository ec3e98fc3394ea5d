using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using ocean.common;


namespace genrap.geom.converter.evdom.impl.types
{
	 ///<summary><p>Adres wiersza w siatce.</p></summary> 
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GridRowPtr : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed of the hash: it replaces a computed hash of zero, and it is mixed in when the
		/// address carries no value.
		/// </summary>
		private const int TYPE_HASH = -1637662278;
		/// <summary>
		/// Cached hash. Zero means not yet computed, which is why GetHashCode never stores zero.
		/// </summary>
		private int hash;
		static private readonly GridRowPtr CONST_MAINHEADER = new GridRowPtr(0);
		static private readonly GridRowPtr CONST_PAGEHEADER = new GridRowPtr(1);
		static private readonly GridRowPtr CONST_PAGEFOOTER = new GridRowPtr(3);
		static private readonly GridRowPtr CONST_MAINFOOTER = new GridRowPtr(4);
		/// <summary>
		/// 0 main header, 1 page header, 2 detail, 3 page footer, 4 main footer. The is* tests and
		/// the hash depend on these numbers.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Boxed detail number. It is set only for the detail variant and is null for the other
		/// four.
		/// </summary>
		private readonly System.Object /*{int}*/ value;

		private GridRowPtr(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		//Translated from - private GridRowPtr(int variant, int value)
		private GridRowPtr(int variant, System.Object /*{int}*/ value)
		{
			this.hash = 0;
			// Only the detail variant uses this constructor, so its value must never be null.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		//Translated from - public static GridRowPtr createMainHeader()
		 ///<summary><p>Adres wiersza nagłówka całego dokumentu.</p></summary> 
		public static GridRowPtr createMainHeader()
		{
			return CONST_MAINHEADER;
		}

		//Translated from - public static GridRowPtr createPageHeader()
		 ///<summary><p>Adres wiersza nagłówka strony.</p></summary> 
		public static GridRowPtr createPageHeader()
		{
			return CONST_PAGEHEADER;
		}

		//Translated from - public static GridRowPtr createDetail(int value)
		 ///<summary><p>Adres wiersza i elementu znajdujące się w elemencie root dokumentu</p></summary>
		public static GridRowPtr createDetail(int value)
		{
			// Each call makes a new instance, so compare detail addresses with eq or Equals and
			// not by reference.
			return new GridRowPtr(2, new java.lang.Integer(value));
		}

		//Translated from - public static GridRowPtr createPageFooter()
		 ///<summary><p>Adres wiersza stopki strony.</p></summary> 
		public static GridRowPtr createPageFooter()
		{
			return CONST_PAGEFOOTER;
		}

		//Translated from - public static GridRowPtr createMainFooter()
		 ///<summary><p>Adres wiersza stopki całego dokumentu.</p></summary> 
		public static GridRowPtr createMainFooter()
		{
			return CONST_MAINFOOTER;
		}

		//Translated from - public boolean isMainHeader()
		 ///<summary><p>Adres wiersza nagłówka całego dokumentu.</p></summary> 
		public virtual bool isMainHeader()
		{
			return this.variant == 0;
		}

		//Translated from - public boolean isPageHeader()
		 ///<summary><p>Adres wiersza nagłówka strony.</p></summary> 
		public virtual bool isPageHeader()
		{
			return this.variant == 1;
		}

		//Translated from - public boolean isDetail()
		 ///<summary><p>Adres wiersza i elementu znajdujące się w elemencie root dokumentu</p></summary>
		public virtual bool isDetail()
		{
			return this.variant == 2;
		}

		//Translated from - public int asDetail()
		public virtual int asDetail()
		{
			// Calling this on any variant other than detail fails here instead of failing on a bad
			// cast below.
			schema.runtime.err.SchemaException.ensure(this.isDetail());
			return ((java.lang.Integer)this.value).intValue();
		}

		//Translated from - public boolean isPageFooter()
		 ///<summary><p>Adres wiersza stopki strony.</p></summary> 
		public virtual bool isPageFooter()
		{
			return this.variant == 3;
		}

		//Translated from - public boolean isMainFooter()
		 ///<summary><p>Adres wiersza stopki całego dokumentu.</p></summary> 
		public virtual bool isMainFooter()
		{
			return this.variant == 4;
		}

		//Translated from - public void match()
		public virtual void  match()
		{
			// Dispatches over every variant. A variant outside 0..4 reaches the throw.
			if (this.isMainHeader())
			{
			}
			else if (this.isPageHeader())
			{
			}
			else if (this.isDetail())
			{
			}
			else if (this.isPageFooter())
			{
			}
			else if (this.isMainFooter())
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
			if (this.isMainHeader())
			{
			}
			else if (this.isPageHeader())
			{
			}
			else if (this.isDetail())
			{
				// Unpacking the detail checks its variant and casts its value. The result is
				// thrown away.
				this.asDetail();
			}
			else if (this.isPageFooter())
			{
			}
			else if (this.isMainFooter())
			{
			}
			else 
			{
				throw ocean.common.Err.errM(this);
			}
		}

		//Translated from - public java.lang.String toString()
		public override System.String ToString()
		{
			if (this.isMainHeader())
			{
				return "mainHeader";
			}
			if (this.isPageHeader())
			{
				return "pageHeader";
			}
			if (this.isDetail())
			{
				return new java.lang.StringBuffer().append("detail(").append(this.asDetail()).append(")").ToString();
			}
			if (this.isPageFooter())
			{
				return "pageFooter";
			}
			if (this.isMainFooter())
			{
				return "mainFooter";
			}
			// Reached only for a variant outside 0..4.
			throw schema.runtime.err.SchemaException.err();
		}

		//Translated from - public boolean eq(GridRowPtr obj)
		public virtual bool eq(GridRowPtr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The variant must match as well as the value. With no value, two instances of the
			// same variant are equal.
			if (this.variant == obj.variant && (this.value == null?obj.value == null:this.value.Equals(obj.value))) 
			{
				return true;
			}
			return false;
		}

		//Translated from - public boolean equals(java.lang.Object obj)
		public override bool Equals(System.Object obj)
		{
			return obj is GridRowPtr && this.eq((GridRowPtr)obj);
		}

		//Translated from - public int hashCode()
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// For example, variant 0 gives 1601 and variant 2 gives 2*(-77)+1601 = 1447, so
				// each variant starts from a different seed.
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
				// Zero stands for "not computed", so a result of zero is replaced by TYPE_HASH to
				// keep it from being computed again on every call.
				this.hash = h != 0?h:TYPE_HASH;
			}
			return this.hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The runtime clone check runs first, so a clone that is not allowed throws before the
			// copy is made.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
