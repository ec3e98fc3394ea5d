/*
 * Pairs a string key with an OrderedForExpr and an RSQueryNode as one immutable record; the key is
 * what QueryIterDict indexes items by. create and the set methods check that their arguments are
 * non-null, and each set method returns a copy with one field replaced. Equality compares all
 * three fields, and the hash is computed once from the same three and cached.
 */
namespace genrap.ui.appLogic.updaters.types
{
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class QueryIterItem : global::schema.runtime.datatypes.ImmObject
	{
#pragma warning disable 169
		[global::com.ms.vjsharp.cor.JavaFlags(26)]
		private const int TYPE_HASH = -516390125;
#pragma warning restore 169
		/// <summary>
		/// Cache for GetHashCode; 0 means not yet computed.
		/// </summary>
		private int hash = new int();
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly string key;
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly global::genrap.odl.intf.types.query.OrderedForExpr expr;
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly global::genrap.odl.intf.types.query.RSQueryNode node;
		/// <summary>
		/// Private; create and the set methods run the non-null checks before reaching it.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private QueryIterItem(string key, global::genrap.odl.intf.types.query.OrderedForExpr expr, global::genrap.odl.intf.types.query.RSQueryNode node)
		{
			this.hash = 0;
			this.key = key;
			this.expr = expr;
			this.node = node;
		}
		/// <summary>
		/// All three arguments must be non-null, each checked with SchemaException.ensure.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(8)]
		public static global::genrap.ui.appLogic.updaters.types.QueryIterItem create(string key, global::genrap.odl.intf.types.query.OrderedForExpr expr, global::genrap.odl.intf.types.query.RSQueryNode node)
		{
			global::schema.runtime.err.SchemaException.ensure((key != null));
			global::schema.runtime.err.SchemaException.ensure((expr != null));
			global::schema.runtime.err.SchemaException.ensure((node != null));
			return new global::genrap.ui.appLogic.updaters.types.QueryIterItem(key, expr, node);
		}
		public virtual string getKey()
		{
			return this.key;
		}
		public virtual global::genrap.odl.intf.types.query.OrderedForExpr getExpr()
		{
			return this.expr;
		}
		public virtual global::genrap.odl.intf.types.query.RSQueryNode getNode()
		{
			return this.node;
		}
		/// <summary>
		/// Returns a new item and leaves this one unchanged, so a QueryIterDict already holding
		/// this item still holds it under the old key.
		/// </summary>
		public virtual global::genrap.ui.appLogic.updaters.types.QueryIterItem setKey(string key)
		{
			global::schema.runtime.err.SchemaException.ensure((key != null));
			return new global::genrap.ui.appLogic.updaters.types.QueryIterItem(key, this.expr, this.node);
		}
		public virtual global::genrap.ui.appLogic.updaters.types.QueryIterItem setExpr(global::genrap.odl.intf.types.query.OrderedForExpr expr)
		{
			global::schema.runtime.err.SchemaException.ensure((expr != null));
			return new global::genrap.ui.appLogic.updaters.types.QueryIterItem(this.key, expr, this.node);
		}
		public virtual global::genrap.ui.appLogic.updaters.types.QueryIterItem setNode(global::genrap.odl.intf.types.query.RSQueryNode node)
		{
			global::schema.runtime.err.SchemaException.ensure((node != null));
			return new global::genrap.ui.appLogic.updaters.types.QueryIterItem(this.key, this.expr, node);
		}
		public  override bool Equals(object obj)
		{
			return (obj is global::genrap.ui.appLogic.updaters.types.QueryIterItem && this.eq((global::genrap.ui.appLogic.updaters.types.QueryIterItem)obj));
		}
		/// <summary>
		/// Null gives false and the same reference gives true; otherwise key, expr and node must
		/// all match, checked in that order with short-circuiting.
		/// </summary>
		public virtual bool eq(global::genrap.ui.appLogic.updaters.types.QueryIterItem obj)
		{
			if (((object)obj == null))
			{
				return false;
			}
			if (((object)this == (object)obj))
			{
				return true;
			}
			return (((genrap.ui.appLogic.updaters.types.QueryIterItem.eqKey(this, obj) && genrap.ui.appLogic.updaters.types.QueryIterItem.eqExpr(this, obj)) && genrap.ui.appLogic.updaters.types.QueryIterItem.eqNode(this, obj)));
		}
		/// <summary>
		/// Null-safe string comparison; in the non-null case string.Equals compares ordinally and
		/// is case-sensitive.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(16)]
		private static bool eqKey(global::genrap.ui.appLogic.updaters.types.QueryIterItem o1, global::genrap.ui.appLogic.updaters.types.QueryIterItem o2)
		{
			string v1 = o1.getKey();
			string v2 = o2.getKey();
			if (((object)v1 == null))
			{
				if (((object)v2 != null))
				{
					return false;
				}
			}
			else
			{
				if (((object)v2 == null || !v1.Equals((object)v2)))
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Null-safe; non-null values are compared with OrderedForExpr.eq, and eqNode below follows
		/// the same pattern with RSQueryNode.eq.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(16)]
		private static bool eqExpr(global::genrap.ui.appLogic.updaters.types.QueryIterItem o1, global::genrap.ui.appLogic.updaters.types.QueryIterItem o2)
		{
			genrap.odl.intf.types.query.OrderedForExpr v1 = o1.getExpr();
			genrap.odl.intf.types.query.OrderedForExpr v2 = o2.getExpr();
			if (((object)v1 == null))
			{
				if (((object)v2 != null))
				{
					return false;
				}
			}
			else
			{
				if (((object)v2 == null || !v1.eq(v2)))
				{
					return false;
				}
			}
			return true;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(16)]
		private static bool eqNode(global::genrap.ui.appLogic.updaters.types.QueryIterItem o1, global::genrap.ui.appLogic.updaters.types.QueryIterItem o2)
		{
			genrap.odl.intf.types.query.RSQueryNode v1 = o1.getNode();
			genrap.odl.intf.types.query.RSQueryNode v2 = o2.getNode();
			if (((object)v1 == null))
			{
				if (((object)v2 != null))
				{
					return false;
				}
			}
			else
			{
				if (((object)v2 == null || !v1.eq(v2)))
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Produces {key=..., expr=..., node=...}, with expr and node shown through their own
		/// string forms.
		/// </summary>
		public  override string ToString()
		{  
			global::java.lang.StringBuffer vStringBuffer_1 = new global::java.lang.StringBuffer();
			vStringBuffer_1.append("{");
			vStringBuffer_1.append("key=");
			vStringBuffer_1.append(this.getKey());
			vStringBuffer_1.append(", ");
			vStringBuffer_1.append("expr=");
			vStringBuffer_1.append((object)this.getExpr());
			vStringBuffer_1.append(", ");
			vStringBuffer_1.append("node=");
			vStringBuffer_1.append((object)this.getNode());
			vStringBuffer_1.append("}");
			return vStringBuffer_1.ToString();
		}
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Starts from TYPE_HASH and XORs in each field's hash plus a per-field offset. All
				// three fields are dereferenced here, which relies on create and the set methods
				// rejecting nulls.
				int hash = QueryIterItem.TYPE_HASH;
				hash = (hash ^ (global::com.ms.vjsharp.lang.StringImpl.hashCode(this.key) + 1227380495));
				hash = (hash ^ (this.expr.GetHashCode() + -606070971));
				hash = (hash ^ (this.node.GetHashCode() + -605811886));
				// 0 is reserved for 'not yet computed' and is replaced by TYPE_HASH.
				if (hash == 0)
				{
					hash = QueryIterItem.TYPE_HASH;
				}
				this.hash = hash;
			}
			return this.hash;
		}
		/// <summary>
		/// Passes this instance to ObjectImpl.clone, then returns what base.MemberwiseClone
		/// produces. That is a shallow copy sharing key, expr, node and the cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
