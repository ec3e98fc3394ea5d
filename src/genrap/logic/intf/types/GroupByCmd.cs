/*
 * Holds an immutable command to group by a query or an entity, built from a user id, a
 * GroupCmdItem, a NewElemStyle and an ERSchema. create passes a null check for every argument to
 * SchemaException.ensure, then calls the private constructor. Each set method builds a fresh
 * instance with one field replaced and leaves the receiver unchanged. eq and its per-field helpers
 * compare the four fields, and GetHashCode caches a value mixed from those same fields, which
 * stays valid because every field is readonly.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.reportschema;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{

	/// <summary>
	/// Polecenie grupowania po zapytaniu lub encji.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GroupByCmd : ImmObject
	{
		virtual public string getUserId()
		{
			return userId;
		}
		const int TYPE_HASH = -1045678524;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; this is why GetHashCode turns a
		/// computed 0 into TYPE_HASH.
		/// </summary>
		private int hash;
		/// <summary>
		/// Id użytkownika wykonującego polecenie.
		/// </summary>
		private readonly string userId;
		/// <summary>
		/// This is the only public way to build an instance. Every setter repeats the same null
		/// check, so each instance built here holds four non-null fields. GetHashCode calls
		/// GetHashCode on them directly because of this.
		/// </summary>
		public static GroupByCmd create(string userId, GroupCmdItem item, NewElemStyle style, ERSchema erschema)
		{
			SchemaException.ensure((null != userId));
			SchemaException.ensure((null != item));
			SchemaException.ensure((null != style));
			SchemaException.ensure((null != erschema));
			return new GroupByCmd(userId, item, style, erschema);
		}

		private GroupByCmd(string userId, GroupCmdItem item, NewElemStyle style, ERSchema erschema)
		{
			hash = 0;
			this.userId = userId;
			this.item = item;
			this.style = style;
			this.erschema = erschema;
		}
		virtual public GroupCmdItem getItem()
		{
			return item;
		}
		/// <summary>
		/// Element do zgrupowania (zapytanie + atrybut lub encja)
		/// </summary>
		private readonly GroupCmdItem item;
		virtual public NewElemStyle getStyle()
		{
			return style;
		}
		/// <summary>
		/// Style dla nowego elementu.
		/// </summary>
		private readonly NewElemStyle style;
		virtual public ERSchema getErschema()
		{
			return erschema;
		}
		/// <summary>
		/// Schemat logiczny.
		/// </summary>
		private readonly ERSchema erschema;

		/// <summary>
		/// Calls ObjectImpl.clone, then returns a shallow copy from base.MemberwiseClone. The copy
		/// shares the same field objects and carries over any cached hash.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Keeps item, style and erschema and replaces only the user id. The new instance starts
		/// with hash 0, so its hash is worked out again on first use.
		/// </summary>
		virtual public GroupByCmd setUserId(string userId)
		{
			SchemaException.ensure((null != userId));
			return new GroupByCmd(userId, item, style, erschema);
		}

		virtual public GroupByCmd setItem(GroupCmdItem item)
		{
			SchemaException.ensure((null != item));
			return new GroupByCmd(userId, item, style, erschema);
		}

		virtual public GroupByCmd setStyle(NewElemStyle style)
		{
			SchemaException.ensure((null != style));
			return new GroupByCmd(userId, item, style, erschema);
		}

		virtual public GroupByCmd setErschema(ERSchema erschema)
		{
			SchemaException.ensure((null != erschema));
			return new GroupByCmd(userId, item, style, erschema);
		}

		public override bool Equals(object obj)
		{
			if ((obj is GroupByCmd) && eq((GroupByCmd) obj))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns early on null and on the same reference. Otherwise all four fields must match,
		/// checked in order, and the first mismatch stops the check.
		/// </summary>
		virtual public bool eq(GroupByCmd obj)
		{
			if (null == obj)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (eqUserId(this, obj) && eqItem(this, obj) && eqStyle(this, obj) && eqErschema(this, obj))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Two nulls count as equal and null against non-null as unequal; otherwise
		/// StringImpl.equals decides. The item, style and erschema helpers follow the same pattern
		/// with their field type's eq.
		/// </summary>
		private static bool eqUserId(GroupByCmd o1, GroupByCmd o2)
		{
			System.String v1 = o1.getUserId();
			System.String v2 = o2.getUserId();
			if (null == v1)
			{
				if (null != v2)
				{
					return false;
				}
			}
			else if ((null == v2) || (!StringImpl.equals(v1, v2)))
			{
				return false;
			}
			return true;
		}
		private static bool eqItem(GroupByCmd o1, GroupByCmd o2)
		{
			GroupCmdItem v1 = o1.getItem();
			GroupCmdItem v2 = o2.getItem();
			if (null == v1)
			{
				if (null != v2)
				{
					return false;
				}
			}
			else if ((null == v2) || (!v1.eq(v2)))
			{
				return false;
			}
			return true;
		}
		private static bool eqStyle(GroupByCmd o1, GroupByCmd o2)
		{
			NewElemStyle v1 = o1.getStyle();
			NewElemStyle v2 = o2.getStyle();
			if (null == v1)
			{
				if (null != v2)
				{
					return false;
				}
			}
			else if ((null == v2) || (!v1.eq(v2)))
			{
				return false;
			}
			return true;
		}
		private static bool eqErschema(GroupByCmd o1, GroupByCmd o2)
		{
			ERSchema v1 = o1.getErschema();
			ERSchema v2 = o2.getErschema();
			if (null == v1)
			{
				if (null != v2)
				{
					return false;
				}
			}
			else if ((null == v2) || (!v1.eq(v2)))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Produces {userId=..., item=..., style=..., erschema=...}, with each field added through
		/// StringBuffer.append.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buff = new StringBuffer();
			buff.append("{");
			buff.append("userId=");
			buff.append(getUserId());
			buff.append(", ");
			buff.append("item=");
			buff.append(getItem());
			buff.append(", ");
			buff.append("style=");
			buff.append(getStyle());
			buff.append(", ");
			buff.append("erschema=");
			buff.append(getErschema());
			buff.append("}");
			return buff.ToString();
		}

		public override int GetHashCode()
		{
			// The first call does the computation, and later calls return the cached value. Each
			// field's hash gets its own constant added before it is XOR-ed in. If the result is 0
			// it is replaced by the non-zero TYPE_HASH, so the cache is never left looking empty.
			if (0 == hash)
			{
				int h = TYPE_HASH;
				h ^= StringImpl.hashCode(userId) + 2134472598;
				h ^= item.GetHashCode() + -605955997;
				h ^= style.GetHashCode() + -1595512223;
				h ^= erschema.GetHashCode() + -86015522;
				this.hash = (0 != h) ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
