using System;

namespace genrap.odl_sql.engine.planner.types
{
	
	/// <summary> Nie mutowalna tablica PSefixow wyrazen w clause group by.
	/// </summary>
	public class GBItemRefs:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// A shared empty instance; every modifier returns a new GBItemRefs, so sharing it cannot
		/// leak changes.
		/// </summary>
		public static readonly GBItemRefs EMPTY = new GBItemRefs();
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private GBItemRefs(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public GBItemRefs():this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		
		public virtual bool eq(GBItemRefs obj)
		{
			// Throws on a null argument, unlike the other eq methods, which return false.
			return arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is GBItemRefs) && eq((GBItemRefs) obj);
		}
		
		/// <summary> Pobranie rozmiaru tablicy.
		/// </summary>
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary> Dodanie elementu do tablice.
		/// </summary>
		public virtual GBItemRefs add(System.String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			// Null elements are rejected on every insertion path, so get never returns a null
			// placed there by add, put or insert.
			return new GBItemRefs(arr.add(elem));
		}
		
		/// <summary> Podmiana elementu w tablicy.
		/// </summary>
		public virtual GBItemRefs put(int i, System.String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new GBItemRefs(arr.put(i, elem));
		}
		
		/// <summary> Wstawienie do tablicy.
		/// </summary>
		public virtual GBItemRefs insert(int pos, System.String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new GBItemRefs(arr.insert(pos, elem));
		}
		
		public virtual GBItemRefs remove(int index)
		{
			return new GBItemRefs(arr.remove(index));
		}
		
		public virtual GBItemRefs move(int oldpos, int newpos)
		{
			return new GBItemRefs(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's items one at a time. Each add makes a new array, so concatenating n items
		/// builds n intermediate objects. Concatenating EMPTY returns this.
		/// </summary>
		public virtual GBItemRefs concat(GBItemRefs obj)
		{
			GBItemRefs res = this;
			for (int s = 0; s < obj.size(); s++)
				res = res.add(obj.get(s));
			
			return res;
		}
		
		/// <summary> Zwraca argument nalezacy do obiektu tablicy.
		/// </summary>
		/// <param name="ix">indeks
		/// </param>
		/// <returns> the value of argument
		/// </returns>
		public virtual System.String get(int ix)
		{
			// The cast is to String. It holds only because every write path adds strings.
			System.String res = (System.String) arr.get(ix);
			
			return res;
		}
		
		public virtual int find(System.String elem)
		{
			return arr.find(elem);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.Append(get(i));
				if (i < (size() - 1))
					buf.Append(", ");
			}
			buf.Append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
	}
}
