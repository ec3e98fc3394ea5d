namespace genrap.logic.intf.types
{
	///	<summary>
	/// 
	///	 <!--L792-->
	/// 
	///	 <p>
	///	 Klasa opisująca informację o podziale wiersza lub kolumny komórki
	///	 zawartej w grupie. Następuje tu podział kolumny lub wiersza komórki
	///	 na odpowianią liczbę kolumn lub wierszy wzdłuż komórki.
	///	 <p>
	///	 Wartości potrzebne do podziału to liczby wierszy/kolumn, na jakie jest
	///	 dzielona komórka wzdłuż lub w poprzek.</p>
	/// 	</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SplitInfo : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Type-specific seed for the hash, so different types with equal field values rarely share
		/// a hash code.
		/// </summary>
		private const int TYPE_HASH = unchecked((int)(-1886980408));
		
		/// <summary>
		/// Cached hash code; zero means not yet computed, so GetHashCode never stores zero.
		/// </summary>
		private int hash;
		
		// problem z nazwami p\uFFFDl hashCode() i HASHCODE: atrybut nie mo\uFFFDe si\uFFFD nazywa\uFFFD HASHCODE gdy\uFFFD
		// funkcja hashCode() ju\uFFFD na ni\uFFFD bazuje i dwie metody nie mog\u0105 r\uFFFDwnocze\uFFFAnie nazywa\uFFFD 
		// si\uFFFD hashCode (nazwy s\u0105 r\uFFFDwnormocne przy operacji toUpperCase()).
		
		private readonly int rowspan;
		
		private readonly int colspan;
		
		/// <summary>
		/// Every field change goes through this constructor and yields a new instance; existing
		/// instances are never mutated.
		/// </summary>
		private SplitInfo(int rowspan, int colspan)
		{
			hash = 0;
			this.rowspan = rowspan;
			this.colspan = colspan;
		}
		
		///	<summary>
		/// Wszystkie atrybuty przyjmuj\uFFFD wyrae kliczbowe.
		/// </summary>
		public static SplitInfo create(int rowspan, int colspan)
		{
			// No rule applies to either span, so any int, including zero or negative, is accepted.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new SplitInfo(rowspan, colspan);
		}
		
		public virtual int getRowspan()
		{
			return rowspan;
		}
		
		public virtual int getColspan()
		{
			return colspan;
		}
		
		/// <summary>
		/// Returns a copy with the new row span; the receiver is left unchanged.
		/// </summary>
		public virtual SplitInfo setRowspan(int rowspan)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new SplitInfo(rowspan, colspan);
		}
		
		public virtual SplitInfo setColspan(int colspan)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new SplitInfo(rowspan, colspan);
		}
		
		public override bool Equals(object obj)
		{
			return obj is SplitInfo && eq((SplitInfo) obj);
		}
		
		public virtual bool eq(SplitInfo obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Two splits are equal only when both row span and column span match.
			return (eqRowspan(this, obj) && eqColspan(this, obj));
		}
		
		private static bool eqRowspan(SplitInfo o1, SplitInfo o2)
		{
			int p1 = o1.getRowspan();
			int p2 = o2.getRowspan();
			return (p1 == p2);
		}
		
		private static bool eqColspan(SplitInfo o1, SplitInfo o2)
		{
			int p1 = o1.getColspan();
			int p2 = o2.getColspan();
			return (p1 == p2);
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("rowspan=");
			buf.append(getRowspan());
			buf.append(", ");
			buf.append("colspan=");
			buf.append(getColspan());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			// The check runs without a lock, so two threads may compute the hash at once; both get
			// the same value, so this is harmless.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= rowspan - 1016195884;
				h ^= colspan - 1454007942;
				// A result of zero is replaced by TYPE_HASH so it is not mistaken for an
				// uncomputed hash and recomputed every time.
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
	}
}
