using System;

namespace genrap.convertschema
{
	/// <summary> Attrs </summary>
	public class Attrs : schema.runtime.datatypes.ImmObject
	{
		/// <summary> pusta tablica typu Attrs </summary>
		public static readonly Attrs EMPTY = new Attrs();
		
		/// <summary>
		/// Every change returns a new Attrs wrapping the array that ObjectArray returns. This
		/// instance is never changed.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private Attrs(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		/// <summary> konstruktor tworzący pustą wartość Attrs </summary>
		public Attrs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Equality and the hash are passed on to the wrapped ObjectArray.
		/// </summary>
		public virtual bool eq(Attrs obj)
		{
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is Attrs && eq((Attrs) obj));
		}
		
		/// <summary> zwraca rozmiar tablicy </summary>
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary> dodaje element na końcu tablicy </summary>
		public virtual Attrs add(Attr elem)
		{
			schema.runtime.err.SchemaException.ensure(!(elem == null));
			return new Attrs(arr.add(elem));
		}
		
		/// <summary> podmienia element na pozycji i </summary>
		public virtual Attrs put(int i, Attr elem)
		{
			schema.runtime.err.SchemaException.ensure(!(elem == null));
			return new Attrs(arr.put(i, elem));
		}
		
		/// <summary> wstawia element na pozycji pos </summary>
		public virtual Attrs insert(int pos, Attr elem)
		{
			schema.runtime.err.SchemaException.ensure(!(elem == null));
			return new Attrs(arr.insert(pos, elem));
		}
		
		/// <summary> usuwa element na pozycji index </summary>
		public virtual Attrs remove(int index)
		{
			return new Attrs(arr.remove(index));
		}
		
		/// <summary> przenosi element z pozycji oldpos na pozycję newpos </summary>
		public virtual Attrs move(int oldpos, int newpos)
		{
			return new Attrs(arr.move(oldpos, newpos));
		}
		
		/// <summary> dołącza do bieżącej tablicy tablicę obj </summary>
		public virtual Attrs concat(Attrs obj)
		{
			// Elements are appended one at a time, and each append builds a new Attrs. If obj is
			// empty, this same instance is returned.
			Attrs res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		/// <summary> zwraca element na pozycji ix </summary>
		public virtual Attr get(int ix)
		{
			return ((Attr) arr.get(ix));
		}
		
		/// <summary> wyszukuje pozycję <code> elem </code> w tablicy </summary>
		public virtual int find(Attr elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// Each element is written through Attr.ToString, for example [{name=a, value=b}, {name=c,
		/// value=d}].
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
