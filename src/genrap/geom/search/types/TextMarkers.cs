/*
 * Immutable list of TextMarker values backed by an ObjectArray. Each operation that changes
 * content (add, put, insert, remove, move, concat) returns a new TextMarkers around the array
 * returned by the matching ObjectArray call. The readonly arr field of this instance is never
 * reassigned. Equality and hashing are delegated to the backing array, and get casts stored
 * entries back to TextMarker.
 */
extern alias vjsharp;

namespace genrap.geom.search.types
{
	using System;
	[vjsharp::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TextMarkers : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Private, so only this class's own operations can wrap an arbitrary ObjectArray.
		/// </summary>
		private TextMarkers(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		/// <summary>
		/// Starts from ObjectArray.ZERO. EMPTY is one shared instance built this way.
		/// </summary>
		public TextMarkers() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual System.Boolean eq(genrap.geom.search.types.TextMarkers obj)
		{
			// obj must be non-null, because its arr field is read directly. Element comparison
			// follows whatever ObjectArray.Equals does.
			return this.arr.Equals(obj.arr);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is genrap.geom.search.types.TextMarkers) && eq((genrap.geom.search.types.TextMarkers)obj);
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.geom.search.types.TextMarkers add(genrap.geom.search.types.TextMarker elem)
		{
			// Null markers are rejected here, and put and insert check the same way.
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.geom.search.types.TextMarkers(this.arr.add((object)elem));
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.geom.search.types.TextMarkers put(int i, genrap.geom.search.types.TextMarker elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.geom.search.types.TextMarkers(this.arr.put(i, (object)elem));
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.geom.search.types.TextMarkers insert(int pos, genrap.geom.search.types.TextMarker elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new genrap.geom.search.types.TextMarkers(this.arr.insert(pos, (object)elem));
		}

		public virtual genrap.geom.search.types.TextMarkers remove(int index)
		{
			return new genrap.geom.search.types.TextMarkers(this.arr.remove(index));
		}

		public virtual genrap.geom.search.types.TextMarkers move(int oldpos, int newpos)
		{
			return new genrap.geom.search.types.TextMarkers(this.arr.move(oldpos, newpos));
		}

		/// <exception cref="schema.runtime.err.SchemaException" />
		public virtual genrap.geom.search.types.TextMarkers concat(genrap.geom.search.types.TextMarkers obj)
		{
			genrap.geom.search.types.TextMarkers val_0 = this;
			// Appends obj's markers one at a time, so n markers produce n intermediate
			// TextMarkers, and each add re-checks for null. If obj is empty, this same instance is
			// returned.
			for (int i = 0; i < obj.size(); i++)
			{
				val_0 = val_0.add(obj.get(i));
			}
			
			return val_0;
		}

		/// <exception cref="System.InvalidCastException" />
		public virtual genrap.geom.search.types.TextMarker get(int ix)
		{
			System.Object val_1 = this.arr.get(ix);
			// The cast throws InvalidCastException if the slot holds something other than a
			// TextMarker.
			return (genrap.geom.search.types.TextMarker)val_1;
		}

		public virtual int find(genrap.geom.search.types.TextMarker elem)
		{
			// The comparison rule and the not-found result both come from ObjectArray.find.
			return this.arr.find((object)elem);
		}

		public override System.String ToString()
		{
			vjsharp::java.lang.StringBuffer val_0 = new vjsharp::java.lang.StringBuffer();
			val_0.append("[");
			// A separator is appended after every element except the last. Two markers print as
			// "[a, b]", and an empty list prints as "[]".
			for (int i = 0; i < this.size(); i++)
			{
				val_0.append((object)this.get(i));
				if (i < this.size() - 1)
				{
					val_0.append(", ");
				}
			}
			
			val_0.append("]");
			return val_0.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			// Matches eq, since both defer to the backing array.
			return this.arr.GetHashCode();
		}

		[vjsharp::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[vjsharp::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			vjsharp::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		public static readonly genrap.geom.search.types.TextMarkers EMPTY = new genrap.geom.search.types.TextMarkers();
	}
}
