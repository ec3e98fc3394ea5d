/*
 * Ordered list of ParamKeyWithName values backed by an ObjectArray. Every editing method wraps the
 * array returned by the matching ObjectArray operation in a new ParamKeyWithNames and leaves the
 * receiver as it was, so callers must keep the returned value. Equality and hashing are delegated
 * to the underlying array. add, put and insert reject null elements.
 */
using java.lang;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using ocean = ocean;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ParamKeyWithNames : ImmObject
	{
		public static readonly ParamKeyWithNames EMPTY = new ParamKeyWithNames();
		private readonly ObjectArray arr;
		
		private ParamKeyWithNames(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public ParamKeyWithNames() : this(ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// There is no null check here, unlike in the single-entry types, so callers must pass a
		/// non-null list; Equals only reaches this method with an actual instance.
		/// </summary>
		public virtual bool eq(ParamKeyWithNames obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ParamKeyWithNames && eq(((ParamKeyWithNames) obj));
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual ParamKeyWithNames add(ParamKeyWithName elem)
		{
			SchemaException.ensure(elem != null);
			return new ParamKeyWithNames(arr.add(elem));
		}
		
		public virtual ParamKeyWithNames put(int i, ParamKeyWithName elem)
		{
			SchemaException.ensure(elem != null);
			return new ParamKeyWithNames(arr.put(i, elem));
		}
		
		public virtual ParamKeyWithNames insert(int pos, ParamKeyWithName elem)
		{
			SchemaException.ensure(elem != null);
			return new ParamKeyWithNames(arr.insert(pos, elem));
		}
		
		public virtual ParamKeyWithNames remove(int index)
		{
			return new ParamKeyWithNames(arr.remove(index));
		}
		
		public virtual ParamKeyWithNames move(int oldpos, int newpos)
		{
			return new ParamKeyWithNames(arr.move(oldpos, newpos));
		}
		
		public virtual ParamKeyWithNames concat(ParamKeyWithNames obj)
		{
			// Appends the other list's elements one at a time in index order, and each add
			// produces a new wrapper; concatenating [a] with [b, c] gives [a, b, c].
			ParamKeyWithNames returnObject = this;
			for (int i = 0; i < obj.size(); i++)
			{
				returnObject = returnObject.add(obj.get(i));
			}
			return returnObject;
		}
		
		public virtual ParamKeyWithName get(int ix)
		{
			ParamKeyWithName value = ((ParamKeyWithName) arr.get(ix));
			
			return value;
		}
		
		public virtual int find(ParamKeyWithName elem)
		{
			return arr.find(elem);
		}
		
		public  override System.String ToString()
		{
			StringBuffer ret = new StringBuffer();
			
			ret.append("[");
			for (int i = 0; i < size(); i++)
			{
				ret.append(get(i));
				// The separator goes after every element but the last, so three elements print as
				// [x, y, z] with no trailing comma.
				if (i < size() - 1)
				{
					ret.append(", ");
				}
			}
			ret.append("]");
			return ret.ToString();
		}
		
		public  override int GetHashCode()   
		{
			return arr.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
