/*
 * Immutable triple of a GridRgn, the GridRowItemPos held as next, and the nextFromNewPage flag.
 * create and the setters refuse a null grid or next through SchemaException.ensure and always
 * allocate a new instance, leaving the receiver unchanged. Equality and hashing both cover all
 * three fields, and the hash is computed once and kept in a mutable field.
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
	public class SingleGridRgn : ImmObject
	{
		private const int TYPE_HASH = -1120400853;
		/// <summary>
		/// Cached hash, where zero stands for not computed; this is why GetHashCode replaces a zero
		/// result.
		/// </summary>
		private int hash;
		private readonly GridRgn grid;
		private readonly GridRowItemPos next;
		private readonly bool nextFromNewPage;
		private SingleGridRgn(GridRgn grid, GridRowItemPos next, bool nextFromNewPage)
		{
			hash = 0;
			this.grid = grid;
			this.next = next;
			this.nextFromNewPage = nextFromNewPage;
		}
		/// <summary>
		/// Entry point for building; ensure fails on a null grid or next, so the private
		/// constructor never sees either.
		/// </summary>
		public static SingleGridRgn create(GridRgn grid, GridRowItemPos next, bool nextFromNewPage)
		{
			SchemaException.ensure(grid != null);
			SchemaException.ensure(next != null);
			SchemaException.ensure(true);
			return new SingleGridRgn(grid, next, nextFromNewPage);
		}
		public virtual GridRgn getGrid()
		{
			return grid;
		}
		public virtual GridRowItemPos getNext()
		{
			return next;
		}
		public virtual bool getNextFromNewPage()
		{
			return nextFromNewPage;
		}
		/// <summary>
		/// Puts in a new grid and keeps next and the flag; the result is a separate object.
		/// </summary>
		public virtual SingleGridRgn setGrid(GridRgn grid)
		{
			SchemaException.ensure(grid != null);
			return new SingleGridRgn(grid, next, nextFromNewPage);
		}
		public virtual SingleGridRgn setNext(GridRowItemPos next)
		{
			SchemaException.ensure(next != null);
			return new SingleGridRgn(grid, next, nextFromNewPage);
		}
		public virtual SingleGridRgn setNextFromNewPage(bool nextFromNewPage)
		{
			SchemaException.ensure(true);
			return new SingleGridRgn(grid, next, nextFromNewPage);
		}
		public  override bool Equals(object obj)
		{
			return !(obj is SingleGridRgn) || !eq((SingleGridRgn)obj) ? false : true;
		}
		public virtual bool eq(SingleGridRgn obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// After the null and identity checks, grid, next and the flag are compared in that
			// order.
			return !eqGrid(this, obj) || !eqNext(this, obj) || !eqNextFromNewPage(this, obj) ? false : true;
		}
		private static bool eqGrid(SingleGridRgn o1, SingleGridRgn o2)
		{
			GridRgn x = o1.getGrid();
			GridRgn y = o2.getGrid();
			// Both null compares equal and a single null does not; otherwise GridRgn.eq is used.
			return x == null ? y == null : y != null && x.eq(y) ? true : false;
		}
		private static bool eqNext(SingleGridRgn o1, SingleGridRgn o2)
		{
			GridRowItemPos x = o1.getNext();
			GridRowItemPos y = o2.getNext();
			return x == null ? y == null : y != null && x.eq(y) ? true : false;
		}
		private static bool eqNextFromNewPage(SingleGridRgn o1, SingleGridRgn o2)
		{
			bool x = o1.getNextFromNewPage();
			bool y = o2.getNextFromNewPage();
			return x == y;
		}
		public  override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("grid=");
			s.append(getGrid());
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
				// Path of the mix: start at TYPE_HASH, XOR in grid's hash plus its offset, then
				// next's hash plus its offset, then the flag's constant; only a final zero is
				// remapped.
				h ^= grid.GetHashCode() + -606017386;
				h ^= next.GetHashCode() + -605820861;
				h ^= !nextFromNewPage ? 1097521917 : -1097521918;
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Returns base.MemberwiseClone, a shallow copy that shares grid and next;
			// ObjectImpl.clone is called beforehand and its value is unused.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
