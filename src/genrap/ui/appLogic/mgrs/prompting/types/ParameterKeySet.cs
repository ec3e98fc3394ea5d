/*
 * Immutable set of ParamKeyEntry values keyed by their names and backed by an ObjectRecord map.
 * Callers start from create, which returns the shared EMPTY instance. They grow or shrink the set
 * with put and remove, each of which returns a new set around the map produced by the ObjectRecord
 * operation. Lookups go by name through hasKey and tryGet. Equality compares entries name by name
 * and does not depend on iteration order.
 */
using java.lang;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	using com.ms.vjsharp.lang;
	using java.util;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using ocean = ocean;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ParameterKeySet : ImmObject
	{
		public static readonly ParameterKeySet EMPTY = new ParameterKeySet();
		private const int TYPE_HASH = -809547156;
		
		private readonly ObjectRecord map;
		private int hash;
		
		private ParameterKeySet(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		
		private ParameterKeySet() : this(ObjectRecord.ZERO)
		{
		}
		
        //~ Methods ........................................................................
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static ParameterKeySet create()
		{
			return EMPTY;
		}
		
		public virtual bool eq(ParameterKeySet obj)
		{
			ParameterKeySet _this = this;
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The size check lets the loop look in one direction only: once the sizes match,
			// finding an equal entry in obj for each name in this set means obj holds no extra
			// names. For example, {a} and {b} both have size 1, but tryGet("a") on the second
			// finds no entry, so the result is false.
			if (_this.map.size() != obj.map.size())
			{
				return false;
			}
			
			//looping over current set to find differences with obj
			for (Iterator it = _this.map.iterator(); it.hasNext(); )
			{
				
				object val = ((ObjectRecord.Entry) it.next()).value;
				
				ParamKeyEntry schemaElem = castElem(val);
				ParamKeyEntry objElem = obj.tryGet(_this.getKey(schemaElem));
				
				// A null from tryGet is treated as the name being absent from obj.
				if (objElem == null)
					return false;
				else if (!eqElem(schemaElem, objElem))
					return false;
			}
			return true;
		}
		
		private static bool eqElem(ParamKeyEntry o1, ParamKeyEntry o2)
		{
			return o1 == null?o2 == null:!(o2 == null) && o1.eq(o2);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ParameterKeySet && eq(((ParameterKeySet) obj));
		}
		
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		
		private static ParamKeyEntry castElem(System.Object obj)
		{
			return ((ParamKeyEntry) obj);
		}
		
		public virtual ParamKeyEntry tryGet(System.String key)
		{
			System.Object elem = map.get(key);
			
			return ((ParamKeyEntry) elem);
		}
		
		public virtual ParamKeyEntry[] getAll()
		{
			
			int size = map.size();
			if (size < 0)
				throw new java.lang.NegativeArraySizeException();
			ParamKeyEntry[] arr = new ParamKeyEntry[size];
			int i = 0;
			// Fills the array in whatever order the map's iterator yields.
			for (Iterator it = map.iterator(); it.hasNext(); )
			{
				
				object val = ((ObjectRecord.Entry) it.next()).value;
				
				arr[i++] = castElem(val);
			}
			return arr;
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		public virtual ParameterKeySet put(ParamKeyEntry elem)
		{
			ParameterKeySet _this = this;
			// Entries are filed under getName, so putting an entry whose name is already present
			// stores it under that same key.
			SchemaException.ensure(elem != null && _this.getKey(elem) != null);
			return new ParameterKeySet(map.put(_this.getKey(elem), elem));
		}
		
		private System.String getKey(ParamKeyEntry elem)
		{
			return elem.getName();
		}
		
		public virtual ParameterKeySet remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new ParameterKeySet(map.removeKey(key));
		}
		
		public  override System.String ToString()
		{
			ParamKeyEntry[] arr = getAll();
			StringBuffer ret = new StringBuffer();
			
			ret.append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				ret.append(arr[i]);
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
			if (hash == 0)
			{
				// An XOR of the entry hashes does not depend on the order the map iterates in, so
				// equal sets get equal hashes. An XOR that comes out zero is stored as TYPE_HASH
				// so the zero cache marker is not kept.
				int sum = hash;
				for (Iterator it = map.iterator(); it.hasNext(); )
				{
					
					object val = ((ObjectRecord.Entry) it.next()).value;
					
					sum = sum ^ (!(val is System.String)?ObjectImpl.hashCode(val):StringImpl.hashCode((System.String) val));
				}
				hash = sum != 0?sum:TYPE_HASH;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
