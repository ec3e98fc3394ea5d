/*
 * Immutable record of three ints: a first page number, a page count and a current page. The set
 * methods do not change the instance but return a copy with one field replaced, so callers must
 * keep the returned value. No range checks are made on any field. Equality compares all three
 * fields, and the hash is computed lazily and cached.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	public class ViewportPageCount : schema.runtime.datatypes.ImmObject
	{
		private  const int TYPE_HASH = 1754988954;
		
		/// <summary>
		/// Cached hash; zero means not yet computed, which is why GetHashCode never stores zero.
		/// </summary>
		private  int hash = 0;
		
		private readonly int firstPageNo;
		
		private readonly int pagesCount;
		
		private readonly int currentPage;
		
		private ViewportPageCount(int firstPageNo, int pagesCount, int currentPage)
		{
			this.firstPageNo = firstPageNo;
			
			this.pagesCount = pagesCount;
			
			this.currentPage = currentPage;
		}
		
		public static  ViewportPageCount create(int firstPageNo, int pagesCount, int currentPage)
		{
			return new ViewportPageCount(firstPageNo, pagesCount, currentPage);
		}
		
		public virtual  int getFirstPageNo()
		{
			return this.firstPageNo;
		}
		
		public virtual  int getPagesCount()
		{
			return this.pagesCount;
		}
		
		public virtual  int getCurrentPage()
		{
			return this.currentPage;
		}
		
		public virtual  ViewportPageCount setFirstPageNo(int firstPageNo)
		{
			return new ViewportPageCount(firstPageNo, this.pagesCount, this.currentPage);
		}
		
		public virtual  ViewportPageCount setPagesCount(int pagesCount)
		{
			return new ViewportPageCount(this.firstPageNo, pagesCount, this.currentPage);
		}
		
		public virtual  ViewportPageCount setCurrentPage(int currentPage)
		{
			return new ViewportPageCount(this.firstPageNo, this.pagesCount, currentPage);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ViewportPageCount && this.eq((ViewportPageCount) obj);
		}
		
		public virtual  bool eq(ViewportPageCount obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) (this) == (System.Object) obj)
				return true;
			// Two instances are equal exactly when firstPageNo, pagesCount and currentPage each
			// match, compared through the getters by the helpers below.
			return eqFirstPageNo(this, obj) && eqPagesCount(this, obj) && eqCurrentPage(this, obj);
		}
		
		private static  bool eqFirstPageNo(ViewportPageCount o1, ViewportPageCount o2)
		{
			int v1 = o1.getFirstPageNo();
			int v2 = o2.getFirstPageNo();
			return v1 == v2;
		}
		
		private static  bool eqPagesCount(ViewportPageCount o1, ViewportPageCount o2)
		{
			int v1 = o1.getPagesCount();
			int v2 = o2.getPagesCount();
			return v1 == v2;
		}
		
		private static  bool eqCurrentPage(ViewportPageCount o1, ViewportPageCount o2)
		{
			int v1 = o1.getCurrentPage();
			int v2 = o2.getCurrentPage();
			return v1 == v2;
		}
		
		public  override System.String ToString()
		{
			// Renders as {firstPageNo=1, pagesCount=5, currentPage=2} for create(1, 5, 2).
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("{");
			res.Append("firstPageNo=");
			res.Append(this.getFirstPageNo());
			res.Append(", ");
			res.Append("pagesCount=");
			res.Append(this.getPagesCount());
			res.Append(", ");
			res.Append("currentPage=");
			res.Append(this.getCurrentPage());
			res.Append("}");
			return res.ToString();
		}
		
		public  override System.Int32 GetHashCode()
		{
			int result;
			if (this.hash != 0)
				result = this.hash;
			else
			{
				{
					int h = TYPE_HASH;
					
					{
						// Each field is offset by its own constant before the XOR, so equal values
						// in different fields do not cancel each other. For example, with
						// firstPageNo and pagesCount both 3, the terms 3 + -1640495056 and 3 +
						// 63491323 differ.
						h = h ^ (this.firstPageNo + -1640495056);
					}
					
					{
						h = h ^ (this.pagesCount + 63491323);
					}
					
					{
						h = h ^ (this.currentPage + 97466456);
					}
					
					// A zero result is replaced by TYPE_HASH so that the cache test above still
					// reads it as computed.
					result = hash = (h != 0?h:TYPE_HASH);
				}
			}
			
			return result;
		}
	}
}
