// zalvoza.ocean.datatypes.ImmCol: an immutable collection of values, each under its own ID.
using System;
using java.io;
using zalvoza.ocean.adt;

namespace zalvoza.ocean.datatypes
{
	/// <summary>
	/// Values in the order they were added, each under an ID unique in the collection. add returns a
	/// new collection and leaves this one unchanged.
	/// </summary>
	public sealed class ImmCol : ImmObj
	{
		public static readonly ImmCol ZERO = new ImmCol(new PersistentArray(), new PersistentMap());

		/// <summary>
		/// The IDs in order; values are found through byId.
		/// </summary>
		private readonly PersistentArray ids;
		private readonly PersistentMap byId;

		private ImmCol(PersistentArray ids, PersistentMap byId)
		{
			this.ids = ids;
			this.byId = byId;
		}

		public int size()
		{
			return ids.size();
		}

		public ImmObj get(int i)
		{
			zalvoza.ocean.common.OceanException.ensure(i >= 0 && i < size());
			return (ImmObj) byId.get(ids.get(i));
		}

		/// <summary>
		/// Appends v under id; an ID already in the collection fails.
		/// </summary>
		public ImmCol add(string id, ImmObj v)
		{
			global::ocean.common.Err.errN(id, v);
			zalvoza.ocean.common.OceanException.errB(byId.contains(id));
			return new ImmCol(ids.insert(ids.size(), id), byId.put(id, v));
		}

		public override void writeDbg(Writer @out)
		{
			@out.write("{");
			for (int i = 0; i < size(); i++)
			{
				if (i != 0)
				{
					@out.write(", ");
				}
				@out.write((string) ids.get(i) + ":");
				get(i).writeDbg(@out);
			}
			@out.write("}");
		}

		/// <summary>
		/// Equal when the IDs come in the same order with Equals values.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
			ImmCol c = obj as ImmCol;
			if (c == null || c.size() != size())
			{
				return false;
			}
			for (int i = 0; i < size(); i++)
			{
				if (!ids.get(i).Equals(c.ids.get(i)) || !get(i).Equals(c.get(i)))
				{
					return false;
				}
			}
			return true;
		}

		public override int GetHashCode()
		{
			return byId.GetHashCode();
		}
	}
}
