/*
 * Carries, as an immutable value, a user id, a page number, a page count, a HeaderOrFooter
 * destination and a CaretPos to return to. create checks that userId, destination and returnCaret
 * are non-null and leaves both ints unchecked. Each setter repeats the check for its own field,
 * then builds a new instance in which only that field differs. eq compares all five fields in
 * order and stops at the first difference. GetHashCode computes its value once from the same five
 * fields and caches it in hash.
 */
namespace genrap.logic.intf.types
{
	///	<summary>
	/// 
	///	 <!--L796-->
	/// 
	///	 <p>
	///	 Klasa opisujca informacje potrzebna do wejcia w tryb
	///	 edycji nagó³ków i stopek raportu."pagesCount" to liczba stron
	///	 raportu
	/// 	</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StartEditHeadersModeCmd : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash; it is also the value stored when the mixed result comes out as 0.
		/// </summary>
		private const int TYPE_HASH = unchecked((int)(1266725565));
		
		/// <summary>
		/// Cache for GetHashCode, where 0 means not yet computed; it is not readonly because it is
		/// filled on first use.
		/// </summary>
		private int hash;
		
		// problem z nazwami p\uFFFDl hashCode() i HASHCODE: atrybut nie mo\uFFFDe si\uFFFD nazywa\uFFFD HASHCODE gdy\uFFFD
		// funkcja hashCode() ju\uFFFD na ni\uFFFD bazuje i dwie metody nie mog\u0105 r\uFFFDwnocze\uFFFAnie nazywa\uFFFD 
		// si\uFFFD hashCode (nazwy s\u0105 r\uFFFDwnormocne przy operacji toUpperCase()).
		
		private readonly System.String userId;
		
		private readonly int pageNo;
		
		private readonly int pagesCount;
		
		private readonly genrap.reportschema.selAndPtrs.HeaderOrFooter destination;
		
		private readonly genrap.geom.intf.types.CaretPos returnCaret;
		
		/// <summary>
		/// Only create and the setters call this, so every instance has passed their null checks on
		/// userId, destination and returnCaret.
		/// </summary>
		private StartEditHeadersModeCmd(System.String userId, int pageNo, int pagesCount, genrap.reportschema.selAndPtrs.HeaderOrFooter destination, genrap.geom.intf.types.CaretPos returnCaret)
		{
			hash = 0;
			this.userId = userId;
			this.pageNo = pageNo;
			this.pagesCount = pagesCount;
			this.destination = destination;
			this.returnCaret = returnCaret;
		}
		
		///	<summary>
		/// Atrybut userId: wymagane, \u017Ce nie mo\u017Ce by\u0107 null
		/// Atrybut pageNo: nie maj\u0105  wymagany\uFFFD regu\u0142\uFFFD, bo ci\uFFFD zale\u017Cy
		/// od stanu obiektu. Atrybut pagesCount: nie maj\u0105  wymagany\uFFFD regu\u0142\uFFFD, bo ci\uFFFD zale\u017Cy
		/// od stanu obiektu. Atrybut destination: wymagane, \u017Ce nie mo\u017Ce by\u0107 null
		/// Atrybut returnCaret: wymagane, \u017Ce nie mo\u017Ce by\u0107 null
		/// </summary>
		public static StartEditHeadersModeCmd create(System.String userId, int pageNo, int pagesCount, genrap.reportschema.selAndPtrs.HeaderOrFooter destination, genrap.geom.intf.types.CaretPos returnCaret)
		{
			schema.runtime.err.SchemaException.ensure(userId != null);
			// These two checks are constant true, so pageNo and pagesCount accept any int, zero
			// and negative values included.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(destination != null);
			schema.runtime.err.SchemaException.ensure(returnCaret != null);
			return new StartEditHeadersModeCmd(userId, pageNo, pagesCount, destination, returnCaret);
		}
		
		public virtual System.String getUserId()
		{
			return userId;
		}
		
		public virtual int getPageNo()
		{
			return pageNo;
		}
		
		public virtual int getPagesCount()
		{
			return pagesCount;
		}
		
		public virtual genrap.reportschema.selAndPtrs.HeaderOrFooter getDestination()
		{
			return destination;
		}
		
		public virtual genrap.geom.intf.types.CaretPos getReturnCaret()
		{
			return returnCaret;
		}
		
		public virtual StartEditHeadersModeCmd setUserId(System.String userId)
		{
			schema.runtime.err.SchemaException.ensure(userId != null);
			return new StartEditHeadersModeCmd(userId, pageNo, pagesCount, destination, returnCaret);
		}
		
