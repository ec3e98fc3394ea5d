/*
 * Holds a submenu as an immutable pair of a SubmenuType and the MouseContextTypeArr that lists its
 * entries. create checks both parts for null. setType and setActions return new instances that
 * keep the other part, leaving the original unchanged. Equality compares both parts with their eq
 * methods, and the hash is built from both parts once and then cached.
 */
using System;
using vjsharp = com.ms.vjsharp;

namespace genrap.logic.intf.types
{
    using lang = com.ms.vjsharp.lang;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MouseContextSubmenu : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -234459435;
		private int hash;
		private readonly SubmenuType type;
		private readonly MouseContextTypeArr actions;
		/// <summary>
		/// Private, so instances come only through create or the set* methods, which run the null
		/// checks first.
		/// </summary>
		private MouseContextSubmenu(SubmenuType type, MouseContextTypeArr actions)
		{
			this.hash = 0;
			this.type = type;
			this.actions = actions;
		}

		public static MouseContextSubmenu create(SubmenuType type, MouseContextTypeArr actions)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			schema.runtime.err.SchemaException.ensure(actions != null);
			return new MouseContextSubmenu(type, actions);
		}

		public virtual SubmenuType getType()
		{
			return this.type;
		}

		public virtual MouseContextTypeArr getActions()
		{
			return this.actions;
		}

		/// <summary>
		/// Copy-on-write: the receiver keeps its old type, so callers must use the returned
		/// instance; setActions works the same way for the actions.
		/// </summary>
		public virtual MouseContextSubmenu setType(SubmenuType type)
		{
			schema.runtime.err.SchemaException.ensure(type != null);
			return new MouseContextSubmenu(type, this.actions);
		}

		public virtual MouseContextSubmenu setActions(MouseContextTypeArr actions)
		{
			schema.runtime.err.SchemaException.ensure(actions != null);
			return new MouseContextSubmenu(this.type, actions);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is MouseContextSubmenu && this.eq(((MouseContextSubmenu)obj));
		}

		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise both the type and the
		/// actions must match by their eq methods.
		/// </summary>
		public virtual System.Boolean eq(MouseContextSubmenu obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else if (MouseContextSubmenu.eqType(this, obj) && MouseContextSubmenu.eqActions(this, obj))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		private static System.Boolean eqType(MouseContextSubmenu o1, MouseContextSubmenu o2)
		{
			SubmenuType v1 = o1.getType();
			SubmenuType v2 = o2.getType();
			if ((v1 == null ? v2 == null : v1.eq(v2)))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private static System.Boolean eqActions(MouseContextSubmenu o1, MouseContextSubmenu o2)
		{
			MouseContextTypeArr v1 = o1.getActions();
			MouseContextTypeArr v2 = o2.getActions();
			if ((v1 == null ? v2 == null : v1.eq(v2)))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Renders as {type=..., actions=...}, using each part's own string form.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer tmp = new java.lang.StringBuffer();
			tmp.append("{");
			tmp.append("type=");
			tmp.append(this.getType());
			tmp.append(", ");
			tmp.append("actions=");
			tmp.append(this.getActions());
			tmp.append("}");
			return tmp.ToString();
		}
		/// <summary>
		/// Starts from TYPE_HASH and XORs in each part's hash after adding a fixed offset to it. As
		/// in the other types here, a zero result is stored as TYPE_HASH, because zero marks the
		/// cache as empty.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (this.hash == 0)
			{
				System.Int32 h_ = TYPE_HASH;
				h_ = h_ ^ (this.type.GetHashCode() + -605623158);
				h_ = h_ ^ (this.actions.GetHashCode() + 729491885);
				this.hash = h_ == 0 ? TYPE_HASH : h_;
			}
			return this.hash;
		}
		#region Support for cloning

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			MouseContextSubmenu clone = (MouseContextSubmenu)base.MemberwiseClone();

			lang.ObjectImpl.clone(this);

			return clone;
		}
		#endregion
	}
}
