/*
 * Names a submenu by a DictLabelKey and holds its entries as FullMenuItems, which may contain
 * further submenus. It is built through create or the set methods, all of which reject null. It
 * compares and hashes by both fields and caches the hash after the first request.
 */
namespace genrap.config.ui.types
{
	using global::schema.runtime;
	using global::schema.runtime.datatypes;
	using global::schema.runtime.err;
	using global::schema.runtime.@internal.datatypes;
	using java.lang;
	using com.ms.vjsharp.lang;
	using ocean.common;
	using genrap.lang;
	using genrap.config.ui.types;
	using genrap.config;
	using genrap.config.ui;
	public  class FullSubMenuItem : ImmObject
	{
		private const int TYPE_HASH = 945192259;
		private int hash;
		private readonly DictLabelKey id;
		private readonly FullMenuItems items;
		private  FullSubMenuItem(DictLabelKey id, FullMenuItems items) : base()
		{
			this.hash = 0;
			this.id = id;
			this.items = items;
		}

		public static FullSubMenuItem create(DictLabelKey id, FullMenuItems items)
		{
			// Both parts are checked here because GetHashCode dereferences them without a null
			// test.
			SchemaException.ensure(id != null);
			SchemaException.ensure(items != null);
			return new FullSubMenuItem(id, items);
		}

		public virtual DictLabelKey getId()
		{
			return this.id;
		}

		public virtual FullMenuItems getItems()
		{
			return this.items;
		}

		public virtual FullSubMenuItem setId(DictLabelKey id)
		{
			SchemaException.ensure(id != null);
			return new FullSubMenuItem(id, this.items);
		}

		/// <summary>
		/// Returns a new item with the same id and a fresh hash cache, leaving this one as it was.
		/// </summary>
		public virtual FullSubMenuItem setItems(FullMenuItems items)
		{
			SchemaException.ensure(items != null);
			return new FullSubMenuItem(this.id, items);
		}

		public override bool Equals(object obj)
		{
			return (obj is FullSubMenuItem) && (this.eq((FullSubMenuItem)obj) != false) ? true : false;
		}

		public virtual bool eq(FullSubMenuItem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// id is compared first, and items, which may be a deep list, is compared only if the
			// ids match.
			return (this.eqId(this, obj) != false) && (this.eqItems(this, obj) != false) ? true : false;
		}

		/// <summary>
		/// Both helpers treat two nulls as equal and one null as unequal before calling the field's
		/// own eq.
		/// </summary>
		private  bool eqId(FullSubMenuItem o1, FullSubMenuItem o2)
		{
			DictLabelKey i1 = o1.getId();
			DictLabelKey i2 = o2.getId();
			bool firstIsNull = i1 == null;
			return firstIsNull ? (i2 == null) : (i2 != null && i1.eq(i2));
		}

		private  bool eqItems(FullSubMenuItem o1, FullSubMenuItem o2)
		{
			FullMenuItems i1 = o1.getItems();
			FullMenuItems i2 = o2.getItems();
			bool firstIsNull = i1 == null;
			return firstIsNull ? (i2 == null) : (i2 != null && i1.eq(i2));
		}

		public override string ToString()
		{
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("id=");
			b.append(this.getId());
			b.append(", ");
			b.append("items=");
			b.append(this.getItems());
			b.append("}");
			return b.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = FullSubMenuItem.TYPE_HASH;
				// Each field hash gets its own offset before the XOR, so equal hashes for id and
				// items don't cancel to zero.
				h ^= this.id.GetHashCode() + -1345880469;
				h ^= this.items.GetHashCode() + -1604766608;
				// Zero is kept out of the cache, since zero marks the cache as empty.
				this.hash = h != 0 ? h : FullSubMenuItem.TYPE_HASH;
			}
			return this.hash;
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
