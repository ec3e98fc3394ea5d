/*
 * Immutable record of five parts: an EnvItem, an EnvItems list, an EnvIdent, a PrevElem and an
 * optional GroupEnv. create requires the first four to be non-null and allows the group to be
 * null. Each setter returns a new record with one part replaced and applies the same rule.
 * Equality compares the parts in turn through null-safe helpers that call each part's eq. The hash
 * mixes each part's hash with its own offset and is cached after the first call.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl.intf.types.query;
using com.ms.vjsharp.lang;


namespace genrap.odl.intf.types.query
{
	public class EnvStackItem : ImmObject
	{
		private const int TYPE_HASH = unchecked((int)(-2056531090));
		
		/// <summary>
		/// Cached hash; zero means it has not been computed yet.
		/// </summary>
		private int hash;
		
		private genrap.odl.intf.types.query.EnvItem item;
		
		private genrap.odl.intf.types.query.EnvItems items;
		
		private genrap.odl.intf.types.query.EnvIdent ident;
		
		private genrap.odl.intf.types.query.PrevElem prevElem;
		
		/// <summary>
		/// The only part that may be null; read it through tryGetGroup.
		/// </summary>
		private genrap.odl.intf.types.query.GroupEnv group;
		
		/// <summary>
		/// Performs no checks; create and the setters validate before they call it.
		/// </summary>
		private EnvStackItem(genrap.odl.intf.types.query.EnvItem item, genrap.odl.intf.types.query.EnvItems items, genrap.odl.intf.types.query.EnvIdent ident, genrap.odl.intf.types.query.PrevElem prevElem, genrap.odl.intf.types.query.GroupEnv group) : base()
		{
			this.item = item;
			this.items = items;
			this.ident = ident;
			this.prevElem = prevElem;
			this.group = group;
		}
		
		/// <summary>
		/// The ensure checks run in argument order, so with several nulls the first one found is
		/// the earliest argument.
		/// </summary>
		public static genrap.odl.intf.types.query.EnvStackItem create(genrap.odl.intf.types.query.EnvItem item, genrap.odl.intf.types.query.EnvItems items, genrap.odl.intf.types.query.EnvIdent ident, genrap.odl.intf.types.query.PrevElem prevElem, genrap.odl.intf.types.query.GroupEnv groupOrNull)
		{
			schema.runtime.err.SchemaException.ensure(item != null);
			schema.runtime.err.SchemaException.ensure(items != null);
			schema.runtime.err.SchemaException.ensure(ident != null);
			schema.runtime.err.SchemaException.ensure(prevElem != null);
			return new genrap.odl.intf.types.query.EnvStackItem(item, items, ident, prevElem, groupOrNull);
		}
		
		public virtual genrap.odl.intf.types.query.EnvItem getItem()
		{
			return item;
		}
		
		public virtual genrap.odl.intf.types.query.EnvItems getItems()
		{
			return items;
		}
		
		public virtual genrap.odl.intf.types.query.EnvIdent getIdent()
		{
			return ident;
		}
		
		public virtual genrap.odl.intf.types.query.PrevElem getPrevElem()
		{
			return prevElem;
		}
		
		public virtual genrap.odl.intf.types.query.GroupEnv tryGetGroup()
		{
			return group;
		}
		
		/// <summary>
		/// Copies the other four parts into a new record and leaves this one unchanged; every
		/// setter below follows the same pattern.
		/// </summary>
		public virtual genrap.odl.intf.types.query.EnvStackItem setItem(genrap.odl.intf.types.query.EnvItem item)
		{
			schema.runtime.err.SchemaException.ensure(item != null);
			return new genrap.odl.intf.types.query.EnvStackItem(item, items, ident, prevElem, group);
		}
		
		public virtual genrap.odl.intf.types.query.EnvStackItem setItems(genrap.odl.intf.types.query.EnvItems items)
		{
			schema.runtime.err.SchemaException.ensure(items != null);
			return new genrap.odl.intf.types.query.EnvStackItem(item, items, ident, prevElem, group);
		}
		
		public virtual genrap.odl.intf.types.query.EnvStackItem setIdent(genrap.odl.intf.types.query.EnvIdent ident)
		{
			schema.runtime.err.SchemaException.ensure(ident != null);
			return new genrap.odl.intf.types.query.EnvStackItem(item, items, ident, prevElem, group);
		}
		
		public virtual genrap.odl.intf.types.query.EnvStackItem setPrevElem(genrap.odl.intf.types.query.PrevElem prevElem)
		{
			schema.runtime.err.SchemaException.ensure(prevElem != null);
			return new genrap.odl.intf.types.query.EnvStackItem(item, items, ident, prevElem, group);
		}
		
		/// <summary>
		/// Has no null check, so passing null gives a record without a group.
		/// </summary>
		public virtual genrap.odl.intf.types.query.EnvStackItem setGroup(genrap.odl.intf.types.query.GroupEnv groupOrNull)
		{
			return new genrap.odl.intf.types.query.EnvStackItem(item, items, ident, prevElem, groupOrNull);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is genrap.odl.intf.types.query.EnvStackItem && this.eq((genrap.odl.intf.types.query.EnvStackItem) obj);
		}
		
		public virtual bool eq(genrap.odl.intf.types.query.EnvStackItem obj)
		{
			// The && chain compares item, items, ident, prevElem and then group, and stops at the
			// first part that differs.
			return obj != null && (this == obj || eqItem(this, obj) && eqItems(this, obj) && eqIdent(this, obj) && eqPrevElem(this, obj) && eqGroup(this, obj));
		}
		
		private static bool eqItem(genrap.odl.intf.types.query.EnvStackItem o1, genrap.odl.intf.types.query.EnvStackItem o2)
		{
			genrap.odl.intf.types.query.EnvItem a = o1.getItem();
			genrap.odl.intf.types.query.EnvItem b = o2.getItem();
			
			// Null-safe even though create keeps item non-null; two nulls count as equal.
			return a == null?b == null:b != null && a.eq(b);
		}
		
		private static bool eqItems(genrap.odl.intf.types.query.EnvStackItem o1, genrap.odl.intf.types.query.EnvStackItem o2)
		{
			genrap.odl.intf.types.query.EnvItems a = o1.getItems();
			genrap.odl.intf.types.query.EnvItems b = o2.getItems();
			
			return a == null?b == null:b != null && a.eq(b);
		}
		
		private static bool eqIdent(genrap.odl.intf.types.query.EnvStackItem o1, genrap.odl.intf.types.query.EnvStackItem o2)
		{
			genrap.odl.intf.types.query.EnvIdent a = o1.getIdent();
			genrap.odl.intf.types.query.EnvIdent b = o2.getIdent();
			
			return a == null?b == null:b != null && a.eq(b);
		}
		
		private static bool eqPrevElem(genrap.odl.intf.types.query.EnvStackItem o1, genrap.odl.intf.types.query.EnvStackItem o2)
		{
			genrap.odl.intf.types.query.PrevElem a = o1.getPrevElem();
			genrap.odl.intf.types.query.PrevElem b = o2.getPrevElem();
			
			return a == null?b == null:b != null && a.eq(b);
		}
		
		private static bool eqGroup(genrap.odl.intf.types.query.EnvStackItem o1, genrap.odl.intf.types.query.EnvStackItem o2)
		{
			genrap.odl.intf.types.query.GroupEnv a = o1.tryGetGroup();
			genrap.odl.intf.types.query.GroupEnv b = o2.tryGetGroup();
			
			// Here null is a real case: two records without a group are equal, and a record with a
			// group never equals one without.
			return a == null?b == null:b != null && a.eq(b);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("item=");
			buf.Append(getItem());
			buf.Append(", ");
			buf.Append("items=");
			buf.Append(getItems());
			buf.Append(", ");
			buf.Append("ident=");
			buf.Append(getIdent());
			buf.Append(", ");
			buf.Append("prevElem=");
			buf.Append(getPrevElem());
			buf.Append(", ");
			buf.Append("group=");
			// A missing group prints as "null"; the other parts are non-null and print through
			// their own ToString.
			buf.Append((System.Object) tryGetGroup() ?? "null");
			buf.Append("}");

			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each part's hash gets its own offset before the xor. Without the offsets, two
				// parts with equal hashes would xor to zero.
				h ^= item.GetHashCode() + unchecked((int) 0xDBE1D863);
				h ^= items.GetHashCode() + unchecked((int) 0xA0593470);
				h ^= ident.GetHashCode() + unchecked((int) 0xA051EEA0);
				h ^= prevElem.GetHashCode() + unchecked((int) 0x5AA485B2);
				// A null group contributes only the offset; a present group adds its hash to the
				// same offset.
				h ^= (group != null?unchecked((int) 0xA03C432F) + group.GetHashCode():unchecked((int) 0xA03C432F));
				// Zero is reserved as the not-yet-computed marker, so a zero result is stored as
				// TYPE_HASH.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
        public virtual System.Object MemberwiseClone()
        {
            System.Object result = com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();

        }

	}
}
