/*
 * Describes one node of a displayed tree: an id, the text shown, an Icon, a NamedExpr and the
 * child nodes as TreeViewNodes, so nodes nest into a whole tree. Instances are built only through
 * create, which rejects any null part. Each setX returns a copy that differs in that one field and
 * leaves the receiver unchanged. Equality compares all five parts, using the eq of Icon, NamedExpr
 * and TreeViewNodes for those parts. The hash code is computed on first use and then cached.
 */
namespace genrap.outlinecomp.types
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TreeViewNode : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 12963803;
		/// <summary>
		/// Cache for GetHashCode. A value of 0 means the hash is not yet computed, so a computed
		/// value of 0 is replaced before it is stored.
		/// </summary>
		private int hash;
		private readonly System.String id;
		private readonly System.String textToDisplay;
		private readonly Icon icon;
		private readonly genrap.odl.intf.types.query.NamedExpr expr;
		private readonly TreeViewNodes children;
		
		/// <summary>
		/// Private, so every instance has passed the null checks in create or in a setter.
		/// GetHashCode relies on this when it calls GetHashCode on icon, expr and children without
		/// null tests.
		/// </summary>
		private TreeViewNode(System.String id, System.String textToDisplay, Icon icon, genrap.odl.intf.types.query.NamedExpr expr, TreeViewNodes children)
		{
			hash = 0;
			this.id = id;
			this.textToDisplay = textToDisplay;
			this.icon = icon;
			this.expr = expr;
			this.children = children;
		}
		
		public static TreeViewNode create(System.String id, System.String textToDisplay, Icon icon, genrap.odl.intf.types.query.NamedExpr expr, TreeViewNodes children)
		{
			schema.runtime.err.SchemaException.ensure(id != null);
			schema.runtime.err.SchemaException.ensure(textToDisplay != null);
			schema.runtime.err.SchemaException.ensure(icon != null);
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(children != null);
			return new TreeViewNode(id, textToDisplay, icon, expr, children);
		}
		
		public virtual System.String getId()
		{
			return id;
		}
		
		public virtual System.String getTextToDisplay()
		{
			return textToDisplay;
		}
		
		public virtual Icon getIcon()
		{
			return icon;
		}
		
		public virtual genrap.odl.intf.types.query.NamedExpr getExpr()
		{
			return expr;
		}
		
		public virtual TreeViewNodes getChildren()
		{
			return children;
		}
		
		/// <summary>
		/// Only the id needs checking here; the other four fields come from this node, which
		/// already passed those checks.
		/// </summary>
		public virtual TreeViewNode setId(System.String id)
		{
			schema.runtime.err.SchemaException.ensure(id != null);
			return new TreeViewNode(id, textToDisplay, icon, expr, children);
		}
		
		public virtual TreeViewNode setTextToDisplay(System.String textToDisplay)
		{
			schema.runtime.err.SchemaException.ensure(textToDisplay != null);
			return new TreeViewNode(id, textToDisplay, icon, expr, children);
		}
		
		public virtual TreeViewNode setIcon(Icon icon)
		{
			schema.runtime.err.SchemaException.ensure(icon != null);
			return new TreeViewNode(id, textToDisplay, icon, expr, children);
		}
		
		public virtual TreeViewNode setExpr(genrap.odl.intf.types.query.NamedExpr expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new TreeViewNode(id, textToDisplay, icon, expr, children);
		}
		
		public virtual TreeViewNode setChildren(TreeViewNodes children)
		{
			schema.runtime.err.SchemaException.ensure(children != null);
			return new TreeViewNode(id, textToDisplay, icon, expr, children);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is TreeViewNode && this.eq((TreeViewNode) obj);
		}
		
		/// <summary>
		/// Reference identity skips the field-by-field compare. The &amp;&amp; chain stops at the
		/// first part that differs and checks children last, which may mean comparing a deep
		/// subtree.
		/// </summary>
		public virtual bool eq(TreeViewNode obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqId(this, obj) && eqTextToDisplay(this, obj) && eqIcon(this, obj) && eqExpr(this, obj) && eqChildren(this, obj);
		}
		
		private static bool eqId(TreeViewNode o1, TreeViewNode o2)
		{
			System.String v1 = o1.getId();
			System.String v2 = o2.getId();
			// Compares string contents, not references; two nulls count as equal.
			return v1 == null?v2 == null:v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2);
		}
		
		private static bool eqTextToDisplay(TreeViewNode o1, TreeViewNode o2)
		{
			System.String v1 = o1.getTextToDisplay();
			System.String v2 = o2.getTextToDisplay();
			return v1 == null?v2 == null:v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2);
		}
		
		private static bool eqIcon(TreeViewNode o1, TreeViewNode o2)
		{
			Icon v1 = o1.getIcon();
			Icon v2 = o2.getIcon();
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		
		private static bool eqExpr(TreeViewNode o1, TreeViewNode o2)
		{
			genrap.odl.intf.types.query.NamedExpr v1 = o1.getExpr();
			genrap.odl.intf.types.query.NamedExpr v2 = o2.getExpr();
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		
		private static bool eqChildren(TreeViewNode o1, TreeViewNode o2)
		{
			TreeViewNodes v1 = o1.getChildren();
			TreeViewNodes v2 = o2.getChildren();
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("id=");
			buf.Append(this.getId());
			buf.Append(", ");
			buf.Append("textToDisplay=");
			buf.Append(this.getTextToDisplay());
			buf.Append(", ");
			buf.Append("icon=");
			buf.Append(this.getIcon());
			buf.Append(", ");
			buf.Append("expr=");
			buf.Append(this.getExpr());
			buf.Append(", ");
			buf.Append("children=");
			buf.Append(this.getChildren());
			buf.Append("}");
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			// Starts from TYPE_HASH, offsets each part's hash by its own constant and folds it in
			// by XOR. If the result is exactly 0, TYPE_HASH is stored instead, so the next call
			// still sees a computed value rather than recomputing.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(id) + - 1345880469;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(textToDisplay) + 1614834634;
				h ^= icon.GetHashCode() + - 605972023;
				h ^= expr.GetHashCode() + - 606070971;
				h ^= children.GetHashCode() + 160142159;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public  virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
