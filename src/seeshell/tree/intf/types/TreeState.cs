/*
 * Holds the whole state of a tree view as one immutable value: icons, content, overall size,
 * preferred and actual viewport size, viewport location, editable, enabled and focus flags,
 * selection kind, drag start, look settings and edit mode. Only create builds instances, and it
 * rejects null references. Each setX method returns a new TreeState with one field replaced and
 * leaves the receiver unchanged, so callers chain setters and keep the result. Equality compares
 * all thirteen fields, reference fields through their eq methods and flags with ==, and the hash
 * covers every field and is cached.
 */
using System;
using System.Text;
using seeshell.types;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace seeshell.tree.intf.types {

//----------------------------------------------------------------------------
// TreeState
//----------------------------------------------------------------------------

public class TreeState : ImmObject
{
//////////
// basic
//////////

  private TreeState(Icons icons,
                    TreeContent content,
                    Size size,
                    Size preferredViewportSize,
                    Size viewportSize,
                    Point viewportLoc,
                    bool editable,
                    SelectionKind selectionKind,
                    bool enabled,
                    bool hasFocus,
                    Drag dragStart,
                    TreeLookSettings lookSettings,
                    EditMode editMode)
  {
    // The private constructor stores its arguments as given and checks nothing. create and the
    // setters do the null checks before calling it, so any new construction path must do the same
    // to keep the non-null rule that GetHashCode relies on.
    this.icons             = icons;
    this.content           = content;
    this.size              = size;
    this.preferredViewportSize = preferredViewportSize;
    this.viewportSize      = viewportSize;
    this.viewportLoc       = viewportLoc;
    this.editable          = editable;
    this.selectionKind     = selectionKind;
    this.enabled           = enabled;
    this.hasFocus          = hasFocus;
    this.dragStart         = dragStart;
    this.lookSettings      = lookSettings;
    this.editMode          = editMode;
  }

//////////
// factory
//////////

  public static TreeState create(Icons icons,
                                 TreeContent content,
                                 Size size,
                                 Size preferredViewportSize,
                                 Size viewportSize,
                                 Point viewportLoc,
                                 bool editable,
                                 SelectionKind selectionKind,
                                 bool enabled,
                                 bool hasFocus,
                                 Drag dragStart,
                                 TreeLookSettings lookSettings,
                                 EditMode editMode)
  {
    // Every reference-typed argument must be non-null; a null one is rejected by
    // SchemaException.ensure before any object is built.
    SchemaException.ensure(icons != null);
    SchemaException.ensure(content != null);
    SchemaException.ensure(size != null);
    SchemaException.ensure(preferredViewportSize != null);
    SchemaException.ensure(viewportSize != null);
    SchemaException.ensure(viewportLoc != null);
    // editable, enabled and hasFocus are plain bools with no null state, so their slots in this
    // check sequence are the constant true.
    SchemaException.ensure(true);
    SchemaException.ensure(selectionKind != null);
    SchemaException.ensure(true);
    SchemaException.ensure(true);
    SchemaException.ensure(dragStart != null);
    SchemaException.ensure(lookSettings != null);
    SchemaException.ensure(editMode != null);
    // The argument order must match the constructor's parameter order exactly. Several parameters
    // share a type (three Size values, three bools), so a swapped pair would still compile.
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }

///////////////
// accessors
///////////////

  public virtual Icons              getIcons()               { return icons;               }
  /// <summary>
  /// The accessors return the stored references directly. The fields are readonly and set once, so
  /// each accessor returns the same value for the life of this instance.
  /// </summary>
  public virtual TreeContent        getContent()             { return content;             }
  public virtual Size               getSize()                { return size;                }
  public virtual Size               getPreferredViewportSize() { return preferredViewportSize; }
  public virtual Size               getViewportSize()        { return viewportSize;        } 
  public virtual Point              getViewportLoc()         { return viewportLoc;         }
  public virtual bool               getEditable()            { return editable;            }
  public virtual SelectionKind      getSelectionKind()       { return selectionKind;       }
  public virtual bool               getEnabled()             { return enabled;             }
  public virtual bool               getHasFocus()            { return hasFocus;            }
  public virtual Drag               getDragStart()           { return dragStart;           }
  public virtual TreeLookSettings   getLookSettings()        { return lookSettings;        }
  public virtual EditMode           getEditMode()            { return editMode;            }

  /// <summary>
  /// Every setter follows the same pattern: validate the one new value, then build a new TreeState
  /// that copies every other field from this one. For example, s.setIcons(i).setHasFocus(true)
  /// yields a third instance, and s itself does not change.
  /// </summary>
  public virtual TreeState setIcons(Icons icons)
  {
    SchemaException.ensure(icons != null);
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }

  /// <summary>
  /// Replacing content leaves size and the viewport fields untouched. Nothing here recomputes them,
  /// so a caller that needs them to match the new content must set them too.
  /// </summary>
  public virtual TreeState setContent(TreeContent content)
  {
    SchemaException.ensure(content != null);
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }

  public virtual TreeState setSize(Size size)
  {
    SchemaException.ensure(size != null);
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }

  public virtual TreeState setPreferredViewportSize(Size preferredViewportSize)
  {
    SchemaException.ensure(preferredViewportSize != null);
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }

  /// <summary>
  /// viewportSize and preferredViewportSize are stored separately. This setter changes only the
  /// current viewport size and does not compare or clamp it against the preferred size or the
  /// overall size.
  /// </summary>
  public virtual TreeState setViewportSize(Size viewportSize)
  {
    SchemaException.ensure(viewportSize != null);
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }

  /// <summary>
  /// The new viewport location is stored as given, with no range check against size or
  /// viewportSize.
  /// </summary>
  public virtual TreeState setViewportLoc(Point viewportLoc)
  {
    SchemaException.ensure(viewportLoc != null);
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }

  /// <summary>
  /// A bool cannot be null, so the check is constant. A new instance is built even when editable
  /// already has this value.
  /// </summary>
  public virtual TreeState setEditable(bool editable)
  {
    SchemaException.ensure(true);
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }

  public virtual TreeState setSelectionKind(SelectionKind selectionKind)
  {
    SchemaException.ensure(selectionKind != null);
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }
  
  /// <summary>
  /// As with setEditable, a new instance is built even if enabled is unchanged; it still compares
  /// equal to this one through eq when nothing differs.
  /// </summary>
  public virtual TreeState setEnabled(bool enabled)
  {
    SchemaException.ensure(true);
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }

  public virtual TreeState setHasFocus(bool hasFocus)
  {
    SchemaException.ensure(true);
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }

  /// <summary>
  /// dragStart must be non-null, so a state with no drag in progress has to be expressed by some
  /// Drag value rather than by null.
  /// </summary>
  public virtual TreeState setDragStart(Drag dragStart)
  {
    SchemaException.ensure(dragStart != null);
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }

  public virtual TreeState setLookSettings(TreeLookSettings lookSettings)
  {
    SchemaException.ensure(lookSettings != null);
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }

  /// <summary>
  /// As in every reference setter, a null edit mode is rejected before the copy is made.
  /// </summary>
  public virtual TreeState setEditMode(EditMode editMode)
  {
    SchemaException.ensure(editMode != null);
    return new TreeState(icons,
                         content,
                         size,
                         preferredViewportSize,
                         viewportSize,
                         viewportLoc,
                         editable,
                         selectionKind,
                         enabled,
                         hasFocus,
                         dragStart,
                         lookSettings,
                         editMode);
  }

  /// <summary>
  /// The is test also accepts subclass instances, and all field comparison is done by eq.
  /// </summary>
  public override bool Equals(Object obj)
  {
    return (obj is TreeState) && eq((TreeState)obj);
  }

  public virtual bool eq(TreeState obj)
  {
    // A null argument is never equal, and the same reference returns true without comparing any
    // fields.
    if (obj == null) return false;
    if (this == obj) return true;
    // Fields are compared in declaration order, and && stops at the first mismatch. Two states
    // that differ in icons are rejected after one comparison.
    return
        eqIcons(this, obj) &&
        eqContent(this, obj) &&
        eqSize(this, obj) &&
        eqPreferredViewportSize(this, obj) &&
        eqViewportSize(this, obj) &&
        eqViewportLoc(this, obj) &&
        eqEditable(this, obj) &&
        eqSelectionKind(this, obj) &&
        eqEnabled(this, obj) &&
        eqHasFocus(this, obj) &&
        eqDragStart(this, obj) &&
        eqLookSettings(this, obj) &&
        eqEditMode(this, obj);
  }

  /// <summary>
  /// Each reference-field helper treats two nulls as equal and null versus non-null as unequal,
  /// then delegates to the field type's eq. create and the setters keep these fields non-null, so
  /// the eq branch is the one taken.
  /// </summary>
  static private bool eqIcons(TreeState o1, TreeState o2)
  {
    Icons v1 = o1.getIcons();
    Icons v2 = o2.getIcons();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  static private bool eqContent(TreeState o1, TreeState o2)
  {
    TreeContent v1 = o1.getContent();
    TreeContent v2 = o2.getContent();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  static private bool eqSize(TreeState o1, TreeState o2)
  {
    Size v1 = o1.getSize();
    Size v2 = o2.getSize();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  static private bool eqPreferredViewportSize(TreeState o1, TreeState o2)
  {
    Size v1 = o1.getPreferredViewportSize();
    Size v2 = o2.getPreferredViewportSize();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  static private bool eqViewportSize(TreeState o1, TreeState o2)
  {
    Size v1 = o1.getViewportSize();
    Size v2 = o2.getViewportSize();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  static private bool eqViewportLoc(TreeState o1, TreeState o2)
  {
    Point v1 = o1.getViewportLoc();
    Point v2 = o2.getViewportLoc();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  /// <summary>
  /// Boolean fields are compared by value with no null handling.
  /// </summary>
  static private bool eqEditable(TreeState o1, TreeState o2)
  {
    bool v1 = o1.getEditable();
    bool v2 = o2.getEditable();
    return v1 == v2;
  }

  static private bool eqSelectionKind(TreeState o1, TreeState o2)
  {
    SelectionKind v1 = o1.getSelectionKind();
    SelectionKind v2 = o2.getSelectionKind();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  static private bool eqEnabled(TreeState o1, TreeState o2)
  {
    bool v1 = o1.getEnabled();
    bool v2 = o2.getEnabled();
    return v1 == v2;
  }

  static private bool eqHasFocus(TreeState o1, TreeState o2)
  {
    bool v1 = o1.getHasFocus();
    bool v2 = o2.getHasFocus();
    return v1 == v2;
  }

  static private bool eqDragStart(TreeState o1, TreeState o2)
  {
    Drag v1 = o1.getDragStart();
    Drag v2 = o2.getDragStart();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  static private bool eqLookSettings(TreeState o1, TreeState o2)
  {
    TreeLookSettings v1 = o1.getLookSettings();
    TreeLookSettings v2 = o2.getLookSettings();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  static private bool eqEditMode(TreeState o1, TreeState o2)
  {
    EditMode v1 = o1.getEditMode();
    EditMode v2 = o2.getEditMode();
    return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
  }

  /// <summary>
  /// Builds a brace-wrapped list in field order, such as {icons=..., content=..., editable=true,
  /// ...}. StringBuilder.Append renders each reference field through its own ToString.
  /// </summary>
  public override String ToString()
  {
    StringBuilder res = new StringBuilder();
    res.Append('{');
    res.Append("icons=");
    res.Append(getIcons());
    res.Append(", ");
    res.Append("content=");
    res.Append(getContent());
    res.Append(", ");
    res.Append("size=");
    res.Append(getSize());
    res.Append(", ");
    res.Append("preferredViewportSize=");
    res.Append(getPreferredViewportSize());
    res.Append(", ");
    res.Append("viewportSize=");
    res.Append(getViewportSize());
    res.Append(", ");
    res.Append("viewportLoc=");
    res.Append(getViewportLoc());
    res.Append(", ");
    res.Append("editable=");
    // Booleans are written as lowercase true or false on purpose, because bool's default .NET
    // formatting would give True or False.
    res.Append(getEditable() ? "true" : "false");
    res.Append(", ");
    res.Append("selectionKind=");
    res.Append(getSelectionKind());
    res.Append(", ");
    res.Append("enabled=");
    res.Append(getEnabled() ? "true" : "false");
    res.Append(", ");
    res.Append("hasFocus=");
    res.Append(getHasFocus() ? "true" : "false");
    res.Append(", ");
    res.Append("dragStart=");
    res.Append(getDragStart());
    res.Append(", ");
    res.Append("lookSettings=");
    res.Append(getLookSettings());
    res.Append(", ");
    res.Append("editMode=");
    res.Append(getEditMode());
    res.Append('}');
    return res.ToString();
  }

  /// <summary>
  /// The hash starts from a type constant and XORs in each field's hash plus a per-field constant;
  /// booleans add one of two fixed constants. eq compares the same thirteen fields, so equal states
  /// get equal hashes as long as each field type's hash agrees with its eq.
  /// </summary>
  public override int GetHashCode()
  {
    // hash == 0 means the cache is not filled yet. The first call stores the result in the
    // non-readonly field, and later calls return it directly.
    if (hash == 0)
    {
      int h = TYPE_HASH;
      h ^= icons.GetHashCode() + -1605263414;
      h ^= content.GetHashCode() + -1452141271;
      h ^= size.GetHashCode() + -605668015;
      h ^= preferredViewportSize.GetHashCode() + 929897880;
      h ^= viewportSize.GetHashCode() + 1934137111;
      h ^= viewportLoc.GetHashCode() + 1724952938;
      h ^= editable ? 103031732 : -103031733;
      h ^= selectionKind.GetHashCode() + -1924392976;
      h ^= enabled ? 281701361 : -281701362;
      h ^= hasFocus ? -1381787730 : 1381787729;
      h ^= dragStart.GetHashCode() + 441334846;
      h ^= lookSettings.GetHashCode() + 1766909234;
      h ^= editMode.GetHashCode() + 102448157;
      // A computed 0 is replaced by TYPE_HASH so that 0 keeps meaning not yet computed; otherwise
      // a state that hashed to 0 would be recomputed on every call.
      hash = h == 0 ? TYPE_HASH : h;
    }
    return hash;
  }

  /// <summary>
  /// Hides Object's protected MemberwiseClone with a public method that throws, so instances cannot
  /// be shallow-copied through it. New states come from create or the setters.
  /// </summary>
  public new virtual Object MemberwiseClone()
  {
    throw new java.lang.CloneNotSupportedException();
  }

  private const int TYPE_HASH = 2024870771;
  /// <summary>
  /// Cached hash code, 0 until GetHashCode first runs; it is the only field that is not readonly.
  /// </summary>
  private int hash;

  private readonly Icons icons;
  private readonly TreeContent content;
  private readonly Size size;
  private readonly Size preferredViewportSize;
  private readonly Size viewportSize;
  private readonly Point viewportLoc;
  private readonly bool editable;
  private readonly SelectionKind selectionKind;
  private readonly bool enabled;
  private readonly bool hasFocus;
  private readonly Drag dragStart;
  private readonly TreeLookSettings lookSettings;
  private readonly EditMode editMode;
}

}

//----------------------------------------------------------------------------
// end of TreeState
//----------------------------------------------------------------------------
