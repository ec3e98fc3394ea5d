/*
 * Bundles a list's item collection and selection with two integers, a selection anchor and a
 * focused-item position, into one value object. create and each setX call build a fresh instance,
 * checking that items and selection are non-null while accepting any integer. Equality compares
 * all four parts in turn, and the hash is computed on first request and cached in the one mutable
 * field.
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
public class ListContent : ImmObject
{
    /// <summary>
    /// Seed for GetHashCode and the substitute when a computed hash comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -1363511845;

    /// <summary>
    /// Zero means "not yet computed"; GetHashCode fills it on first call.
    /// </summary>
    private int hash;
    
    private readonly ListItems items;
    private readonly ListSelection selection;
    private readonly int selAnchor;
    private readonly int focusedItem;

    private ListContent(ListItems items,
                        ListSelection selection,
                        int selAnchor,
                        int focusedItem)
    {
        hash = 0;
        this.items = items;
        this.selection = selection;
        this.selAnchor = selAnchor;
        this.focusedItem = focusedItem;
    }

    public static ListContent create(ListItems items,
                                     ListSelection selection,
                                     int selAnchor,
                                     int focusedItem)
    {
        // The two ensure(true) calls that follow always pass, so selAnchor and focusedItem accept
        // any value, including negatives.
        SchemaException.ensure((items != null));
        SchemaException.ensure((selection != null));
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        return new ListContent(items, selection, selAnchor, focusedItem);
    }

    public virtual ListItems getItems()
    {
        return items;
    }

    public virtual ListSelection getSelection()
    {
        return selection;
    }

    public virtual int getSelAnchor()
    {
        return selAnchor;
    }

    public virtual int getFocusedItem()
    {
        return focusedItem;
    }

    /// <summary>
    /// Each setter copies the other three fields into a new instance; the new one starts with hash
    /// 0 and recomputes its own hash.
    /// </summary>
    public virtual ListContent setItems(ListItems items)
    {
        SchemaException.ensure((items != null));
        return new ListContent(items, selection, selAnchor, focusedItem);
    }

    public virtual ListContent setSelection(ListSelection selection)
    {
        SchemaException.ensure((selection != null));
        return new ListContent(items, selection, selAnchor, focusedItem);
    }

    public virtual ListContent setSelAnchor(int selAnchor)
    {
        SchemaException.ensure(true);
        return new ListContent(items, selection, selAnchor, focusedItem);
    }

    public virtual ListContent setFocusedItem(int focusedItem)
    {
        SchemaException.ensure(true);
        return new ListContent(items, selection, selAnchor, focusedItem);
    }

    public override bool Equals(object obj)
    {
        return (obj is ListContent)
                && eq((ListContent) obj);
    }
    
    /// <summary>
    /// Null gives false and the same reference gives true before any field is compared; otherwise
    /// the four checks run with &amp;&amp;, so the first mismatch stops the rest.
    /// </summary>
    public virtual bool eq(ListContent obj)
    {
        if (obj == null) {
            return false;
        } else if (this == (obj)) {
            return true;
        } else {
            return (eqItems(this, obj))
                    && (eqSelection(this, obj))
                    && (eqSelAnchor(this, obj))
                    && (eqFocusedItem(this, obj));
        }
    }

    /// <summary>
    /// The null branches make two null values compare equal, though create and the setters never
    /// store null here.
    /// </summary>
    private static bool eqItems(ListContent o1, ListContent o2)
    {
        ListItems v1 = o1.getItems();
        ListItems v2 = o2.getItems();
        if (v1 == null) {
            return (v2 == null);
        } else {
            return (v2 != null) && (v1.eq(v2));
        }
    }

    private static bool eqSelection(ListContent o1, ListContent o2)
    {
        ListSelection v1 = o1.getSelection();
        ListSelection v2 = o2.getSelection();
        if (v1 == null) {
            return (v2 == null);
        } else {
            return (v2 != null) && (v1.eq(v2));
        }
    }

    private static bool eqSelAnchor(ListContent o1, ListContent o2)
    {
        int v1 = o1.getSelAnchor();
        int v2 = o2.getSelAnchor();
        return (v1 == v2);
    }

    private static bool eqFocusedItem(ListContent o1, ListContent o2)
    {
        int v1 = o1.getFocusedItem();
        int v2 = o2.getFocusedItem();
        return (v1 == v2);
    }

    public override System.String ToString()
    {        
        StringBuffer buf = new StringBuffer();

        buf.append("{");
        buf.append("items");
        buf.append("=");
        buf.append(getItems());
        buf.append(", ");
        buf.append("selection");
        buf.append("=");
        buf.append(getSelection());
        buf.append(", ");
        buf.append("selAnchor");
        buf.append("=");
        buf.append(getSelAnchor());
        buf.append(", ");
        buf.append("focusedItem");
        buf.append("=");
        buf.append(getFocusedItem());
        buf.append("}");

        return buf.ToString();
    }

    /// <summary>
    /// In each step + binds tighter than ^, so the field hash plus its constant is XORed into r;
    /// arithmetic wraps on overflow. If the result is 0 it is replaced by TYPE_HASH, since 0 would
    /// otherwise mean "not computed" and force a recomputation on every call.
    /// </summary>
    public override int GetHashCode()
    {
        if (hash == 0) {
            int r = TYPE_HASH;
            r = r ^ getItems().GetHashCode() + -1604766608;
            r = r ^ getSelection().GetHashCode() + -952244676;
            r = r ^ getSelAnchor() + -1973242785;
            r = r ^ getFocusedItem() + 1723658202;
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
