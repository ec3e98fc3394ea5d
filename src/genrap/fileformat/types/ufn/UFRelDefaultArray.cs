/*
 * Immutable array of UFRelDefault values backed by an ObjectArray. The mutators add, put, insert,
 * remove and move leave this instance untouched. Each wraps the array returned by the matching
 * ObjectArray call in a new UFRelDefaultArray. Elements are checked for null before they are
 * stored. Equality and hashing delegate to the backing array, while traverser and constructor
 * connect the type to the schema runtime's traversal and building protocol.
 */
namespace genrap.fileformat.types.ufn
{
	using StringBuffer = java.lang.StringBuffer;
	using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	using Schema = schema.runtime.types.Schema;
	public partial class UFRelDefaultArray : ImmObject
	{
		public const string TYPE_NAME = "UFRelDefaultArray";
		private readonly ObjectArray arr;
		private UFRelDefaultArray(ObjectArray arr)
		{
			this.arr = arr;
		}

		public UFRelDefaultArray()
			: this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Shared empty instance that the builder starts from.
		/// </summary>
		public static readonly UFRelDefaultArray EMPTY = new UFRelDefaultArray(ObjectArray.ZERO);
		public virtual bool eq(UFRelDefaultArray obj)
		{
			return arr.Equals(obj.arr);
		}

		public static readonly Schema SCHEMA = null;
		
		public override bool Equals(object obj)
		{
			// The is test is false for null, so eq is only reached with a UFRelDefaultArray
			// instance from here.
			return (obj is UFRelDefaultArray) && eq((UFRelDefaultArray)obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual UFRelDefaultArray add(UFRelDefault elem)
		{
			SchemaException.ensure(elem != null); /*$pre*/
			return new UFRelDefaultArray(arr.add(elem));
		}

		public virtual UFRelDefaultArray put(int i, UFRelDefault elem)
		{
			SchemaException.ensure(elem != null); /*$pre*/
			return new UFRelDefaultArray(arr.put(i, elem));
		}

		public virtual UFRelDefaultArray insert(int pos, UFRelDefault elem)
		{
			SchemaException.ensure(elem != null); /*$pre*/
			return new UFRelDefaultArray(arr.insert(pos, elem));
		}

		public virtual UFRelDefaultArray remove(int index)
		{
			return new UFRelDefaultArray(arr.remove(index));
		}

		public virtual UFRelDefaultArray move(int oldpos, int newpos)
		{
			return new UFRelDefaultArray(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements onto this one by one, each add producing a new array; e.g. [x]
		/// concat [y, z] gives [x, y, z], while an empty obj returns this same instance.
		/// </summary>
		public virtual UFRelDefaultArray concat(UFRelDefaultArray obj)
		{
			UFRelDefaultArray res = this;
			for (int i = 0; (i < obj.size()); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual UFRelDefault get(int ix)
		{
			// The cast holds because elements enter this class only through UFRelDefault-typed
			// parameters.
			return (UFRelDefault)arr.get(ix);
		}

		public virtual int find(UFRelDefault elem)
		{
			return arr.find(elem);
		}

		public override string ToString()
		{
			StringBuffer res = new StringBuffer();
			res.append("[");
			for (int i = 0; (i < size()); i++)
			{
				res.append(get(i));
				// The separator goes only between elements, so two elements print as "[x, y]" and
				// an empty array as "[]".
				if ((i < (size() - 1)))
				{
					res.append(", ");
				}
			}
			res.append("]");
			return res.ToString();
		}

		public override int GetHashCode()
		{
			// Hashing matches eq, which also compares only the backing arrays.
			return arr.GetHashCode();
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ArrayTraverserImpl(this));
		}

		public static UFRelDefaultArray.Constr constructor()
		{
			return new UFRelDefaultArray.Constr();
		}
	}
}
