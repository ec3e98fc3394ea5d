/*
 * Immutable ordered list of RtfRowSpanState values backed by an ObjectArray. Each editing method
 * wraps the array returned by the matching ObjectArray call in a new table, leaving this table's
 * field as it was. add, put and insert refuse null elements before they reach the array. Equality
 * and hashing are delegated to the backing array, and EMPTY is a shared zero-length table.
 */
using com.ms.vjsharp.cor;
namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfRowSpanStateTable : schema.runtime.datatypes.ImmObject
	{
		public static readonly RtfRowSpanStateTable EMPTY = new RtfRowSpanStateTable();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		public RtfRowSpanStateTable() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		private RtfRowSpanStateTable(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary>
		/// Expects a non-null argument, which Equals guarantees through its type test. The
		/// comparison itself is left to the backing array's Equals.
		/// </summary>
		public virtual bool eq(RtfRowSpanStateTable obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is RtfRowSpanStateTable && eq((RtfRowSpanStateTable) obj);
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual RtfRowSpanStateTable add(RtfRowSpanState elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RtfRowSpanStateTable(arr.add(elem));
		}
		
		public virtual RtfRowSpanStateTable put(int i, RtfRowSpanState elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RtfRowSpanStateTable(arr.put(i, elem));
		}
		
		public virtual RtfRowSpanStateTable insert(int pos, RtfRowSpanState elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new RtfRowSpanStateTable(arr.insert(pos, elem));
		}
		
		public virtual RtfRowSpanStateTable remove(int index)
		{
			return new RtfRowSpanStateTable(arr.remove(index));
		}
		
		public virtual RtfRowSpanStateTable move(int oldpos, int newpos)
		{
			return new RtfRowSpanStateTable(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one by one through add, in order, so each passes the null check.
		/// For example, [a] concat [b, c] gives [a, b, c]. An empty obj returns this same instance.
		/// </summary>
		public virtual RtfRowSpanStateTable concat(RtfRowSpanStateTable obj)
		{
			RtfRowSpanStateTable dest = this;
			for (int i = 0; i < obj.size(); i ++)
			{
				dest = dest.add(obj.get(i));
			}
			return dest;
		}
		
		public virtual RtfRowSpanState get(int ix)
		{
			return (RtfRowSpanState) arr.get(ix);
		}
		
		public virtual int find(RtfRowSpanState elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// Separators go only between elements, so two elements print as "[x, y]" and an empty
		/// table prints as "[]".
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder s = new System.Text.StringBuilder();
			s.Append("[");
			for (int i = 0; i < size(); i ++)
			{
				s.Append(get(i));
				if (i < size() - 1)
					s.Append(", ");
			}
			s.Append("]");
			return s.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		static RtfRowSpanStateTable()
		{
			EMPTY= new RtfRowSpanStateTable();
		}
	}
}
