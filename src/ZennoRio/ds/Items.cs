using System;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

/*** This file is generated, do not edit ! ***/

namespace ZennoRio.ds
{
	// ------------------------------- Items -------------------------------

	public class Items : SchemaTraverser, schema.runtime.datatypes.ImmObject
	{

		/*** Instance of Items ***/

		public static readonly Items EMPTY = new Items();

		/*** Schema of Items ***/

		public static readonly schema.runtime.types.Schema SCHEMA = MetaSchemaDatasource.SCHEMA;

		public const string TYPE_NAME = "Items";

		private readonly ObjectArray arr;

		private Items(ObjectArray arr)
		{
			this.arr = arr;
		}

		public Items()
			: this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(Items obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is Items ? eq((Items)obj) : false;
		}

		public virtual int size()
		{
			int r = arr.size();
			return r;
		}

		public virtual Items add(Item elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new Items(arr.add(elem));
		}

		public virtual Items put(int i, Item elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new Items(arr.put(i, elem));
		}

		public virtual Items insert(int pos, Item elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new Items(arr.insert(pos, elem));
		}

		public virtual Items remove(int index)
		{
			return new Items(arr.remove(index));
		}

		public virtual Items move(int oldpos, int newpos)
		{
			return new Items(arr.move(oldpos, newpos));
		}

		public virtual Items concat(Items obj)
		{
			Items copy = this;
			for (int i = 0; i < obj.size(); i++)
			{
				copy = copy.add(obj.get(i));
			}
			return copy;
		}

		public virtual Item get(int ix)
		{
			return (Item)arr.get(ix);
		}

		public virtual int find(Item elem)
		{
			int r = arr.find(elem);
			return r;
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("[");
			for (int i = 0; i < size(); ++i)
			{
				b.Append(get(i));
				if (i < size() - 1)
					b.Append(", ");
			}
			b.Append("]");
			return b.ToString();
		}

		public override int GetHashCode()
		{
			int r = arr.GetHashCode();
			return r;
		}

		/*** SchemaObject implementation ***/

		public override bool schemaIsArray()
		{
			return true;
		}

		public override ArrayTraverser schemaArrayTrav()
		{
			return new ElementsTraverser(this);
		}

		/*** Internal Constructor of Items ***/

		public static Items.Constr constructor()
		{
			return new Items.Constr();
		}

		public class Constr
		{
			private Items constructed;

			private bool isDone;

			public Constr()
			{
				constructed = Items.EMPTY;
				isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElementsConstr(this));
			}



			/*** Disposer ***/

			public virtual Items dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return constructed;
			}

			public class ElementsConstr : ArrayConstr
			{
				private Item.Constr nextOrNull;

				private Items.Constr owner;

				public ElementsConstr(Items.Constr owner)
				{
					this.owner = owner;
					nextOrNull = null;
				}

				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						owner.constructed = owner.constructed.add(nextOrNull.dispose());
					}
				}

				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = Item.constructor();
					return nextOrNull.asUntyped();
				}

				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(owner.isDone == false);
					disposePrevious();
					owner.isDone = true;
				}
			}
		}

		/*** For internal use ***/

		public class ElementsTraverser : ArrayTraverser
		{
			private int cursor;

			private Items items;

			public ElementsTraverser(Items items)
			{
				this.items = items;
				cursor = 0;
			}

			public virtual SchemaTraverser next()
			{
				schema.runtime.err.SchemaException.ensure(hasNext());
				cursor++;
				return (SchemaTraverser)items.get(cursor - 1);
			}

			public virtual bool hasNext()
			{
				return cursor < items.size();
			}
		}

	} // Items <array>

}
