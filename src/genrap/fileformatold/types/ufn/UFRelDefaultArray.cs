using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using genrap.fileformatold.types.erschema;

namespace genrap.fileformatold.types.ufn
{
	/// <summary>
	///  Immutable business value.
	/// </summary>
	public class UFRelDefaultArray:
		ImmObject
	{
		#region implementing schema 

		/// <summary>
		///  Empty array.
		/// </summary>
		public static readonly UFRelDefaultArray EMPTY = new UFRelDefaultArray();

		/// <summary>
		///  Schema of this type.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(UFRelDefaultArray));

		#endregion

		#region implementing equals-hashcode-tostring 

		/// <summary>
		///  Type name.
		/// </summary>
		public const string TYPE_NAME = "UFRelDefaultArray";

		/// <summary>
		///  Equals.
		/// </summary>
		/// <param name="obj"> object to compare with </param>
		/// <returns> false if types are different, component by component compare otherwise </returns>
		public override Boolean Equals(Object obj)
		{
			// Any other type, including null, gives false before eq is reached, so eq never sees a
			// null from this path.
			return obj is UFRelDefaultArray && eq((UFRelDefaultArray) obj);
		}

		/// <summary>
		///  Equality check.
		/// </summary>
		/// <param name="obj"> object to compare with </param>
		/// <returns> false if types are different, component by component compare otherwise </returns>
		public virtual Boolean eq(UFRelDefaultArray obj)
		{
			// Equality and hashing both go through arr, so they agree as far as ObjectArray's own
			// pair does; a null argument to eq is not guarded.
			return arr.Equals(obj.arr);
		}

		/// <summary>
		///  Debug printout.
		/// </summary>
		public override String ToString()
		{
			StringBuilder buff = new StringBuilder();
			buff.Append("[");
			// Prints elements separated by ", " with no trailing separator; an empty array prints
			// "[]".
			for (int i = 0; i < size(); i++)
			{
				buff.Append(get(i));
				if (i < size() - 1)
				{
					buff.Append(", ");
				}
			}
			buff.Append("]");
			return buff.ToString();
		}

		/// <summary>
		///  Hashing code.
		/// </summary>
		/// <returns> integer hash code </returns>
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		private readonly ObjectArray arr;

		#endregion

		#region constructor

		/// <summary>
		/// Every mutator goes through this private constructor with a new ObjectArray, so an
		/// existing instance never changes.
		/// </summary>
		private UFRelDefaultArray(ObjectArray arr):
			base()
		{
			this.arr = arr;
		}


		/// <summary>
		///  Default constructor
		/// </summary>
		public UFRelDefaultArray():
			this(ObjectArray.ZERO)
		{
		}

		/// <returns> number of elements </returns>
		public virtual int size()
		{
			return arr.size();
		}

		/// <summary>
		///  Adds element.
		/// </summary>
		/// <param name="elem"> element to add </param>
		/// <returns> new constructed </returns>
		public virtual UFRelDefaultArray add(UFRelDefault elem)
		{
			// Null elements are refused so get and the traverser can call methods on every element
			// without checks.
			SchemaException.ensure(elem != null);
			return new UFRelDefaultArray(arr.add(elem));
		}

		/// <summary>
		///  Puts element.
		/// </summary>
		/// <param name="i"> position </param>
		/// <param name="elem"> element to put </param>
		/// <returns> new constructed </returns>
		public virtual UFRelDefaultArray put(int i, UFRelDefault elem)
		{
			SchemaException.ensure(elem != null);
			return new UFRelDefaultArray(arr.put(i, elem));
		}

		/// <summary>
		///  Inserts element.
		/// </summary>
		/// <param name="pos"> position </param>
		/// <param name="elem"> element to insert </param>
		/// <returns> new constructed </returns>
		public virtual UFRelDefaultArray insert(int pos, UFRelDefault elem)
		{
			SchemaException.ensure(elem != null);
			return new UFRelDefaultArray(arr.insert(pos, elem));
		}

		/// <summary>
		///  Removes element
		/// </summary>
		/// <param name="index"> position to remove </param>
		/// <returns> new constructed </returns>
		public virtual UFRelDefaultArray remove(int index)
		{
			return new UFRelDefaultArray(arr.remove(index));
		}

		/// <summary>
		///  Moves element from oldpos to newpos
		/// </summary>
		/// <param name="oldpos"> number of the old position </param>
		/// <param name="newpos"> number of the new position </param>
		/// <returns> new constructed </returns>
		public virtual UFRelDefaultArray move(int oldpos, int newpos)
		{
			return new UFRelDefaultArray(arr.move(oldpos, newpos));
		}


		/// <param name="obj"> object being added </param>
		/// <returns> object </returns>
		public virtual UFRelDefaultArray concat(UFRelDefaultArray obj)
		{
			// Appends one element at a time, building a new array per element; if obj is empty the
			// result is this same instance.
			UFRelDefaultArray result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		/// <param name="ix"> position in table </param>
		/// <returns> UFRelDefault </returns>
		public virtual UFRelDefault get(int ix)
		{
			// The cast is sound because add, put and insert only accept UFRelDefault elements.
			return (UFRelDefault) arr.get(ix);
		}

		/// <param name="elem"> element to find </param>
		/// <returns> index </returns>
		public virtual int find(UFRelDefault elem)
		{
			return arr.find(elem);
		}


		/// <returns> constructor </returns>
		public static UFRelDefaultArray.Constr constructor()
		{
			return new UFRelDefaultArray.Constr();
		}

		/// <summary>
		/// Builder collecting elements in order; each element builder is only closed when the next
		/// one is requested or done is called.
		/// </summary>
		public class Constr
		{
			private UFRelDefaultArray constructed;
			private bool isDone;

			public Constr()
			{
				// Starts from EMPTY, whose initializer is not shown here, so the starting array
				// depends on that static field.
				constructed = UFRelDefaultArray.EMPTY;
				isDone = false;
			}

			/// <returns> asUntyped </returns>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemConstr(this));
			}

			/// <returns> inner </returns>
			public virtual UFRelDefaultArray dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}

			public class ElemConstr:
				ArrayConstr
			{
				private UFRelDefault.Constr nextOrNull;
				private UFRelDefaultArray.Constr owner;

				public ElemConstr(UFRelDefaultArray.Constr owner)
				{
					this.owner = owner;
					nextOrNull = null;
				}

				private void disposePrevious()
				{
					// Null only before the first element, so an array builder closed with no
					// elements leaves constructed as it started.
					if (nextOrNull != null)
					{
						// dispose on the element builder throws unless that element's done was
						// called first.
						owner.constructed = owner.constructed.add(nextOrNull.dispose());
					}
				}


				/// <returns> nextElemConstr </returns>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					// Replaces the finished builder; disposePrevious above has already moved its
					// value into constructed.
					nextOrNull = UFRelDefault.constructor();
					return nextOrNull.asUntyped();
				}


				public virtual void done()
				{
					bool c = true;
					// XOR with true passes only while isDone is false, so a second done throws.
					SchemaException.ensure(owner.isDone ^ c);
					// The last element is only added here; skipping this step would lose it.
					disposePrevious();
					owner.isDone = true;
				}
			}
		}
		#endregion // constructor

		#region traversers


		/// <returns> traverser </returns>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((ArrayTraverser) new ElemTraverser(this));
		}

		public class ElemTraverser:
			ArrayTraverser
		{
			private int pos;
			private UFRelDefaultArray owner;

			/// <summary>
			/// Checks before stepping so pos never passes size; pos is incremented first, hence
			/// reading at pos - 1.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				pos++;
				return owner.get(pos - 1).traverser();
			}

			/// <returns> boolean </returns>
			public virtual bool hasNext()
			{
				return pos < owner.size();
			}

			public ElemTraverser(UFRelDefaultArray a):
				base()
			{
				owner = a;
				pos = 0;
			}
		}
		#endregion // traversers
	}
}