		public virtual StartEditHeadersModeCmd setPageNo(int pageNo)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new StartEditHeadersModeCmd(userId, pageNo, pagesCount, destination, returnCaret);
		}
		
		public virtual StartEditHeadersModeCmd setPagesCount(int pagesCount)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new StartEditHeadersModeCmd(userId, pageNo, pagesCount, destination, returnCaret);
		}
		
		public virtual StartEditHeadersModeCmd setDestination(genrap.reportschema.selAndPtrs.HeaderOrFooter destination)
		{
			schema.runtime.err.SchemaException.ensure(destination != null);
			return new StartEditHeadersModeCmd(userId, pageNo, pagesCount, destination, returnCaret);
		}
		
		public virtual StartEditHeadersModeCmd setReturnCaret(genrap.geom.intf.types.CaretPos returnCaret)
		{
			schema.runtime.err.SchemaException.ensure(returnCaret != null);
			return new StartEditHeadersModeCmd(userId, pageNo, pagesCount, destination, returnCaret);
		}
		
		public override bool Equals(object obj)
		{
			return obj is StartEditHeadersModeCmd && eq((StartEditHeadersModeCmd) obj);
		}
		
		public virtual bool eq(StartEditHeadersModeCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The && chain stops at the first field that differs, checking userId, then both ints,
			// then destination and returnCaret through their own eq.
			return (eqUserId(this, obj) && eqPageNo(this, obj) && eqPagesCount(this, obj) && eqDestination(this, obj) && eqReturnCaret(this, obj));
		}
		
		private static bool eqUserId(StartEditHeadersModeCmd o1, StartEditHeadersModeCmd o2)
		{
			System.String p1 = o1.getUserId();
			System.String p2 = o2.getUserId();
			// Compares the text of the two ids rather than their references, so two separately
			// built equal strings still match.
			return (p1 == null?p2 == null:p2 != null && com.ms.vjsharp.lang.StringImpl.equals(p1, p2));
		}
		
		private static bool eqPageNo(StartEditHeadersModeCmd o1, StartEditHeadersModeCmd o2)
		{
			int p1 = o1.getPageNo();
			int p2 = o2.getPageNo();
			return (p1 == p2);
		}
		
		private static bool eqPagesCount(StartEditHeadersModeCmd o1, StartEditHeadersModeCmd o2)
		{
			int p1 = o1.getPagesCount();
			int p2 = o2.getPagesCount();
			return (p1 == p2);
		}
		
		private static bool eqDestination(StartEditHeadersModeCmd o1, StartEditHeadersModeCmd o2)
		{
			genrap.reportschema.selAndPtrs.HeaderOrFooter p1 = o1.getDestination();
			genrap.reportschema.selAndPtrs.HeaderOrFooter p2 = o2.getDestination();
			return (p1 == null?p2 == null:p2 != null && p1.eq(p2));
		}
		
		private static bool eqReturnCaret(StartEditHeadersModeCmd o1, StartEditHeadersModeCmd o2)
		{
			genrap.geom.intf.types.CaretPos p1 = o1.getReturnCaret();
			genrap.geom.intf.types.CaretPos p2 = o2.getReturnCaret();
			return (p1 == null?p2 == null:p2 != null && p1.eq(p2));
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("userId=");
			buf.append(getUserId());
			buf.append(", ");
			buf.append("pageNo=");
			buf.append(getPageNo());
			buf.append(", ");
			buf.append("pagesCount=");
			buf.append(getPagesCount());
			buf.append(", ");
			buf.append("destination=");
			// The cast to object selects the object overload of append, which writes each value's
			// ToString into the buffer.
			buf.append((object) getDestination());
			buf.append(", ");
			buf.append("returnCaret=");
			buf.append((object) getReturnCaret());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			// Fields never change after construction, so working out the value more than once
			// gives the same result; the cache only saves repeated work.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field is shifted by its own constant before being XORed in, so swapping
				// pageNo and pagesCount usually changes the result (for example 1 and 2 give
				// different XOR terms).
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
				h ^= pageNo + 1974750720;
				h ^= pagesCount + 63491323;
				// Calls GetHashCode without a null check, relying on create and the setters having
				// rejected a null destination or returnCaret.
				h ^= destination.GetHashCode() - 1933488962;
				h ^= returnCaret.GetHashCode() - 2016313117;
				// Keeps the cached value from being 0: if the XORs cancel to 0, TYPE_HASH is
				// stored instead, so the next call does not compute it again.
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
	}
}
