using System;

namespace genrap.convertschema
{
	/// <summary> tablica z integerami </summary>
	public class ColSchema : schema.runtime.datatypes.ImmObject
	{
		/// <summary> pusta tablica typu ColSchema </summary>
		public static readonly ColSchema EMPTY = new ColSchema();
		
		/// <summary>
		/// Holds boxed java.lang.Integer elements. Every change returns a new ColSchema, and this
		/// one is never changed.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private ColSchema(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary> konstruktor tworzący pustą wartość ColSchema </summary>
		public ColSchema() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(ColSchema obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ColSchema && eq((ColSchema) obj));
		}
		
		/// <summary> zwraca rozmiar tablicy </summary>
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary> dodaje element na końcu tablicy </summary>
		public virtual ColSchema add(int elem)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ColSchema(arr.add(new java.lang.Integer(elem)));
		}
		
		/// <summary> podmienia element na pozycji i </summary>
		public virtual ColSchema put(int i, int elem)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ColSchema(arr.put(i, new java.lang.Integer(elem)));
		}
		
		/// <summary> wstawia element na pozycji pos </summary>
		public virtual ColSchema insert(int pos, int elem)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ColSchema(arr.insert(pos, new java.lang.Integer(elem)));
		}
		
		/// <summary> usuwa element na pozycji index </summary>
		public virtual ColSchema remove(int index)
		{
			return new ColSchema(arr.remove(index));
		}
		
		/// <summary> przenosi element z pozycji oldpos na pozycję newpos </summary>
		public virtual ColSchema move(int oldpos, int newpos)
		{
			return new ColSchema(arr.move(oldpos, newpos));
		}
		
		/// <summary> dołącza do bieżącej tablicy tablicę obj </summary>
		public virtual ColSchema concat(ColSchema obj)
		{
			// Appends the elements of obj in order, one new ColSchema per element. If obj is
			// empty, this instance is returned.
			ColSchema res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		/// <summary> zwraca element na pozycji ix </summary>
		public virtual int get(int ix)
		{
			// The cast assumes every element is an Integer. add, put and insert are the only ways
			// to store elements, and they box only ints.
			java.lang.Integer boxed = (java.lang.Integer) arr.get(ix);
			int res = boxed.intValue();
			return res;
		}
		
		/// <summary> wyszukuje pozycję <code> elem </code> w tablicy </summary>
		public virtual int find(int elem)
		{
			// elem is boxed before the search, so the lookup compares it against the stored
			// Integer objects.
			return arr.find(new java.lang.Integer(elem));
		}
		
		/// <summary>
		/// Writes the elements as a list of plain numbers, for example [1, 2, 3].
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("[");
			for (int i = 0; i < size(); i++)
			{
				res.Append(get(i));
				if (i < size() - 1)
				{
					res.Append(", ");
				}
			}
			res.Append("]");
			return res.ToString();
		}
		
		/// <summary>
		/// Equality and the hash are passed on to the wrapped array.
		/// </summary>
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}


		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
