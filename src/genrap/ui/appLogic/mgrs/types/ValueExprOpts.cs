/*
 * Immutable list of ValueExprOpt built on ObjectArray. Every change returns a new ValueExprOpts
 * wrapping the array that ObjectArray's operation returns, and the receiver is left as it was.
 * Start from EMPTY or the public constructor and chain add, put, insert, remove or move. Bounds
 * handling for indexes is left to ObjectArray.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using SchemaException = schema.runtime.err.SchemaException;
	
	public class ValueExprOpts : schema.runtime.datatypes.ImmObject
	{
		public static readonly ValueExprOpts EMPTY = new ValueExprOpts();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private ValueExprOpts(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public ValueExprOpts() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/////////////////////////////////////////////////////////////
		
		public virtual  bool eq(ValueExprOpts obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ValueExprOpts && this.eq((ValueExprOpts) obj);
		}
		
		public virtual  int size()
		{
			return this.arr.size();
		}
		
		public virtual  ValueExprOpts add(ValueExprOpt elem)
		{
			// Null elements are refused at each entry point that adds one (add, put, insert), so
			// the list built here holds only non-null elements.
			SchemaException.ensure(elem != null);
			return new ValueExprOpts(this.arr.add(elem));
		}
		
		public virtual  ValueExprOpts put(int i, ValueExprOpt elem)
		{
			SchemaException.ensure(elem != null);
			return new ValueExprOpts(this.arr.put(i, elem));
		}
		
		public virtual  ValueExprOpts insert(int pos, ValueExprOpt elem)
		{
			SchemaException.ensure(elem != null);
			return new ValueExprOpts(this.arr.insert(pos, elem));
		}
		
		public virtual  ValueExprOpts remove(int index)
		{
			return new ValueExprOpts(this.arr.remove(index));
		}
		
		public virtual  ValueExprOpts move(int oldpos, int newpos)
		{
			return new ValueExprOpts(this.arr.move(oldpos, newpos));
		}
		
		public virtual  ValueExprOpts concat(ValueExprOpts obj)
		{
			// Appends the other list's elements one at a time in index order, allocating a new
			// wrapper at each step; an empty argument returns this unchanged.
			ValueExprOpts res = this;
			int i = 0;
			for (i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual  ValueExprOpt get(int ix)
		{
			return (ValueExprOpt) this.arr.get(ix);
		}
		
		public virtual  int find(ValueExprOpt elem)
		{
			return this.arr.find(elem);
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			int i = 0;
			for (i = 0; i < size(); i++)
			{
				sb.Append(get(i));
				// Puts a separator only between elements, so two elements print as [a, b] and an
				// empty list prints [].
				if (i < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}
		
		public  override System.Int32 GetHashCode()
		{
			return this.arr.GetHashCode();
		}
	}
}
