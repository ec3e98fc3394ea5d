/*
 * Stores an immutable pair of integer spans, rowspan and colspan. create and the setters take any
 * int for either span, including zero and negatives. Each setter returns a new instance with the
 * other span carried over. Equality compares both ints directly, and the hash is cached after the
 * first call.
 */
using schema.runtime.err;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.manip.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SplitInfo : schema.runtime.datatypes.ImmObject
	{
		private SplitInfo(int rowspan, int colspan)
		{
			this.hash = 0;
			this.rowspan = rowspan;
			this.colspan = colspan;
		}

		public static SplitInfo create(int rowspan, int colspan)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new SplitInfo(rowspan, colspan);
		}

		public virtual int getRowspan()
		{
			return this.rowspan;
		}

		public virtual int getColspan()
		{
			return this.colspan;
		}

		/// <summary>
		/// Returns a new instance with colspan kept, and this one stays unchanged. setColspan
		/// mirrors it.
		/// </summary>
		public virtual SplitInfo setRowspan(int rowspan)
		{
			SchemaException.ensure(true);
			return new SplitInfo(rowspan, this.colspan);
		}

		public virtual SplitInfo setColspan(int colspan)
		{
			SchemaException.ensure(true);
			return new SplitInfo(this.rowspan, colspan);
		}

		public override bool Equals(object obj)
		{
			return obj is SplitInfo && this.eq((SplitInfo)obj);
		}

		/// <summary>
		/// Same reference gives true at once. Otherwise rowspan is compared before colspan.
		/// </summary>
		public virtual bool eq(SplitInfo obj)
		{
			return obj != null && (this == obj || (SplitInfo.eqRowspan(this, obj) && SplitInfo.eqColspan(this, obj)));
		}

		private static bool eqRowspan(SplitInfo o1, SplitInfo o2)
		{
			int rowspan = o1.getRowspan();
			int rowspan2 = o2.getRowspan();
			return rowspan == rowspan2;
		}

		private static bool eqColspan(SplitInfo o1, SplitInfo o2)
		{
			int colspan = o1.getColspan();
			int colspan2 = o2.getColspan();
			return colspan == colspan2;
		}

		/// <summary>
		/// Gives text such as {rowspan=2, colspan=1}, using the int overload of append.
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("rowspan=");
			stringBuffer.append(this.getRowspan());
			stringBuffer.append(", ");
			stringBuffer.append("colspan=");
			stringBuffer.append(this.getColspan());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// XORs each span, offset by its own constant, into TYPE_HASH, so equal spans always give
		/// equal hashes. A computed 0 is stored as a nonzero constant because 0 marks the cache as
		/// empty.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = SplitInfo.TYPE_HASH;
				num ^= this.rowspan + -1016195884;
				num ^= this.colspan + -1454007942;
				this.hash = ((num == 0) ? -1886980408 : num);
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = -1886980408;
		private int hash;
		private readonly int rowspan;
		private readonly int colspan;
	}
}
