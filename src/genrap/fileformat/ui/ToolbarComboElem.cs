/*
 * Holds an immutable ordered list of ActionType values backed by an ObjectArray; every edit
 * returns a new ToolbarComboElem that wraps the array the edit produced. Equality and hashing
 * defer to that array. A schema reader builds one through Constr and its ElemsConstr, which gather
 * one nested ActionType constructor per element. Reading goes through ElemsTraverser, which yields
 * each element's traverser in index order.
 */
namespace genrap.fileformat.ui
{
	public class ToolbarComboElem : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared instance over ObjectArray.ZERO, used as the starting point of every Constr.
		/// </summary>
		public static readonly ToolbarComboElem EMPTY = new ToolbarComboElem();
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ToolbarComboElem));
		public const System.String TYPE_NAME = "ToolbarComboElem";
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private ToolbarComboElem(schema.runtime.@internal.datatypes.ObjectArray arr) 
		{
			this.arr = arr;
		}

		public ToolbarComboElem() : 
				this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual System.Boolean eq(ToolbarComboElem obj)
		{
			return arr.Equals(obj.arr);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is ToolbarComboElem && eq((ToolbarComboElem) obj);
		}

		public virtual System.Int32 size()
		{
			return arr.size();
		}

		/// <summary>
		/// Rejects a null element through SchemaException.ensure before adding it; put and insert
		/// apply the same check, while remove and move take only indices.
		/// </summary>
		public virtual ToolbarComboElem add(ActionType elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ToolbarComboElem(arr.add(elem));
		}

		public virtual ToolbarComboElem put(System.Int32 i, ActionType elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ToolbarComboElem(arr.put(i, elem));
		}

		public virtual ToolbarComboElem insert(System.Int32 pos, ActionType elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new ToolbarComboElem(arr.insert(pos, elem));
		}

		public virtual ToolbarComboElem remove(System.Int32 index)
		{
			return new ToolbarComboElem(arr.remove(index));
		}

		public virtual ToolbarComboElem move(System.Int32 oldpos, 
				System.Int32 newpos)
		{
			return new ToolbarComboElem(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time through add, so each one passes the null check and
		/// each step makes a new instance; when obj is empty, this instance is returned as is.
		/// </summary>
		public virtual ToolbarComboElem concat(ToolbarComboElem obj)
		{
			ToolbarComboElem r = this;
			for (System.Int32 i = 0; i < obj.size(); i++)
				r = r.add(obj.get(i));
			return r;
		}

		public virtual ActionType get(System.Int32 ix)
		{
			return (ActionType) arr.get(ix);
		}

		public virtual System.Int32 find(ActionType elem)
		{
			return arr.find(elem);
		}

		public override System.String ToString()
		{
			// Builds "[a, b, c]": the separator follows every element except the last, so an empty
			// list gives "[]" and one element gives "[a]".
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("[");
			for (System.Int32 i = 0; i < size(); i++)
			{
				result.Append(get(i));
				if (i < size() - 1)
					result.Append(", ");
			}
			result.Append("]");
			return result.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(
					new ElemsTraverser(this));
		}

		public static ToolbarComboElem.Constr constructor()
		{
			return new ToolbarComboElem.Constr();
		}

		/// <summary>
		/// Incremental builder for the schema reader: asUntyped hands out an ElemsConstr, and
		/// dispose returns the gathered list only after that ElemsConstr's done has set isDone.
		/// </summary>
		public class Constr
		{
			private ToolbarComboElem constructed;
			private System.Boolean isDone;
			public Constr()
			{
				constructed = ToolbarComboElem.EMPTY;
				isDone = false;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(
						new ElemsConstr(this));
			}

			public virtual ToolbarComboElem dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return constructed;
			}

			public class ElemsConstr : 	
					schema.runtime.accessors.constructors.ArrayConstr
			{
				private ActionType.Constr nextOrNull;
				private ToolbarComboElem.Constr owner;
				/// <summary>
				/// An element's constructor is finished only when the next one is requested or done
				/// is called. For example, nextElemConstr for A, then nextElemConstr for B (which
				/// adds A), then done (which adds B) yields [A, B].
				/// </summary>
				private void disposePrevious()
				{
					if (nextOrNull != null)
						owner.constructed = owner.constructed.add(nextOrNull.dispose());
				}

				public virtual schema.runtime.accessors.constructors.UntypedConstr 
						nextElemConstr()
				{
					disposePrevious();
					nextOrNull = ActionType.constructor();
					return nextOrNull.asUntyped();
				}

				public virtual void done()
				{
					// A second done on the same owner fails here, so the last pending element
					// cannot be added twice.
					schema.runtime.err.SchemaException.ensure(!owner.isDone);
					disposePrevious();
					owner.isDone = true;
				}

				public ElemsConstr(ToolbarComboElem.Constr owner) 
				{
					this.owner = owner;
					nextOrNull = null;
				}
			} //class ElemsConstr
		} //class Constr

		public class ElemsTraverser : schema.runtime.accessors.traversers.ArrayTraverser
		{
			private System.Int32 position;
			private ToolbarComboElem target;
			/// <summary>
			/// Returns the traverser of the element at position and advances position by one; past
			/// the end, the hasNext check fails.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
			{
				schema.runtime.err.SchemaException.ensure(hasNext());
				return target.get(position++).traverser();
			}

			public virtual System.Boolean hasNext()
			{
				return position < target.size();
			}

			public ElemsTraverser(ToolbarComboElem target) 
			{
				this.target = target;
				position = 0;
			}
		} //class ElemsTraverser
	} //class ToolbarComboElem

} //namespace genrap.fileformat.ui
