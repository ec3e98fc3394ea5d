/*
 * Optional wrapper around a ViewportPageCount: variant 0 is none and carries a null value, and
 * variant 1 carries a non-null ViewportPageCount. None is a single shared instance, while each
 * present value is a new object, which mkViewportPageCount builds straight from the three ints.
 * Callers check isNone or isViewportPageCount before asViewportPageCount, which asserts the tag.
 * Equality and the cached hash treat the null value of none as a case of its own.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using SchemaException = schema.runtime.err.SchemaException;
	
	public class ViewportPageCountOption : schema.runtime.datatypes.ImmObject
	{
		private  const int TYPE_HASH = -1908057425;
		
		private  int hash = 0;
		
		private readonly int variant;
		
		private readonly object value;
		
		/// <summary>
		/// Used only for none: it leaves value null, unlike the two-argument constructor, which
		/// rejects null.
		/// </summary>
		private ViewportPageCountOption(int variant)
		{
			this.variant = variant;
			this.value = null;
		}
		
		private ViewportPageCountOption(int variant, object value)
		{
			SchemaException.ensure(value != null);
			
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>
		/// Shared none instance; its cached hash field is filled the first time any caller hashes
		/// it.
		/// </summary>
		private static readonly ViewportPageCountOption CONST_NONE = new ViewportPageCountOption(0);
		
		public static  ViewportPageCountOption createNone()
		{
			return CONST_NONE;
		}
		
		public static  ViewportPageCountOption createViewportPageCount(ViewportPageCount value)
		{
			return new ViewportPageCountOption(1, value);
		}
		
		public static  ViewportPageCountOption mkViewportPageCount(int firstPageNo, int pagesCount, int currentPage)
		{
			return createViewportPageCount(ViewportPageCount.create(firstPageNo, pagesCount, currentPage));
		}
		
		/////////////////////////////////////////////////////////////
		
		public virtual  bool isNone()
		{
			return variant == 0;
		}
		
		public virtual  bool isViewportPageCount()
		{
			return variant == 1;
		}
		
		public virtual  ViewportPageCount asViewportPageCount()
		{
			SchemaException.ensure(isViewportPageCount());
			
			return (ViewportPageCount) value;
		}
		
		public virtual  void match()
		{
			if (isNone())
			{
			}
			else if (isViewportPageCount())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			};
		}
		
		public virtual  void matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isViewportPageCount())
			{
				asViewportPageCount();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			};
		}
		
		/////////////////////////////////////////////////////////////
		
		public  override System.String ToString()
		{
			if (isNone())
			{
				return "none";
			}
			else if (isViewportPageCount())
			{
				return new System.Text.StringBuilder().Append("viewportPageCount(").Append(asViewportPageCount()).Append(")").ToString();
			}
			else
			{
				throw SchemaException.err();
			};
		}
		
		public virtual  bool eq(ViewportPageCountOption obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) (this) == (System.Object) obj)
				return true;
			// A null value occurs only for none, so two none options compare equal through the
			// null branch; otherwise the wrapped ViewportPageCount's Equals compares its three
			// fields.
			return this.variant == obj.variant && (value == null?obj.value == null:value.Equals(obj.value));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ViewportPageCountOption && this.eq((ViewportPageCountOption) obj);
		}
		
		public  override System.Int32 GetHashCode()
		{
			int result;
			if (this.hash != 0)
				result = this.hash;
			else
			{
				{
					int h = this.variant * (this.variant - 79) + 1601;
					
					{
						// For none the value is null and TYPE_HASH is mixed in instead, giving
						// 1601 ^ TYPE_HASH. A present value mixes the seed 1523 with the
						// ViewportPageCount hashed through ObjectImpl.hashCode.
						if (this.value != null)
							h = h ^ (!(this.value is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value):com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value));
						else
							h = h ^ TYPE_HASH;
					}
					
					result = hash = (h != 0?h:TYPE_HASH);
				}
			}
			
			return result;
		}
	}
}
