/*
 * Wraps an ObjectArray as an immutable list of EntityKind values. Each change (add, put, insert,
 * remove, move, concat) returns a new wrapper around the array that the underlying operation
 * returns, and the receiver keeps its contents. add, put and insert reject null elements. Reads
 * cast the stored object back to EntityKind, while equality and hashing are handed to the
 * ObjectArray.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ui.appLogic.metadataEditor.types
{
	[JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class EntityKindArray : ImmObject
	{
		/// <summary>
		/// Shared empty list; the public no-argument constructor also starts from ObjectArray.ZERO.
		/// </summary>
		public static readonly EntityKindArray EMPTY = new EntityKindArray(ObjectArray.ZERO);
		private readonly ObjectArray arr;

		private EntityKindArray(ObjectArray arr)
		{
			this.arr = arr;
		}

		public EntityKindArray()
			: this(ObjectArray.ZERO)
		{
		}

		// ---------- equals ----------

		public virtual bool eq(EntityKindArray obj)
		{
			return arr.Equals((object)obj.arr);
		}

		public override bool Equals(object obj)
		{
			return obj is EntityKindArray && eq((EntityKindArray)obj);
		}

		// ---------- size ----------

		public virtual int size()
		{
			return arr.size();
		}

		// ---------- "with-" methods ----------

		public virtual EntityKindArray @add(EntityKind elem)
		{
			SchemaException.ensure(elem != null);
			return new EntityKindArray(arr.@add(elem));
		}

		public virtual EntityKindArray put(int i, EntityKind elem)
		{
			SchemaException.ensure(elem != null);
			return new EntityKindArray(arr.put(i, elem));
		}

		public virtual EntityKindArray insert(int pos, EntityKind elem)
		{
			SchemaException.ensure(elem != null);
			return new EntityKindArray(arr.insert(pos, elem));
		}

		public virtual EntityKindArray @remove(int index)
		{
			return new EntityKindArray(arr.@remove(index));
		}

		public virtual EntityKindArray move(int oldpos, int newpos)
		{
			return new EntityKindArray(arr.move(oldpos, newpos));
		}

		public virtual EntityKindArray concat(EntityKindArray obj)
		{
			EntityKindArray result = this;
			// Adds the other list's items one at a time and builds a new array on each step. For
			// example, [table] concat [filterEnt, sqlDefEnt] passes through [table, filterEnt] and
			// ends at [table, filterEnt, sqlDefEnt]. An empty argument returns this unchanged.
			for (int i = 0; i < obj.size(); ++i)
				result = result.@add(obj.@get(i));
			return result;
		}

		// ---------- element access ----------

		public virtual EntityKind @get(int ix)
		{
			return (EntityKind)arr.@get(ix);
		}

		public virtual int find(EntityKind elem)
		{
			return arr.find(elem);
		}

		// ---------- printing ----------

		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			int count = size();
			for (int i = 0; i < count; ++i) {
				sb.append((object)@get(i));
				// The separator goes only between items, so two items print as [table, filterEnt]
				// and an empty list prints as [].
				if (i < count - 1)
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}

		// ---------- hashCode ----------

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		// ---------- clone ----------

		[JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
