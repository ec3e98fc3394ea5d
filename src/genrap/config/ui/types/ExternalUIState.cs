/*
 * Holds the five parts of an external UI setup (menu, toolbars, icons, shortcuts and action
 * definitions) as one immutable value. Instances come only from create or the set methods, and
 * each checks its argument for null before building a fresh object, so every field is non-null
 * once built. Equality compares the five parts pairwise through each part's own eq. The hash is
 * computed from the same parts on first request and cached in the one mutable field.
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
	public  class ExternalUIState : ImmObject
	{
		/// <summary>
		/// Seed for the hash, and the fallback stored when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -1934766062;
		/// <summary>
		/// Cache for GetHashCode; zero means not yet computed, which is why a computed zero is
		/// never stored.
		/// </summary>
		private int hash;
		private readonly MainMenuView menu;
		private readonly AppToolbarsView toolbar;
		private readonly IconMappings icons;
		private readonly GenRapShortCutMappings shortcuts;
		private readonly ActionDefinitions actions;
		private  ExternalUIState(MainMenuView menu, AppToolbarsView toolbar, IconMappings icons, GenRapShortCutMappings shortcuts, ActionDefinitions actions) : base()
		{
			this.hash = 0;
			this.menu = menu;
			this.toolbar = toolbar;
			this.icons = icons;
			this.shortcuts = shortcuts;
			this.actions = actions;
		}

		/// <summary>
		/// The only public way to build an instance. Each ensure fails before construction if a
		/// part is null, and GetHashCode relies on this because it dereferences every field
		/// unchecked.
		/// </summary>
		public static ExternalUIState create(MainMenuView menu, AppToolbarsView toolbar, IconMappings icons, GenRapShortCutMappings shortcuts, ActionDefinitions actions)
		{
			SchemaException.ensure(menu != null);
			SchemaException.ensure(toolbar != null);
			SchemaException.ensure(icons != null);
			SchemaException.ensure(shortcuts != null);
			SchemaException.ensure(actions != null);
			return new ExternalUIState(menu, toolbar, icons, shortcuts, actions);
		}

		public virtual MainMenuView getMenu()
		{
			return this.menu;
		}

		public virtual AppToolbarsView getToolbar()
		{
			return this.toolbar;
		}

		public virtual IconMappings getIcons()
		{
			return this.icons;
		}

		public virtual GenRapShortCutMappings getShortcuts()
		{
			return this.shortcuts;
		}

		public virtual ActionDefinitions getActions()
		{
			return this.actions;
		}

		/// <summary>
		/// Copy-on-write: returns a new state that shares the other four parts and starts with an
		/// empty hash cache, leaving this instance as it was.
		/// </summary>
		public virtual ExternalUIState setMenu(MainMenuView menu)
		{
			SchemaException.ensure(menu != null);
			return new ExternalUIState(menu, this.toolbar, this.icons, this.shortcuts, this.actions);
		}

		public virtual ExternalUIState setToolbar(AppToolbarsView toolbar)
		{
			SchemaException.ensure(toolbar != null);
			return new ExternalUIState(this.menu, toolbar, this.icons, this.shortcuts, this.actions);
		}

		public virtual ExternalUIState setIcons(IconMappings icons)
		{
			SchemaException.ensure(icons != null);
			return new ExternalUIState(this.menu, this.toolbar, icons, this.shortcuts, this.actions);
		}

		public virtual ExternalUIState setShortcuts(GenRapShortCutMappings shortcuts)
		{
			SchemaException.ensure(shortcuts != null);
			return new ExternalUIState(this.menu, this.toolbar, this.icons, shortcuts, this.actions);
		}

		public virtual ExternalUIState setActions(ActionDefinitions actions)
		{
			SchemaException.ensure(actions != null);
			return new ExternalUIState(this.menu, this.toolbar, this.icons, this.shortcuts, actions);
		}

		public override bool Equals(object obj)
		{
			// Only another ExternalUIState can be equal; a null or another type fails the is test
			// before eq runs.
			return (obj is ExternalUIState) && (this.eq((ExternalUIState)obj) != false) ? true : false;
		}

		public virtual bool eq(ExternalUIState obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// All five parts must match, and && stops at the first mismatch in the order menu,
			// toolbar, icons, shortcuts, actions.
			return (this.eqMenu(this, obj) != false) && (this.eqToolbar(this, obj) != false) && (this.eqIcons(this, obj) != false) && (this.eqShortcuts(this, obj) != false) && (this.eqActions(this, obj) != false) ? true : false;
		}

		/// <summary>
		/// Null-tolerant comparison: two nulls match, one null does not, and otherwise the part's
		/// own eq decides. The four helpers below follow the same pattern.
		/// </summary>
		private  bool eqMenu(ExternalUIState o1, ExternalUIState o2)
		{
			MainMenuView m1 = o1.getMenu();
			MainMenuView m2 = o2.getMenu();
			bool firstIsNull = m1 == null;
			return firstIsNull ? (m2 == null) : (m2 != null && m1.eq(m2));
		}

		private  bool eqToolbar(ExternalUIState o1, ExternalUIState o2)
		{
			AppToolbarsView t1 = o1.getToolbar();
			AppToolbarsView t2 = o2.getToolbar();
			bool firstIsNull = t1 == null;
			return firstIsNull ? (t2 == null) : (t2 != null && t1.eq(t2));
		}

		private  bool eqIcons(ExternalUIState o1, ExternalUIState o2)
		{
			IconMappings i1 = o1.getIcons();
			IconMappings i2 = o2.getIcons();
			bool firstIsNull = i1 == null;
			return firstIsNull ? (i2 == null) : (i2 != null && i1.eq(i2));
		}

		private  bool eqShortcuts(ExternalUIState o1, ExternalUIState o2)
		{
			GenRapShortCutMappings s1 = o1.getShortcuts();
			GenRapShortCutMappings s2 = o2.getShortcuts();
			bool firstIsNull = s1 == null;
			return firstIsNull ? (s2 == null) : (s2 != null && s1.eq(s2));
		}

		private  bool eqActions(ExternalUIState o1, ExternalUIState o2)
		{
			ActionDefinitions a1 = o1.getActions();
			ActionDefinitions a2 = o2.getActions();
			bool firstIsNull = a1 == null;
			return firstIsNull ? (a2 == null) : (a2 != null && a1.eq(a2));
		}

		public override string ToString()
		{
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("menu=");
			b.append(this.getMenu());
			b.append(", ");
			b.append("toolbar=");
			b.append(this.getToolbar());
			b.append(", ");
			b.append("icons=");
			b.append(this.getIcons());
			b.append(", ");
			b.append("shortcuts=");
			b.append(this.getShortcuts());
			b.append(", ");
			b.append("actions=");
			b.append(this.getActions());
			b.append("}");
			return b.ToString();
		}

		public override int GetHashCode()
		{
			// Each part's hash plus its own constant is XORed into TYPE_HASH. The distinct
			// constants keep two parts with equal hashes from cancelling out, e.g. 5 ^ 5 would be
			// 0 without them.
			if (this.hash == 0)
			{
				int h = ExternalUIState.TYPE_HASH;
				h ^= this.menu.GetHashCode() + -605850961;
				h ^= this.toolbar.GetHashCode() + 751201323;
				h ^= this.icons.GetHashCode() + -1605263414;
				h ^= this.shortcuts.GetHashCode() + -1263853155;
				h ^= this.actions.GetHashCode() + 729491885;
				// A zero result would look like an empty cache and be recomputed on every call, so
				// TYPE_HASH is stored instead.
				this.hash = h != 0 ? h : ExternalUIState.TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// The returned object comes from base.MemberwiseClone; ObjectImpl.clone is called first
		/// with this instance, and its result is not used.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
