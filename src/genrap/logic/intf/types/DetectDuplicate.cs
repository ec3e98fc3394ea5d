/*
 * Packs the inputs for a duplicate check on a group-by item into one immutable value: a user id,
 * the GroupByExpr item, a NewElemStyle and the ER schema. create checks that all four are
 * non-null, and each setter returns a copy with one field replaced and the others carried over, so
 * a built instance never holds a null field. eq compares the fields in a fixed order, the user id
 * by string equality and the other three through their own eq. GetHashCode folds all four into a
 * lazily cached value.
 */
namespace genrap.logic.intf.types
{
	public class DetectDuplicate : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 470336904;
		/// <summary>
		/// Hash cache, where 0 marks it as not computed yet.
		/// </summary>
		private int hash;
		private readonly System.String userId;
		private readonly genrap.odl.intf.types.expr.GroupByExpr item;
		private readonly genrap.manip.intf.types.NewElemStyle style;
		private readonly genrap.odl.intf.types.erschema.ERSchema erschema;
		/// <summary>
		/// Private, so every instance goes through the null checks in create or a setter.
		/// </summary>
		private DetectDuplicate(System.String userId, genrap.odl.intf.types.expr.GroupByExpr item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema)
		{
			this.hash = 0;
			this.userId = userId;
			this.item = item;
			this.style = style;
			this.erschema = erschema;
		}
		public static genrap.logic.intf.types.DetectDuplicate create(System.String userId, genrap.odl.intf.types.expr.GroupByExpr item, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema erschema)
		{
			schema.runtime.err.SchemaException.ensure((userId != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((item != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((style != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((erschema != null ? 1 : 0) != 0);
			return new genrap.logic.intf.types.DetectDuplicate(userId, item, style, erschema);
		}
		public virtual System.String getUserId()
		{
			return this.userId;
		}
		public virtual genrap.odl.intf.types.expr.GroupByExpr getItem()
		{
			return this.item;
		}
		public virtual genrap.manip.intf.types.NewElemStyle getStyle()
		{
			return this.style;
		}
		public virtual genrap.odl.intf.types.erschema.ERSchema getErschema()
		{
			return this.erschema;
		}
		public virtual genrap.logic.intf.types.DetectDuplicate setUserId(System.String userId)
		{
			schema.runtime.err.SchemaException.ensure((userId != null ? 1 : 0) != 0);
			return new genrap.logic.intf.types.DetectDuplicate(userId, this.item, this.style, this.erschema);
		}
		public virtual genrap.logic.intf.types.DetectDuplicate setItem(genrap.odl.intf.types.expr.GroupByExpr item)
		{
			schema.runtime.err.SchemaException.ensure((item != null ? 1 : 0) != 0);
			return new genrap.logic.intf.types.DetectDuplicate(this.userId, item, this.style, this.erschema);
		}
		/// <summary>
		/// Like the other setters, this leaves the instance unchanged; chained calls such as
		/// d.setItem(i).setStyle(s) build two new objects, each with a fresh hash cache.
		/// </summary>
		public virtual genrap.logic.intf.types.DetectDuplicate setStyle(genrap.manip.intf.types.NewElemStyle style)
		{
			schema.runtime.err.SchemaException.ensure((style != null ? 1 : 0) != 0);
			return new genrap.logic.intf.types.DetectDuplicate(this.userId, this.item, style, this.erschema);
		}
		public virtual genrap.logic.intf.types.DetectDuplicate setErschema(genrap.odl.intf.types.erschema.ERSchema erschema)
		{
			schema.runtime.err.SchemaException.ensure((erschema != null ? 1 : 0) != 0);
			return new genrap.logic.intf.types.DetectDuplicate(this.userId, this.item, this.style, erschema);
		}
		public  override bool Equals(System.Object obj)
		{
			return ((obj is DetectDuplicate) && eq((DetectDuplicate) obj) ? true : false);
		}
		public virtual bool eq(genrap.logic.intf.types.DetectDuplicate obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Stops at the first differing field, so the item, style and schema comparisons run
			// only when every earlier field already matched.
			if (eqUserId(this, obj) && eqItem(this, obj) && eqStyle(this, obj) && eqErschema(this, obj))
				return true;
			return false;
		}
		private static bool eqUserId(genrap.logic.intf.types.DetectDuplicate o1, genrap.logic.intf.types.DetectDuplicate o2)
		{
			System.String v1 = o1.getUserId();
			System.String v2 = o2.getUserId();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else if (v2 != null)
			{
				if (!v1.Equals(v2))
					return false;
			}
			else
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// The null branches mirror eqUserId; since construction forbids nulls, only the v1.eq(v2)
		/// path is reached in practice.
		/// </summary>
		private static bool eqItem(genrap.logic.intf.types.DetectDuplicate o1, genrap.logic.intf.types.DetectDuplicate o2)
		{
			genrap.odl.intf.types.expr.GroupByExpr v1 = o1.getItem();
			genrap.odl.intf.types.expr.GroupByExpr v2 = o2.getItem();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else if (v2 != null)
			{
				if (!v1.eq(v2))
					return false;
			}
			else
			{
				return false;
			}
			return true;
		}
		private static bool eqStyle(genrap.logic.intf.types.DetectDuplicate o1, genrap.logic.intf.types.DetectDuplicate o2)
		{
			genrap.manip.intf.types.NewElemStyle v1 = o1.getStyle();
			genrap.manip.intf.types.NewElemStyle v2 = o2.getStyle();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else if (v2 != null)
			{
				if (!v1.eq(v2))
					return false;
			}
			else
			{
				return false;
			}
			return true;
		}
		private static bool eqErschema(genrap.logic.intf.types.DetectDuplicate o1, genrap.logic.intf.types.DetectDuplicate o2)
		{
			genrap.odl.intf.types.erschema.ERSchema v1 = o1.getErschema();
			genrap.odl.intf.types.erschema.ERSchema v2 = o2.getErschema();
			if (v1 == null)
			{
				if (v2 != null)
					return false;
			}
			else if (v2 != null)
			{
				if (!v1.eq(v2))
					return false;
			}
			else
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Lists the fields in declaration order as {userId=..., item=..., style=...,
		/// erschema=...}, each through its ToString.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("userId" + "=");
			buf.Append(getUserId());
			buf.Append(", ");
			buf.Append("item" + "=");
			buf.Append(getItem());
			buf.Append(", ");
			buf.Append("style" + "=");
			buf.Append(getStyle());
			buf.Append(", ");
			buf.Append("erschema" + "=");
			buf.Append(getErschema());
			buf.Append("}");
			return buf.ToString();
		}
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Starts from TYPE_HASH and XORs in each field's hash plus its own offset; the
				// additions wrap on overflow in an unchecked context, and a final 0 is replaced so
				// the cache marker stays distinct.
				this.hash = TYPE_HASH;
				this.hash ^= getUserId().GetHashCode() + 2134472598;
				this.hash ^= this.item.GetHashCode() + -605955997;
				this.hash ^= this.style.GetHashCode() + -1595512223;
				this.hash ^= this.erschema.GetHashCode() + -86015522;
				if (this.hash == 0)
					this.hash = TYPE_HASH;
			}
			return this.hash;
		}
		/// <summary>
		/// Public shallow copy: the new object shares all four field references and the cached
		/// hash.
		/// </summary>
		public new virtual System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}
}
