/*
 * Ordered list of non-null parameter key strings backed by an ObjectArray, with the same editing
 * methods as the list of key-and-label pairs. Each edit returns a new ParameterKeys around the
 * array the ObjectArray operation returns and leaves the receiver untouched, so the result must be
 * kept. Equality and hash are those of the underlying array.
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
	public class ParameterKeys : ImmObject
	{
		public static readonly ParameterKeys EMPTY = new ParameterKeys();
		private readonly ObjectArray arr;
		
		private ParameterKeys(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public ParameterKeys() : this(ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(ParameterKeys obj)
		{
			// obj is dereferenced without a null check, so it must be non-null; Equals only
			// forwards actual instances.
			return arr.Equals(obj.arr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ParameterKeys && eq(((ParameterKeys) obj));
		}
		
		public virtual int size()
		{
			return arr.size();
		}
		
		public virtual ParameterKeys add(System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new ParameterKeys(arr.add(elem));
		}
		
		public virtual ParameterKeys put(int i, System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new ParameterKeys(arr.put(i, elem));
		}
		
		public virtual ParameterKeys insert(int pos, System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new ParameterKeys(arr.insert(pos, elem));
		}
		
		public virtual ParameterKeys remove(int index)
		{
			return new ParameterKeys(arr.remove(index));
		}
		
		public virtual ParameterKeys move(int oldpos, int newpos)
		{
			return new ParameterKeys(arr.move(oldpos, newpos));
		}
		
		public virtual ParameterKeys concat(ParameterKeys obj)
		{
			ParameterKeys returnObject = this;
			// Copies the other list's strings onto the end in index order, so ["a"] concatenated
			// with ["b"] gives ["a", "b"]. Concatenating EMPTY returns this same instance because
			// the loop never runs.
			for (int i = 0; i < obj.size(); i++)
			{
				returnObject = returnObject.add(obj.get(i));
			}
			return returnObject;
		}
		
		public virtual System.String get(int ix)
		{
			System.String value = ((System.String) arr.get(ix));
			
			return value;
		}
		
		public virtual int find(System.String elem)
		{
			// The search is delegated to ObjectArray.find, which decides what is returned for a
			// string that is not present.
			return arr.find(elem);
		}
		
		public  override System.String ToString()
		{
			StringBuffer ret = new StringBuffer();
			
			ret.append("[");
			for (int i = 0; i < size(); i++)
			{
				ret.append(get(i));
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
