/*
 * A tagged union for one menu entry: variant 0 is a submenu carrying a FullSubMenuItem, 1 an
 * ActionType, 2 a DynamicActionType, and 3 a separator with no payload. The create methods pick
 * the variant, the is methods test it, and the as methods check it before casting the stored
 * payload. A submenu holds FullMenuItems of these entries again, so entries nest into a tree.
 */
namespace genrap.config.ui.types
{
	using System;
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
	public  class FullMenuItem : ImmObject
	{
		private const int TYPE_HASH = -1563682591;
		/// <summary>
		/// Lazily filled hash cache; zero means not yet computed.
		/// </summary>
		private int hash;
		/// <summary>
		/// The shared separator instance, built with the payload-free constructor, so its value
		/// stays null.
		/// </summary>
		private static readonly FullMenuItem CONST_SEPARATOR = new FullMenuItem(3);
		private readonly int variant;
		private readonly object value;
		private  FullMenuItem(int variant) : base()
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Every variant that carries data goes through this constructor, so a null payload is
		/// rejected for submenu, action and dynamic action alike.
		/// </summary>
		private  FullMenuItem(int variant, object value) : base()
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static FullMenuItem createSubMenu(FullSubMenuItem value)
		{
			return new FullMenuItem(0, value);
		}

		public static FullMenuItem createAction(ActionType value)
		{
			return new FullMenuItem(1, value);
		}

		public static FullMenuItem createDynamicAction(DynamicActionType value)
		{
			return new FullMenuItem(2, value);
		}

		public static FullMenuItem createSeparator()
		{
			return FullMenuItem.CONST_SEPARATOR;
		}

		/// <summary>
		/// Builds the FullSubMenuItem, including its null checks on id and items, and wraps it as
		/// variant 0.
		/// </summary>
		public static FullMenuItem mkSubMenu(DictLabelKey id, FullMenuItems items)
		{
			return FullMenuItem.createSubMenu(FullSubMenuItem.create(id, items));
		}

		public virtual bool isSubMenu()
		{
			return (this.variant == 0) != false ? true : false;
		}

		public virtual FullSubMenuItem asSubMenu()
		{
			// Asking for the wrong variant fails this ensure instead of reaching the cast.
			SchemaException.ensure(this.isSubMenu());
			return ((FullSubMenuItem)this.value);
		}

		public virtual bool isAction()
		{
			return (this.variant == 1) != false ? true : false;
		}

		public virtual ActionType asAction()
		{
			SchemaException.ensure(this.isAction());
			return ((ActionType)this.value);
		}

		public virtual bool isDynamicAction()
		{
			return (this.variant == 2) != false ? true : false;
		}

		public virtual DynamicActionType asDynamicAction()
		{
			SchemaException.ensure(this.isDynamicAction());
			return ((DynamicActionType)this.value);
		}

		public virtual bool isSeparator()
		{
			return (this.variant == 3) != false ? true : false;
		}

		public virtual void match()
		{
			if (!(this.isSubMenu() || this.isAction() || this.isDynamicAction() || this.isSeparator()))
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Touches each payload through its as method; a cast there throws InvalidCastException if
		/// the stored object is not of the expected type.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isSubMenu())
			{
				this.asSubMenu();
			}
			else if (this.isAction())
			{
				this.asAction();
			}
			else if (this.isDynamicAction())
			{
				this.asDynamicAction();
			}
			else if (this.isSeparator())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (this.isSubMenu())
			{
				return (new StringBuffer()).append("subMenu(").append(this.asSubMenu()).append(")").ToString();
			}
			else if (this.isAction())
			{
				return (new StringBuffer()).append("action(").append(this.asAction()).append(")").ToString();
			}
			else if (this.isDynamicAction())
			{
				return (new StringBuffer()).append("dynamicAction(").append(this.asDynamicAction()).append(")").ToString();
			}
			else if (this.isSeparator())
			{
				return "separator";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(FullMenuItem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The variants must match, and the payloads are compared with Equals. Two separators
			// both have null payloads, so they are equal.
			return (this.variant == obj.variant) && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)) != false ? true : false;
		}

		public override bool Equals(object obj)
		{
			return (obj is FullMenuItem) && (this.eq((FullMenuItem)obj) != false) ? true : false;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Per-variant seed variant*(variant-79)+1601, which gives 1601 for submenu, 1523
				// for action, 1447 for dynamic action and 1373 for separator.
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object payload = this.value;
					h ^= (payload is string ? StringImpl.hashCode((string)payload) : ObjectImpl.hashCode(payload));
				}
				else
				{
					// Only the separator has a null payload, so its hash is 1373 XOR TYPE_HASH.
					h ^= FullMenuItem.TYPE_HASH;
				}
				// A zero result is replaced by TYPE_HASH so that the zero check above still means
				// an empty cache.
				this.hash = h != 0 ? h : FullMenuItem.TYPE_HASH;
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
