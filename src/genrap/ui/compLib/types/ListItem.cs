namespace genrap.ui.compLib.types
{

/*SCHEMA
This is a simple item for a list, tree or menu.
(javaname genrap.ui.compLib.types.ListItem)
(datatype ListItem
    (struct (mandatory (display String "Item display text (??optional for separators")) (optional (data String "Provided data for 'data key events'")) (optional (tooltip String "Tooltip text or null")) (optional (icon Integer "Kind of icon or null")) (createFunction create)
    )
)
SCHEMA*/
public class ListItem : schema.runtime.datatypes.ImmObject
{
// vvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvv Schema extras
public virtual java.lang.Integer tryGetIcon () 
{
    return this.icon;
}

public virtual string tryGetData () 
{
    return this.data;
}

public virtual string tryGetTooltip () 
{
    return this.tooltip;
}

public virtual string getDisplay () 
{
    return this.display;
}

/// <summary>
/// Data, tooltip and icon may be set to null; only display is checked, in setDisplay and create.
/// </summary>
public virtual ListItem setData (string dataOrNull) 
{
    return new ListItem(this.display, dataOrNull, this.tooltip, this.icon);
}

public virtual ListItem setDisplay (string display) 
{
    schema.runtime.err.SchemaException.ensure(display != null);
    return new ListItem(display, this.data, this.tooltip, this.icon);
}

/// <summary>
/// Returns a copy that differs only in the icon; the current item is left unchanged.
/// </summary>
public virtual ListItem setIcon (java.lang.Integer iconOrNull) 
{
    return new ListItem(this.display, this.data, this.tooltip, iconOrNull);
}

public virtual ListItem setTooltip (string tooltipOrNull) 
{
    return new ListItem(this.display, this.data, tooltipOrNull, this.icon);
}

public override string ToString()
{
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append("{");
    sb.append("display=");
    sb.append(this.getDisplay());
    sb.append(", ");
    sb.append("data=");
    sb.append(this.tryGetData());
    sb.append(", ");
    sb.append("tooltip=");
    sb.append(this.tryGetTooltip());
    sb.append(", ");
    sb.append("icon=");
    sb.append((object)this.tryGetIcon());
    sb.append("}");
    return sb.ToString();
}

public override bool Equals (object obj)
{
    return (obj is ListItem) && this.eq((ListItem) obj);
}

/// <summary>
/// Compares all four fields, treating two nulls as equal for the optional ones.
/// </summary>
public virtual bool eq (ListItem obj)
{
    if (obj == null)
        return false;
    if ((object)this == (object)obj)
        return true;
    return eqDisplay(this, obj) && eqData(this, obj) && eqTooltip(this, obj) && eqIcon(this, obj);
}

private static bool eqDisplay (ListItem o1, ListItem o2)
{
    string a = o1.getDisplay();
    string b = o2.getDisplay();
    return (
        (a == null) ?
        (b == null) :
        (b != null && a.Equals(b))
    );
} // end of finfun eqDisplay

private static bool eqData (ListItem o1, ListItem o2)
{
    string a = o1.tryGetData();
    string b = o2.tryGetData();
    return (
        (a == null) ?
        (b == null) :
        (b != null && a.Equals(b))
    );
} // end of finfun eqData

private static bool eqTooltip (ListItem o1, ListItem o2)
{
    string a = o1.tryGetTooltip();
    string b = o2.tryGetTooltip();
    return (
        (a == null) ?
        (b == null) :
        (b != null && a.Equals(b))
    );
} // end of finfun eqTooltip

private static bool eqIcon (ListItem o1, ListItem o2)
{
    java.lang.Integer a = o1.tryGetIcon();
    java.lang.Integer b = o2.tryGetIcon();
    return (
        ((object)a == null) ?
        ((object)b == null) :
        ((object)b != null && a.Equals(b))
    );
} // end of finfun eqIcon

/*MF mfname=create rep=$ create
Without data, tooltip, and icon.
N*/


private int hash;
private const int TYPE_HASH = 1409975537;

private readonly string display;
private readonly string data;
private readonly string tooltip;
private readonly java.lang.Integer icon;

/// <summary>
/// Performs no checks; create and setDisplay enforce non-null display, and the other setters copy
/// it from an item that already satisfies this.
/// </summary>
private ListItem(string display, string data, string tooltip, java.lang.Integer icon) 
{
    hash=0;
    this.display = display;
    this.data = data;
    this.tooltip = tooltip;
    this.icon = icon;
}

/// <summary>
/// Display is mandatory and data, tooltip and icon may be null; this is the only public way to
/// create an item.
/// </summary>
public static ListItem create(string display, string dataOrNull, string tooltipOrNull, java.lang.Integer iconOrNull)
{
    schema.runtime.err.SchemaException.ensure(display != null);
    return new ListItem(display, dataOrNull, tooltipOrNull, iconOrNull);
}

public override int GetHashCode() 
{
    if( this.hash==0 ) {

      int h = TYPE_HASH;

        // Display can be hashed without a null check because every public path guarantees it is
        // non-null.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.display) + -731907726;
        // A null field still XORs in its constant, so null and an empty-hash value land on the
        // same term; equality is still decided by eq.
        h ^= (this.data!=null) ? com.ms.vjsharp.lang.StringImpl.hashCode(this.data) + -606122758 : -606122758;
        h ^= (this.tooltip!=null) ? com.ms.vjsharp.lang.StringImpl.hashCode(this.tooltip) + 751218867 : 751218867;
        h ^= ((object)this.icon!=null? this.icon.GetHashCode() : 0) + -605972023;

      // Zero would mean "not computed", so it is replaced by TYPE_HASH to keep the cache
      // effective.
      this.hash = (h != 0) ? h : TYPE_HASH;
    }
    return this.hash;
}



// ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^ eof
} // end of datatype ListItem
}
