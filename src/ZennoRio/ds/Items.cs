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
			bool r = arr.Equals(obj.arr);
			return r;
		}

		public override bool Equals(System.Object obj)
		{
			bool r = obj is Items ? eq((Items)obj) : false;
			return r;
		}

		public virtual int size()
		{
			int r = arr.size();
			return r;
		}

		public virtual Items add(Item elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			Items copy = new Items(arr.add(elem));
			return copy;
		}

		public virtual Items put(int i, Item elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			Items copy = new Items(arr.put(i, elem));
			return copy;
		}

		public virtual Items insert(int pos, Item elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			Items copy = new Items(arr.insert(pos, elem));
			return copy;
		}

		public virtual Items remove(int index)
		{
			Items copy = new Items(arr.remove(index));
			return copy;
		}

		public virtual Items move(int oldpos, int newpos)
		{
			Items copy = new Items(arr.move(oldpos, newpos));
			return copy;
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
			Item r = (Item)arr.get(ix);
			return r;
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
			System.String r = b.ToString();
			return r;
		}

		public override int GetHashCode()
		{
			int r = arr.GetHashCode();
			return r;
		}

		/*** SchemaObject implementation ***/

		public override bool schemaIsArray()
		{
			bool r = true;
			return r;
		}

		public override ArrayTraverser schemaArrayTrav()
		{
			ArrayTraverser result = new AnonymousTraverser(this);
			return result;
		}

		/*** Internal Constructor of Items ***/

		public static Items.Constr constructor()
		{
			Items.Constr result = new Items.Constr();
			return result;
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
				UntypedConstr result = new UntypedConstr(new AnonymousArrayConstr(this));
				return result;
			}



			/*** Disposer ***/

			public virtual Items dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				Items r = constructed;
				return r;
			}

			public class AnonymousArrayConstr : ArrayConstr
			{
				private Item.Constr nextOrNull;

				private Items.Constr owner;

				public AnonymousArrayConstr(Items.Constr owner)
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
					UntypedConstr r = nextOrNull.asUntyped();
					return r;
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

		public class AnonymousTraverser : ArrayTraverser
		{
			private int cursor;

			private Items items;

			public AnonymousTraverser(Items items)
			{
				this.items = items;
				cursor = 0;
			}

			public virtual SchemaTraverser next()
			{
				schema.runtime.err.SchemaException.ensure(hasNext());
				cursor++;
				SchemaTraverser r = (SchemaTraverser)items.get(cursor - 1);
				return r;
			}

			public virtual bool hasNext()
			{
				bool r = cursor < items.size();
				return r;
			}
		}

	} // Items <array>

}
