/*
 * Holds an immutable command to group by an expression, pairing a user id with a GroupByExpr, a
 * NewElemStyle and an ERSchema. create checks each argument for null through
 * SchemaException.ensure before calling the private constructor. Every set method repeats its
 * check and returns a new instance with one field swapped. eq runs four null-aware field
 * comparisons, and GetHashCode caches a mix of the same four fields, which is safe to keep because
 * the fields are readonly.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types
{

	/// <summary>
	/// Polecenie grupowania po wyrażeniu.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GroupByExprCmd : ImmObject
	{
		virtual public string getUserId()
		{
			return userId;
		}
		const int TYPE_HASH = -2050019569;
		/// <summary>
		/// Lazily filled hash code, where 0 marks "not computed yet"; GetHashCode therefore never
		/// stores 0.
		/// </summary>
		private int hash;
		/// <summary>
		/// Id użytkownika wykonującego polecenie.
		/// </summary>
		private readonly string userId;
		/// <summary>
		/// This is the only public factory, and instances built through it hold four non-null
		/// fields. GetHashCode depends on that, because it calls GetHashCode on item, style and
		/// erschema without testing for null.
		/// </summary>
		public static GroupByExprCmd create(string userId, GroupByExpr item, NewElemStyle style, ERSchema erschema)
		{
			SchemaException.ensure((null != userId));
			SchemaException.ensure((null != item));
			SchemaException.ensure((null != style));
			SchemaException.ensure((null != erschema));
			return new GroupByExprCmd(userId, item, style, erschema);
		}

		private GroupByExprCmd(string userId, GroupByExpr item, NewElemStyle style, ERSchema erschema)
		{
			hash = 0;
			this.userId = userId;
			this.item = item;
			this.style = style;
			this.erschema = erschema;
		}
		virtual public GroupByExpr getItem()
		{
			return item;
		}
		/// <summary>
		/// Element do zgrupowania (wyrażenie GroupByExpr)
		/// </summary>
		private readonly GroupByExpr item;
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
		/// shares the user id, expression, style and schema objects and copies the cached hash.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		virtual public GroupByExprCmd setUserId(string userId)
		{
			SchemaException.ensure((null != userId));
			return new GroupByExprCmd(userId, item, style, erschema);
		}

		/// <summary>
		/// Replaces only the grouping expression after its null check. The new instance has hash 0,
		/// so its hash code is worked out again on first use.
		/// </summary>
		virtual public GroupByExprCmd setItem(GroupByExpr item)
		{
			SchemaException.ensure((null != item));
			return new GroupByExprCmd(userId, item, style, erschema);
		}

		virtual public GroupByExprCmd setStyle(NewElemStyle style)
		{
			SchemaException.ensure((null != style));
			return new GroupByExprCmd(userId, item, style, erschema);
		}

		virtual public GroupByExprCmd setErschema(ERSchema erschema)
		{
			SchemaException.ensure((null != erschema));
			return new GroupByExprCmd(userId, item, style, erschema);
		}

		public override bool Equals(object obj)
		{
			if ((obj is GroupByExprCmd) && eq((GroupByExprCmd) obj))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the user id, expression,
		/// style and schema must all match, and the &amp;&amp; chain stops at the first difference.
		/// </summary>
		virtual public bool eq(GroupByExprCmd obj)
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
		private static bool eqUserId(GroupByExprCmd o1, GroupByExprCmd o2)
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
		/// <summary>
		/// Two null expressions are equal and a single null is unequal; otherwise GroupByExpr.eq
		/// decides. The user id helper uses StringImpl.equals in the same pattern.
		/// </summary>
		private static bool eqItem(GroupByExprCmd o1, GroupByExprCmd o2)
		{
			GroupByExpr v1 = o1.getItem();
			GroupByExpr v2 = o2.getItem();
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
		private static bool eqStyle(GroupByExprCmd o1, GroupByExprCmd o2)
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
		private static bool eqErschema(GroupByExprCmd o1, GroupByExprCmd o2)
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
		/// Output looks like {userId=..., item=..., style=..., erschema=...}, with each value added
		/// through StringBuffer.append.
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
			// Each field's hash is added to its own constant and XOR-ed into h, which starts at
			// TYPE_HASH. If the total is 0 it becomes TYPE_HASH, so this branch runs once per
			// instance.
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
