/*
 * Describes one list entry as a value object holding its position, display text, optional data and
 * tooltip strings, and a view. create and the setters build fresh instances; text and view must be
 * non-null, while data and tooltip may be null, which is why their getters are named tryGet.
 * Equality compares all five fields, including the index, and the hash is computed once on first
 * request and cached.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using java.lang;
using java.util;
using java.io;

using ocean.common;

namespace seeshell.list.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ListItem : ImmObject
{
    private const int TYPE_HASH = 1409975537;

    /// <summary>
    /// Zero means "not yet computed"; GetHashCode fills it on first call.
    /// </summary>
    private int hash;
    
    private readonly int index;
    private readonly System.String text;
    private readonly System.String data;
    private readonly System.String tooltip;
    private readonly ListItemView view;

    private ListItem(int index,
                     System.String text,
                     System.String data,
                     System.String tooltip,
                     ListItemView view)
    {
        hash = 0;
        this.index = index;
        this.text = text;
        this.data = data;
        this.tooltip = tooltip;
        this.view = view;
    }

    /// <summary>
    /// Only text and view are checked; the index accepts any integer, and null data or tooltip is
    /// kept as null.
    /// </summary>
    public static ListItem create(int index,
                                  System.String text,
                                  System.String dataOrNull,
                                  System.String tooltipOrNull,
                                  ListItemView view)
    {
        SchemaException.ensure(true);
        SchemaException.ensure((text != null));
        SchemaException.ensure((view != null));
        return new ListItem(index, text, dataOrNull, tooltipOrNull, view);
    }

    public virtual int getIndex()
    {
        return index;
    }

    public virtual System.String getText()
    {
        return text;
    }

    public virtual System.String tryGetData()
    {
        return data;
    }

    public virtual System.String tryGetTooltip()
    {
        return tooltip;
    }

    public virtual ListItemView getView()
    {
        return view;
    }

    public virtual ListItem setIndex(int index)
    {
        SchemaException.ensure(true);
        return new ListItem(index, text, data, tooltip, view);
    }

    public virtual ListItem setText(System.String text)
    {
        SchemaException.ensure((text != null));
        return new ListItem(index, text, data, tooltip, view);
    }

    /// <summary>
    /// No check here, since passing null clears the data; setTooltip behaves the same way.
    /// </summary>
    public virtual ListItem setData(System.String dataOrNull)
    {
        return new ListItem(index, text, dataOrNull, tooltip, view);
    }

    public virtual ListItem setTooltip(System.String tooltipOrNull)
    {
        return new ListItem(index, text, data, tooltipOrNull, view);
    }

    public virtual ListItem setView(ListItemView view)
    {
        SchemaException.ensure((view != null));
        return new ListItem(index, text, data, tooltip, view);
    }

    public override bool Equals(object obj)
    {
        return (obj is ListItem)
                && eq((ListItem) obj);
    }
    
    /// <summary>
    /// Null gives false and the same reference gives true; otherwise the five field checks run with
    /// &amp;&amp; and stop at the first mismatch.
    /// </summary>
    public virtual bool eq(ListItem obj)
    {
        if (obj == null) {
            return false;
        } else if (this == (obj)) {
            return true;
        } else {
            return (eqIndex(this, obj))
                    && (eqText(this, obj))
                    && (eqData(this, obj))
                    && (eqTooltip(this, obj))
                    && (eqView(this, obj));
        }
    }

    /// <summary>
    /// Because the index takes part in equality, the same text at a different position is a
    /// different item.
    /// </summary>
    private static bool eqIndex(ListItem o1, ListItem o2)
    {
        int v1 = o1.getIndex();
        int v2 = o2.getIndex();
        return (v1 == v2);
    }

    /// <summary>
    /// The reference check comes first as a cheap shortcut before comparing characters; null text
    /// is equal only to null text.
    /// </summary>
    private static bool eqText(ListItem o1, ListItem o2)
    {
        System.String v1 = o1.getText();
        System.String v2 = o2.getText();
        if (v1 == null) {
            return (v2 == null);
        } else {
            return (v2 != null) && (System.Object.ReferenceEquals(v1, v2) || v1.Equals(v2));
        }
    }

    /// <summary>
    /// A null data value on one side and a non-null one on the other compare unequal, and two nulls
    /// compare equal.
    /// </summary>
    private static bool eqData(ListItem o1, ListItem o2)
    {
        System.String v1 = o1.tryGetData();
        System.String v2 = o2.tryGetData();
        if (v1 == null) {
            return (v2 == null);
        } else {
            return (v2 != null) && (System.Object.ReferenceEquals(v1, v2) || v1.Equals(v2));
        }
    }

    private static bool eqTooltip(ListItem o1, ListItem o2)
    {
        System.String v1 = o1.tryGetTooltip();
        System.String v2 = o2.tryGetTooltip();
        if (v1 == null) {
            return (v2 == null);
        } else {
            return (v2 != null) && (System.Object.ReferenceEquals(v1, v2) || v1.Equals(v2));
        }
    }

    private static bool eqView(ListItem o1, ListItem o2)
    {
        ListItemView v1 = o1.getView();
        ListItemView v2 = o2.getView();
        if (v1 == null) {
            return (v2 == null);
        } else {
            return (v2 != null) && (v1.eq(v2));
        }
    }

    public override System.String ToString()
    {        
        StringBuffer buf = new StringBuffer();

        buf.append("{");
        buf.append("index");
        buf.append("=");
        buf.append(getIndex());
        buf.append(", ");
        buf.append("text");
        buf.append("=");
        buf.append(getText());
        buf.append(", ");
        buf.append("data");
        buf.append("=");
        buf.append(tryGetData());
        buf.append(", ");
        buf.append("tooltip");
        buf.append("=");
        buf.append(tryGetTooltip());
        buf.append(", ");
        buf.append("view");
        buf.append("=");
        buf.append(getView());
        buf.append("}");

        return buf.ToString();
    }

    /// <summary>
    /// Each field's hash plus its constant is XORed into r, with + binding tighter than ^; a
    /// missing data or tooltip contributes only its constant, so for example null data XORs in
    /// -606122758. Strings use StringImpl.hashCode, and arithmetic wraps on overflow.
    /// </summary>
    public override int GetHashCode()
    {
        if (hash == 0) {
            int r = TYPE_HASH;
            r = r ^ getIndex() + -1604946558;
            r = r ^ StringImpl.hashCode(getText()) + -605642115;
            r = r ^ (tryGetData() != null ?
                    StringImpl.hashCode(tryGetData()) +  -606122758 : -606122758);
            r = r ^ (tryGetTooltip() != null ?
                    StringImpl.hashCode(tryGetTooltip()) +  751218867 : 751218867);
            r = r ^ getView().GetHashCode() + -605579275;
            // A computed 0 is replaced by TYPE_HASH so the cache never stores the "not computed"
            // marker.
            hash = (r != 0) ? r : TYPE_HASH;
        }

        return hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
} // package seeshell.list.intf.types
