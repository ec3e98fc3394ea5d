/*
 * Describes one action as an immutable record of nine parts: its ActionDef type, a name, optional
 * context-menu and toolbar names, an optional help key, required context-menu activator sets, an
 * optional icon and shortcut, and required non-availability conditions. Outside code can build it
 * only through create; each set method copies every other field into a new instance, so existing
 * references never change. Required parts are read through get accessors and checked with
 * SchemaException.ensure, while optional ones are read through tryGet accessors and may be null.
 * eq, Equals and GetHashCode all cover every field, and the hash is cached after the first call.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;


namespace genrap.config.ui.types
{
  

/**
 * Defines an action.
 * 
 * @schema ActionDefinition
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ActionDefinition : ImmObject
{
    private const int TYPE_HASH = -1127806903;

    /// <summary>
    /// Cache for GetHashCode, filled on the first call; zero means the hash has not been computed
    /// yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Required: create and setType reject null.
    /// </summary>
    private readonly ActionDef type;

    private readonly ActionName name;

    /// <summary>
    /// Optional, like toolbarName, contextHelp, icon and shortcut: null means absent, and the
    /// matching tryGet accessor may return null.
    /// </summary>
    private readonly ActionName contextMenuName;

    private readonly ActionName toolbarName;

    private readonly ContextHelpKey contextHelp;

    /// <summary>
    /// Required together with available; both are checked by create and by their own setters.
    /// </summary>
    private readonly ContextMenuActivatorSets contextMenu;

    private readonly IconType icon;

    private readonly GenRapShortcut shortcut;

    private readonly ActionNonAvailableConditions available;

    /// <summary>
    /// Performs no checks itself; create and the set methods enforce the non-null rules on type,
    /// name, contextMenu and available before calling it.
    /// </summary>
    private ActionDefinition(ActionDef type, ActionName name, ActionName contextMenuName, ActionName toolbarName, ContextHelpKey contextHelp, ContextMenuActivatorSets contextMenu, IconType icon, GenRapShortcut shortcut, ActionNonAvailableConditions available)
    {
      this.type = type;
      this.name = name;
      this.contextMenuName = contextMenuName;
      this.toolbarName = toolbarName;
      this.contextHelp = contextHelp;
      this.contextMenu = contextMenu;
      this.icon = icon;
      this.shortcut = shortcut;
      this.available = available;
    }

    /**
     * Creates a new instance of this class.
     */
    public static ActionDefinition create(ActionDef type, ActionName name, ActionName contextMenuNameOrNull, ActionName toolbarNameOrNull, ContextHelpKey contextHelpOrNull, ContextMenuActivatorSets contextMenu, IconType iconOrNull, GenRapShortcut shortcutOrNull, ActionNonAvailableConditions available)
    {
      // Only the four required arguments are checked; the OrNull parameters pass through as given,
      // so null is a valid way to omit them.
      SchemaException.ensure(type != null);
      SchemaException.ensure(name != null);
      SchemaException.ensure(contextMenu != null);
      SchemaException.ensure(available != null);
      return new ActionDefinition(
        type, name, contextMenuNameOrNull, toolbarNameOrNull, contextHelpOrNull,
        contextMenu, iconOrNull, shortcutOrNull, available
      );
    }

    public virtual ActionDef getType()
    {
      return this.type;
    }

    public virtual ActionName getName()
    {
      return this.name;
    }

    /// <summary>
    /// Returns null when no context-menu name was given.
    /// </summary>
    public virtual ActionName tryGetContextMenuName()
    {
      return this.contextMenuName;
    }

    public virtual ActionName tryGetToolbarName()
    {
      return this.toolbarName;
    }

    public virtual ContextHelpKey tryGetContextHelp()
    {
      return this.contextHelp;
    }

    public virtual ContextMenuActivatorSets getContextMenu()
    {
      return this.contextMenu;
    }

    public virtual IconType tryGetIcon()
    {
      return this.icon;
    }

    public virtual GenRapShortcut tryGetShortcut()
    {
      return this.shortcut;
    }

    public virtual ActionNonAvailableConditions getAvailable()
    {
      return this.available;
    }

    /// <summary>
    /// Returns a new definition that differs only in type; the argument must be non-null, just as
    /// in create.
    /// </summary>
    public virtual ActionDefinition setType(ActionDef type)
    {
      SchemaException.ensure(type != null);
      return new ActionDefinition(
        type, this.name, this.contextMenuName, this.toolbarName, this.contextHelp,
        this.contextMenu, this.icon, this.shortcut, this.available
      );
    }

    public virtual ActionDefinition setName(ActionName name)
    {
      SchemaException.ensure(name != null);
      return new ActionDefinition(
        this.type, name, this.contextMenuName, this.toolbarName, this.contextHelp,
        this.contextMenu, this.icon, this.shortcut, this.available
      );
    }

    /// <summary>
    /// No null check: passing null clears the context-menu name in the returned copy.
    /// </summary>
    public virtual ActionDefinition setContextMenuName(ActionName contextMenuNameOrNull)
    {
      return new ActionDefinition(
        this.type, this.name, contextMenuNameOrNull, this.toolbarName, this.contextHelp,
        this.contextMenu, this.icon, this.shortcut, this.available
      );
    }

    public virtual ActionDefinition setToolbarName(ActionName toolbarNameOrNull)
    {
      return new ActionDefinition(
        this.type, this.name, this.contextMenuName, toolbarNameOrNull, this.contextHelp,
        this.contextMenu, this.icon, this.shortcut, this.available
      );
    }

    public virtual ActionDefinition setContextHelp(ContextHelpKey contextHelpOrNull)
    {
      return new ActionDefinition(
        this.type, this.name, this.contextMenuName, this.toolbarName, contextHelpOrNull,
        this.contextMenu, this.icon, this.shortcut, this.available
      );
    }

    /// <summary>
    /// Required field, so null is rejected here as in create.
    /// </summary>
    public virtual ActionDefinition setContextMenu(ContextMenuActivatorSets contextMenu)
    {
      SchemaException.ensure(contextMenu != null);
      return new ActionDefinition(
        this.type, this.name, this.contextMenuName, this.toolbarName, this.contextHelp,
        contextMenu, this.icon, this.shortcut, this.available
      );
    }

    public virtual ActionDefinition setIcon(IconType iconOrNull)
    {
      return new ActionDefinition(
        this.type, this.name, this.contextMenuName, this.toolbarName, this.contextHelp,
        this.contextMenu, iconOrNull, this.shortcut, this.available
      );
    }

    public virtual ActionDefinition setShortcut(GenRapShortcut shortcutOrNull)
    {
      return new ActionDefinition(
        this.type, this.name, this.contextMenuName, this.toolbarName, this.contextHelp,
        this.contextMenu, this.icon, shortcutOrNull, this.available
      );
    }

    public virtual ActionDefinition setAvailable(ActionNonAvailableConditions available)
    {
      SchemaException.ensure(available != null);
      return new ActionDefinition(
        this.type, this.name, this.contextMenuName, this.toolbarName, this.contextHelp,
        this.contextMenu, this.icon, this.shortcut, available
      );
    }

    public override bool Equals(object obj)
    {
      return obj is ActionDefinition && eq((ActionDefinition)obj);
    }

    /// <summary>
    /// A same-reference argument returns true at once; otherwise the nine field comparisons run in
    /// declaration order and stop at the first mismatch.
    /// </summary>
    public virtual bool eq(ActionDefinition obj)
    {
      if (obj == null)
      {
        return false;
      }

      if (this == obj)
      {
        return true;
      }

      return eqType(this, obj) && eqName(this, obj) 
          && eqContextMenuName(this, obj) && eqToolbarName(this, obj) 
          && eqContextHelp(this, obj) && eqContextMenu(this, obj) && eqIcon(this, obj) 
          && eqShortcut(this, obj) && eqAvailable(this, obj);
    }

    private static bool eqType(ActionDefinition o1, ActionDefinition o2)
    {
      ActionDef t1 = o1.getType();
      ActionDef t2 = o2.getType();
      // Shared pattern of the field comparers: both null counts as equal, one null as different,
      // otherwise the field's own eq decides. For required fields the null branches are not
      // reached for instances built through create.
      return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
    }

    private static bool eqName(ActionDefinition o1, ActionDefinition o2)
    {
      ActionName t1 = o1.getName();
      ActionName t2 = o2.getName();
      return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
    }

    private static bool eqContextMenuName(ActionDefinition o1, ActionDefinition o2)
    {
      ActionName t1 = o1.tryGetContextMenuName();
      ActionName t2 = o2.tryGetContextMenuName();
      // Optional field, so the null branches matter here: a definition without a context-menu name
      // equals another only if that one has none either.
      return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
    }

    private static bool eqToolbarName(ActionDefinition o1, ActionDefinition o2)
    {
      ActionName t1 = o1.tryGetToolbarName();
      ActionName t2 = o2.tryGetToolbarName();
      return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
    }

    private static bool eqContextHelp(ActionDefinition o1, ActionDefinition o2)
    {
      ContextHelpKey t1 = o1.tryGetContextHelp();
      ContextHelpKey t2 = o2.tryGetContextHelp();
      return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
    }

    private static bool eqContextMenu(ActionDefinition o1, ActionDefinition o2)
    {
      ContextMenuActivatorSets t1 = o1.getContextMenu();
      ContextMenuActivatorSets t2 = o2.getContextMenu();
      return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
    }

    private static bool eqIcon(ActionDefinition o1, ActionDefinition o2)
    {
      IconType t1 = o1.tryGetIcon();
      IconType t2 = o2.tryGetIcon();
      return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
    }

    private static bool eqShortcut(ActionDefinition o1, ActionDefinition o2)
    {
      GenRapShortcut t1 = o1.tryGetShortcut();
      GenRapShortcut t2 = o2.tryGetShortcut();
      return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
    }

    private static bool eqAvailable(ActionDefinition o1, ActionDefinition o2)
    {
      ActionNonAvailableConditions t1 = o1.getAvailable();
      ActionNonAvailableConditions t2 = o2.getAvailable();
      return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
    }

    /// <summary>
    /// Produces text such as {type=..., name=..., ...}, listing all nine fields in declaration
    /// order, including optional ones that are absent.
    /// </summary>
    public override System.String ToString()
    {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();

      buffer.append("{");

      buffer.append("type=");

      buffer.append((System.Object) this.getType());

      buffer.append(", ");

      buffer.append("name=");

      buffer.append((System.Object) this.getName());

      buffer.append(", ");

      buffer.append("contextMenuName=");

      buffer.append((System.Object) this.tryGetContextMenuName());

      buffer.append(", ");

      buffer.append("toolbarName=");

      buffer.append((System.Object) this.tryGetToolbarName());

      buffer.append(", ");

      buffer.append("contextHelp=");

      buffer.append((System.Object) this.tryGetContextHelp());

      buffer.append(", ");

      buffer.append("contextMenu=");

      buffer.append((System.Object) this.getContextMenu());

      buffer.append(", ");

      buffer.append("icon=");

      buffer.append((System.Object) this.tryGetIcon());

      buffer.append(", ");

      buffer.append("shortcut=");

      buffer.append((System.Object) this.tryGetShortcut());

      buffer.append(", ");

      buffer.append("available=");

      buffer.append((System.Object) this.getAvailable());

      buffer.append("}");

      return buffer.ToString();
    }

    public override int GetHashCode()
    {
      if (hash == 0)
      {
        int h = TYPE_HASH;

        // Required fields are hashed directly because they are non-null; each field adds its own
        // constant before the XOR, so equal hashes in two different fields are less likely to
        // cancel out.
        h ^= type.GetHashCode() + -605623158;

        h ^= name.GetHashCode() + -605825061;

        // When the context-menu name is null, only its constant is XORed in, so GetHashCode is
        // never called on a null field.
        h ^= contextMenuName != null ? contextMenuName.GetHashCode() + -566499319 : -566499319;

        h ^= toolbarName != null ? toolbarName.GetHashCode() + 1311984982 : 1311984982;

        h ^= contextHelp != null ? contextHelp.GetHashCode() + -606858688 : -606858688;

        h ^= contextMenu.GetHashCode() + -606709666;

        h ^= icon != null ? icon.GetHashCode() + -605972023 : -605972023;

        h ^= shortcut != null ? shortcut.GetHashCode() + -1841884778 : -1841884778;

        h ^= available.GetHashCode() + 29818745;

        // A computed zero becomes TYPE_HASH, so the result is still cached rather than recomputed
        // on every call.
        this.hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(0x408005)]
    public virtual object MemberwiseClone()
    {
      // ObjectImpl.clone runs first; base.MemberwiseClone then returns a shallow copy that shares
      // all field objects and the cached hash.
      ObjectImpl.clone(this);

      return base.MemberwiseClone();
    }
}
}
