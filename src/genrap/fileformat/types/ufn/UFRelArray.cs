/*
 * Immutable array of UFRelName values backed by an ObjectArray. The mutators add, put, insert,
 * remove and move leave this instance unchanged. Each wraps the array returned by the matching
 * ObjectArray call in a new UFRelArray. Elements are checked for null before they are stored.
 * Equality and hashing delegate to the backing array, while traverser and constructor link the
 * type to the schema runtime's traversal and building protocol.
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
	public partial class UFRelArray : ImmObject
	{
		public const string TYPE_NAME = "UFRelArray";
		private readonly ObjectArray arr;
		private UFRelArray(ObjectArray arr)
		{
			this.arr = arr;
		}

		public UFRelArray()
			: this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Shared empty instance; the builder starts from it.
		/// </summary>
		public static readonly UFRelArray EMPTY = new UFRelArray(ObjectArray.ZERO);
		public virtual bool eq(UFRelArray obj)
		{
			return arr.Equals(obj.arr);
		}

		public static readonly Schema SCHEMA = null;
		
		public override bool Equals(object obj)
		{
			// eq is reached only after the is test, which is false for null, so eq's dereference
			// of obj.arr is not hit with null from here.
			return (obj is UFRelArray) && eq((UFRelArray)obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual UFRelArray add(UFRelName elem)
		{
			SchemaException.ensure(elem != null); /*$pre*/
			return new UFRelArray(arr.add(elem));
		}

		public virtual UFRelArray put(int i, UFRelName elem)
		{
			SchemaException.ensure(elem != null); /*$pre*/
			return new UFRelArray(arr.put(i, elem));
		}

		public virtual UFRelArray insert(int pos, UFRelName elem)
		{
			SchemaException.ensure(elem != null); /*$pre*/
			return new UFRelArray(arr.insert(pos, elem));
		}

		public virtual UFRelArray remove(int index)
		{
			return new UFRelArray(arr.remove(index));
		}

		public virtual UFRelArray move(int oldpos, int newpos)
		{
			return new UFRelArray(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements onto this one at a time, each add producing a new array; e.g. [a]
		/// concat [b, c] gives [a, b, c], and an empty obj returns this same instance.
		/// </summary>
		public virtual UFRelArray concat(UFRelArray obj)
		{
			UFRelArray res = this;
			for (int i = 0; (i < obj.size()); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual UFRelName get(int ix)
		{
			// The cast holds because every element stored through this class passed a
			// UFRelName-typed parameter.
			return (UFRelName)arr.get(ix);
		}

		public virtual int find(UFRelName elem)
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
				// The separator goes only between elements, so [a, b] prints as "[a, b]" and an
				// empty array prints as "[]".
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
			return arr.GetHashCode();
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ArrayTraverserImpl(this));
		}

		public static UFRelArray.Constr constructor()
		{
			return new UFRelArray.Constr();
		}
	}
}
