/*
 * An immutable, ordered list of UnionColumnResult values backed by an ObjectArray, shaped like
 * UnionColumnExtCmds but without an accumulator. Every edit returns a new instance wrapping the
 * array's result. add, put and insert reject null elements through SchemaException.ensure, while
 * remove and move leave index checking to the array. Equality and hashing delegate to the backing
 * array, so two lists match when their arrays do.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionColumnsResult : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared zero-length instance.
		/// </summary>
		public static readonly UnionColumnsResult EMPTY = new UnionColumnsResult();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private UnionColumnsResult(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public UnionColumnsResult()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		////////////////////////////////////////
		// methods
		
		public virtual bool eq(UnionColumnsResult obj)
		{
			// obj is dereferenced without a check; Equals filters out null beforehand.
			return this.arr.Equals(obj.arr);
		}
		public override bool Equals(object obj) {
	if ((obj is UnionColumnsResult) && this.eq((UnionColumnsResult) obj)) {
		return true;
	} else {
		return false;
	}
}
		public virtual int size()
		{
			return this.arr.size();
		}
		public virtual UnionColumnsResult add(UnionColumnResult elem)
		{
			// With nulls kept out, get can cast and return without checking.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UnionColumnsResult(this.arr.add(elem));
		}
		public virtual UnionColumnsResult put(int i, UnionColumnResult elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UnionColumnsResult(this.arr.put(i, elem));
		}
		public virtual UnionColumnsResult insert(int pos, UnionColumnResult elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UnionColumnsResult(this.arr.insert(pos, elem));
		}
		public virtual UnionColumnsResult remove(int index)
		{
			// Does no index check of its own.
			return new UnionColumnsResult(this.arr.remove(index));
		}
		public virtual UnionColumnsResult move(int oldpos, int newpos)
		{
			return new UnionColumnsResult(this.arr.move(oldpos, newpos));
		}
		public virtual UnionColumnsResult concat(UnionColumnsResult obj)
		{
			// Appends element by element through add, so each step copies into a new list; a
			// receiver of 2 and an argument of 3 yield 5 elements after 3 intermediate lists.
			UnionColumnsResult result = this;
			for (System.Int32 i = 0; (i < obj.size()); i++) {
				result = result.add(obj.get(i));
			}
			return result;
		}
		public virtual UnionColumnResult get(int ix)
		{
			return (UnionColumnResult)this.arr.get(ix);
		}
		public virtual int find(UnionColumnResult elem)
		{
			return this.arr.find(elem);
		}
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (System.Int32 i = 0; (i < this.size()); i++) {
				sb.append(this.get(i));
				// No separator after the last element, giving "[a, b]", or "[]" when empty.
				if (i < (this.size() - 1)) {
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		public override int GetHashCode() {
			return this.arr.GetHashCode();
		}
		
		////////////////////////////////////////
		// clone
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}}
