/*
 * Keeps an immutable, ordered list of FunctionRef values backed by an ObjectArray. Each change
 * method returns a new FunctionRefs and leaves the receiver as it was, and equality and hashing
 * come from the array. ElemTraverser reads the list in index order. Constr builds it by finishing
 * each element's constructor and appending the result before the next element starts.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.erschema
{
	public class FunctionRefs : ImmObject
	{
		public static readonly FunctionRefs EMPTY = new FunctionRefs();
		public static readonly Schema SCHEMA = new Schema(typeof(FunctionRefs));
		public const String TYPE_NAME = "FunctionRefs";
		readonly ObjectArray arr;

		private FunctionRefs(ObjectArray arr)
		{
			this.arr = arr;
		}

		public FunctionRefs() : this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(FunctionRefs obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return obj is FunctionRefs && eq((FunctionRefs)obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		/// <summary>
		/// A null reference is refused here, and also in put and insert.
		/// </summary>
		public virtual FunctionRefs add(genrap.fileformat.types.expr.FunctionRef elem)
		{
			SchemaException.ensure(elem != null);
			return new FunctionRefs(arr.add(elem));
		}

		public virtual FunctionRefs put(int i, genrap.fileformat.types.expr.FunctionRef elem)
		{
			SchemaException.ensure(elem != null);
			return new FunctionRefs(arr.put(i, elem));
		}

		public virtual FunctionRefs insert(int pos, genrap.fileformat.types.expr.FunctionRef elem)
		{
			SchemaException.ensure(elem != null);
			return new FunctionRefs(arr.insert(pos, elem));
		}

		public virtual FunctionRefs remove(int index)
		{
			return new FunctionRefs(arr.remove(index));
		}

		public virtual FunctionRefs move(int oldpos, int newpos)
		{
			return new FunctionRefs(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Adds obj's items in order to a growing copy: [p] concat [q, r] yields [p, q, r], and an
		/// empty obj gives back this.
		/// </summary>
		public virtual FunctionRefs concat(FunctionRefs obj)
		{
			FunctionRefs tmp = this;
			for (int i = 0; i < obj.size(); i++)
				tmp = tmp.add(obj.get(i));
			return tmp;
		}

		public virtual genrap.fileformat.types.expr.FunctionRef get(int ix)
		{
			genrap.fileformat.types.expr.FunctionRef tmp;
			tmp = (genrap.fileformat.types.expr.FunctionRef)arr.get(ix);
			return tmp;
		}

		public virtual int find(genrap.fileformat.types.expr.FunctionRef elem)
		{
			return arr.find(elem);
		}

		/// <summary>
		/// Items print with their own ToString and are separated by ", " only between them, so a
		/// single item prints as "[x]" and an empty list as "[]".
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.append((Object)get(i));
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			schema.runtime.accessors.traversers.ArrayTraverser arrayTraverser = new FunctionRefs.ElemTraverser(this);
			return new schema.runtime.accessors.traversers.SchemaTraverser(arrayTraverser);
		}

		public static Constr constructor()
		{
			return new Constr();
		}

		public class Constr
		{
			/// <summary>
			/// Begins as EMPTY; each finished element constructor adds one item.
			/// </summary>
			FunctionRefs constructed;
			bool isDone;

			public Constr()
			{
				constructed = FunctionRefs.EMPTY;
				isDone = false;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				schema.runtime.accessors.constructors.ArrayConstr arrayConstr = new FunctionRefs.Constr.ElemsConstr(this);
				return new schema.runtime.accessors.constructors.UntypedConstr(arrayConstr);
			}

			public virtual FunctionRefs dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}

			public class ElemsConstr : schema.runtime.accessors.constructors.ArrayConstr
			{
				private genrap.fileformat.types.expr.FunctionRef.Constr nextOrNull;
				private FunctionRefs.Constr owner;

				public ElemsConstr(FunctionRefs.Constr owner)
				{
					this.owner = owner;
					nextOrNull = null;
				}

				/// <summary>
				/// Finishes the element constructor handed out last and appends its result. Nothing
				/// happens before the first nextElemConstr call.
				/// </summary>
				private void disposePrevious()
				{
					if (nextOrNull != null)
						owner.constructed = owner.constructed.add(nextOrNull.dispose());
				}

				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = genrap.fileformat.types.expr.FunctionRef.constructor();
					return nextOrNull.asUntyped();
				}

				/// <summary>
				/// Rejects a repeated call, and appends the final pending element, which no later
				/// request would finish. dispose fails until this has run.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					disposePrevious();
					owner.isDone = true;
				}
			}
		}

		public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser
		{
			private int i;
			private FunctionRefs owner;

			public ElemTraverser(FunctionRefs owner)
			{
				this.owner = owner;
				i = 0;
			}

			/// <summary>
			/// The index moves forward first, so the element returned is the one at the old index;
			/// once all items have been returned, the hasNext check fails.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				i++;
				return owner.get(i - 1).traverser();
			}

			public virtual bool hasNext()
			{
				return i < owner.size();
			}
		}
	}
}
