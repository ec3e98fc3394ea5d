/*
 * Keeps DictLabel elements in an immutable map backed by an ObjectRecord, with each element stored
 * under its own key. put and remove return new instances and leave this one unchanged, and an
 * empty collection is the shared EMPTY instance. Constr builds a collection for the schema
 * runtime: each nextElemConstr call first stores the label from the constructor it handed out
 * before, then hands out a new DictLabel constructor. done stores the last label, after which
 * dispose returns the result. Traverser returns each stored label's own traverser in the map's
 * iteration order.
 */
namespace genrap.lang
{
	using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
	using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
	using java.lang;
	using java.util;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using ObjectRecord = schema.runtime.@internal.datatypes.ObjectRecord;
	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using Schema = schema.runtime.types.Schema;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;

	public class DictLabels : ImmObject
	{
		/// <summary>
		/// create returns this shared instance, and every Constr starts from it.
		/// </summary>
		public static readonly DictLabels EMPTY = new DictLabels();

		private DictLabels(ObjectRecord map)
		{
			hash = 0;

			this.map = map;
		}

		private DictLabels() : this(ObjectRecord.ZERO)
		{
		}

		/// <returns> immutable object representing an empty array </returns>
		public static DictLabels create()
		{
			return DictLabels.EMPTY;
		}

		/// <returns> true if and only if the objects represent equal values </returns>
		public virtual bool eq(DictLabels obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (this == obj)
			{
				return true;
			}
			else if (map.size() != obj.map.size())
			{
				return false;
			}
			else
			{
				Iterator iter = map.iterator();

				while (iter.hasNext())
				{
					object v = ((ObjectRecord.Entry) iter.next()).value;
					DictLabel obj1 = castElem(v);
					DictLabel obj2 = obj.tryGet(getKey(obj1));

					if (obj2 == null)
					{
						return false;
					}
					else if (!eqElem(obj1, obj2))
					{
						return false;
					}
				}
				return true;
			}
		}

		private static bool eqElem(DictLabel o1, DictLabel o2)
		{
			if (o1 == null)
			{
				if (o2 != null)
				{
					return false;
				}
			}
			else if (o2 == null || !o1.eq(o2))
			{
				return false;
			}

			return true;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is DictLabels) || !eq((DictLabels) obj))
			{
				return false;
			}
			return true;
		}

		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}

		private static DictLabel castElem(object obj)
		{
			DictLabel result = (DictLabel) obj;

			return result;
		}

		public virtual DictLabel tryGet(string key)
		{
			return (DictLabel) map.get(key);
		}

		public virtual DictLabel[] getAll()
		{
			// The array is sized from the map and filled in iteration order.
			DictLabel[] elems = new DictLabel[map.size()];
			int i = 0;

			Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				object obj = ((ObjectRecord.Entry) iter.next()).value;

				elems[i++] = castElem(obj);
			}

			return elems;
		}

		public virtual int size()
		{
			return map.size();
		}

		/// <returns> this object's element value, having the newly-assigned element </returns>
		public virtual DictLabels put(DictLabel elem)
		{
			SchemaException.ensure(elem != null && getKey(elem) != null);

			// The key is read from the element itself, so a label is always stored under its own
			// key.
			return new DictLabels(map.put(getKey(elem), elem));
		}

		private string getKey(DictLabel elem)
		{
			return elem.getKey();
		}

		/// <returns> this object's element value, having the element with given key removed </returns>
		public virtual DictLabels remove(string key)
		{
			SchemaException.ensure(key != null);

			return new DictLabels(map.removeKey(key));
		}

		public override string ToString()
		{
			DictLabel[] elems = getAll();
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < elems.Length; i++)
			{
				buf.append(elems[i]);
				// A separator goes only between elements, so two labels print as "[x, y]" with no
				// trailing comma.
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
			if (hash == 0)
			{
				// hash is still 0 here, so the XOR starts from zero, and XOR makes the result
				// independent of iteration order. An empty map gives 0, which is replaced by
				// TYPE_HASH so the cache does not look uncomputed.
				int h = hash;

				Iterator iter = map.iterator();
				while (iter.hasNext())
				{
					object obj = ((ObjectRecord.Entry) iter.next()).value;
					h ^= (obj is string) ? StringImpl.hashCode((string) obj) : obj.GetHashCode();
				}

				hash = (h != 0 ? h : TYPE_HASH);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Traverser(this));
		}

		public static Constr constructor()
		{
			return new Constr();
		}

		public class Constr
		{
			private DictLabels constructed;
			private bool isDone;

			public Constr()
			{
				constructed = DictLabels.EMPTY;

				isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new DictLabelsArrayConstr(this));
			}

			public virtual DictLabels dispose()
			{
				// constructed holds every finished label only after done has stored the last one.
				SchemaException.ensure(isDone);

				return constructed;
			}

			private class DictLabelsArrayConstr : ArrayConstr
			{
				/// <summary>
				/// The element constructor handed out most recently; disposePrevious adds its
				/// finished label before another one is handed out.
				/// </summary>
				private DictLabel.Constr nextOrNull;
				private readonly Constr outerInstance;

				public DictLabelsArrayConstr(Constr outerInstance)
				{
					this.outerInstance = outerInstance;
					nextOrNull = null;
				}

				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						// Each store replaces constructed with a new collection that also holds
						// the finished label.
						outerInstance.constructed = outerInstance.constructed.put(nextOrNull.dispose());
					}
				}

				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();

					nextOrNull = DictLabel.constructor();
					return nextOrNull.asUntyped();
				}

				public virtual void done()
				{
					SchemaException.ensure(!outerInstance.isDone);

					// Stores the last label handed out, since no later nextElemConstr call will
					// store it.
					disposePrevious();

					outerInstance.isDone = true;
				}
			}
		}

		public class Traverser : ArrayTraverser
		{
			private readonly DictLabels outerInstance;

			private Iterator iter;

			public Traverser(DictLabels outerInstance)
			{
				this.outerInstance = outerInstance;
				// The iterator is created once per Traverser, so each traverser walks the elements
				// only once.
				iter = outerInstance.map.iterator();
			}

			public virtual SchemaTraverser next()
			{
				return DictLabels.castElem(((ObjectRecord.Entry) iter.next()).value).traverser();
			}

			public virtual bool hasNext()
			{
				return iter.hasNext();
			}
		}

		private const int TYPE_HASH = 1596986229;

		public static readonly Schema SCHEMA = new Schema(typeof(DictLabels));
		public const string TYPE_NAME = "DictLabels";

		private readonly ObjectRecord map;

		private int hash;
	}

}
