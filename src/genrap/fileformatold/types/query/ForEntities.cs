/*
 * Wraps an ObjectArray of ForEntity elements as an immutable list. Each editing method checks for
 * a null element where one is given, then returns a new ForEntities around the array that
 * ObjectArray returns; this instance's readonly field is never reassigned. ElemsTraverser walks
 * the elements in index order for the schema runtime. Constr rebuilds a list by appending one
 * finished ForEntity each time the next element is started.
 */
using System;
using java.lang;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformatold.types.query
{
	public class ForEntities : ImmObject
	{
		public const string TYPE_NAME = "ForEntities";
		/// <summary>
		/// Shared empty list, set in the static constructor, which Constr starts from.
		/// </summary>
		public static readonly ForEntities EMPTY;
		public static readonly Schema SCHEMA = new Schema(new Schema.ArrayDef("genrap.fileformatold.types.query.ForEntities", ForEntity.SCHEMA), new Schema.Dep[]
		{
			new Schema.Dep(ForEntity.SCHEMA, false)
		});
		private readonly ObjectArray arr;
		static ForEntities()
		{
			ForEntities.EMPTY = new ForEntities();
		}
		private ForEntities(ObjectArray arr)
		{
			this.arr = arr;
		}
		public ForEntities() : this(ObjectArray.ZERO)
		{
		}
		public virtual bool eq(ForEntities obj)
		{
			return this.arr.Equals(obj.arr);
		}
		public override bool Equals(object obj)
		{
			return obj is ForEntities && this.eq((ForEntities)obj);
		}
		public virtual int size()
		{
			return this.arr.size();
		}
		public virtual ForEntities add(ForEntity elem)
		{
			SchemaException.ensure(elem != null);
			return new ForEntities(this.arr.add(elem));
		}
		public virtual ForEntities put(int i, ForEntity elem)
		{
			SchemaException.ensure(elem != null);
			return new ForEntities(this.arr.put(i, elem));
		}
		public virtual ForEntities insert(int pos, ForEntity elem)
		{
			SchemaException.ensure(elem != null);
			return new ForEntities(this.arr.insert(pos, elem));
		}
		public virtual ForEntities remove(int index)
		{
			return new ForEntities(this.arr.remove(index));
		}
		public virtual ForEntities move(int oldpos, int newpos)
		{
			return new ForEntities(this.arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends the other list's elements one at a time in order; for example, [a, b] concat [c]
		/// gives [a, b, c]. An empty argument returns this same instance.
		/// </summary>
		public virtual ForEntities concat(ForEntities obj)
		{
			ForEntities forEntities = this;
			for (int i = 0; i < obj.size(); i++)
			{
				forEntities = forEntities.add(obj.get(i));
			}
			return forEntities;
		}
		public virtual ForEntity get(int ix)
		{
			return (ForEntity)this.arr.get(ix);
		}
		public virtual int find(ForEntity elem)
		{
			return this.arr.find(elem);
		}
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				stringBuffer.append(this.get(i));
				if (i < this.size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}
		/// <summary>
		/// Delegates to the array, matching eq, which also compares the arrays.
		/// </summary>
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ForEntities.ElemsTraverser(this));
		}
		public static ForEntities.Constr constructor()
		{
			return new ForEntities.Constr();
		}
		public class Constr
		{
			/// <summary>
			/// Grows by one element each time an element constructor is finished.
			/// </summary>
			private ForEntities constructed = ForEntities.EMPTY;
			private bool isDone = false;
			public Constr()
			{
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ForEntities.Constr.ElemsConstr(this));
			}
			public virtual ForEntities dispose()
			{
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}
			public class ElemsConstr : ArrayConstr
			{
				/// <summary>
				/// Constructor of the element currently being built, null until the first
				/// nextElemConstr.
				/// </summary>
				private ForEntity.Constr nextOrNull = null;
				private ForEntities.Constr owner;
				/// <summary>
				/// Appends the element being built, if any. For three elements, the first
				/// nextElemConstr appends nothing, the second and third append the first and second
				/// elements, and done appends the third.
				/// </summary>
				private void disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}
				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = ForEntity.constructor();
					return this.nextOrNull.asUntyped();
				}
				public virtual void done()
				{
					// done may run only once, and dispose fails until it has. A list with no
					// elements ends as EMPTY.
					SchemaException.ensure(!this.owner.isDone);
					this.disposePrevious();
					this.owner.isDone = true;
				}
				public ElemsConstr(ForEntities.Constr owner)
				{
					this.owner = owner;
				}
			}
		}
		public class ElemsTraverser : ArrayTraverser
		{
			/// <summary>
			/// Index of the next element to return; next advances it before reading, hence the read
			/// at position minus 1.
			/// </summary>
			private int position;
			private ForEntities owner;
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(this.hasNext());
				this.position++;
				return this.owner.get(this.position - 1).traverser();
			}
			public virtual bool hasNext()
			{
				return this.position < this.owner.size();
			}
			public ElemsTraverser(ForEntities owner)
			{
				this.owner = owner;
				this.position = 0;
			}
		}
	}
}
