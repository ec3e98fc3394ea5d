/*
 * Immutable value holding a GCellRgn, an RSLinePtrOption for what comes next, and the
 * nextFromNewPage flag. Objects are built only through create or the set methods, and each rejects
 * a null reference argument via SchemaException.ensure and returns a new instance. eq checks the
 * three fields in order, Equals puts a type test in front of it, and GetHashCode caches its mix
 * after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.geom.geom_doc;
using genrap.geom.intf.cache.layout.types;
using genrap.geom.intf.types;
using genrap.reportschema;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.geom.layout.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SingleGCellRgn : ImmObject
	{
		private const int TYPE_HASH = 757937720;
		/// <summary>
		/// Zero means the hash has not been worked out yet; GetHashCode never stores zero, so a
		/// filled cache is always non-zero.
		/// </summary>
		private int hash;
		private readonly GCellRgn cell;
		private readonly RSLinePtrOption next;
		private readonly bool nextFromNewPage;
		private SingleGCellRgn(GCellRgn cell, RSLinePtrOption next, bool nextFromNewPage)
		{
			hash = 0;
			this.cell = cell;
			this.next = next;
			this.nextFromNewPage = nextFromNewPage;
		}
		/// <summary>
		/// Checks cell and next for null before construction; the flag may take either value.
		/// </summary>
		public static SingleGCellRgn create(GCellRgn cell, RSLinePtrOption next, bool nextFromNewPage)
		{
			SchemaException.ensure(cell != null);
			SchemaException.ensure(next != null);
			SchemaException.ensure(true);
			return new SingleGCellRgn(cell, next, nextFromNewPage);
		}
		public virtual GCellRgn getCell()
		{
			return cell;
		}
		public virtual RSLinePtrOption getNext()
		{
			return next;
		}
		public virtual bool getNextFromNewPage()
		{
			return nextFromNewPage;
		}
		public virtual SingleGCellRgn setCell(GCellRgn cell)
		{
			SchemaException.ensure(cell != null);
			return new SingleGCellRgn(cell, next, nextFromNewPage);
		}
		/// <summary>
		/// Only next changes; the new object's hash cache starts empty because the constructor sets
		/// it to zero.
		/// </summary>
		public virtual SingleGCellRgn setNext(RSLinePtrOption next)
		{
			SchemaException.ensure(next != null);
			return new SingleGCellRgn(cell, next, nextFromNewPage);
		}
		public virtual SingleGCellRgn setNextFromNewPage(bool nextFromNewPage)
		{
			SchemaException.ensure(true);
			return new SingleGCellRgn(cell, next, nextFromNewPage);
		}
		public  override bool Equals(object obj)
		{
			// A null or an object of another type fails the is test and yields false without
			// calling eq.
			return !(obj is SingleGCellRgn) || !eq((SingleGCellRgn)obj) ? false : true;
		}
		public virtual bool eq(SingleGCellRgn obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return !eqCell(this, obj) || !eqNext(this, obj) || !eqNextFromNewPage(this, obj) ? false : true;
		}
		private static bool eqCell(SingleGCellRgn o1, SingleGCellRgn o2)
		{
			GCellRgn x = o1.getCell();
			GCellRgn y = o2.getCell();
			return x == null ? y == null : y != null && x.eq(y) ? true : false;
		}
		private static bool eqNext(SingleGCellRgn o1, SingleGCellRgn o2)
		{
			RSLinePtrOption x = o1.getNext();
			RSLinePtrOption y = o2.getNext();
			// x.eq(y) is reached only when both are non-null; a null on just one side gives false.
			return x == null ? y == null : y != null && x.eq(y) ? true : false;
		}
		private static bool eqNextFromNewPage(SingleGCellRgn o1, SingleGCellRgn o2)
		{
			bool x = o1.getNextFromNewPage();
			bool y = o2.getNextFromNewPage();
			return x == y;
		}
		public  override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("cell=");
			s.append(getCell());
			s.append(", ");
			s.append("next=");
			s.append(getNext());
			s.append(", ");
			s.append("nextFromNewPage=");
			s.append(getNextFromNewPage());
			s.append("}");
			return s.ToString();
		}
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= cell.GetHashCode() + -606148942;
				h ^= next.GetHashCode() + -605820861;
				// false and true feed in different constants, so two values that share cell and
				// next almost always hash apart.
				h ^= !nextFromNewPage ? 1097521917 : -1097521918;
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// ObjectImpl.clone runs first and its result is dropped; base.MemberwiseClone supplies
			// the returned shallow copy, cached hash included.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
