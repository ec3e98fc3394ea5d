/*
 * Represents one of nine commands as a tagged value: an integer variant chosen by a factory method
 * plus a payload stored as object. Integer payloads are boxed into java.lang.Integer, and the
 * constructor rejects a null payload, so every instance carries a value. Callers test the kind
 * with an isX method and then read the payload with the matching asX, which checks the variant
 * before casting. match, ToString, equality and hashing all branch on the same variant numbers.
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
public class ListExternalCmd : ImmObject
{
    private const int TYPE_HASH = 287624657;

    /// <summary>
    /// These numbers also seed GetHashCode, so renumbering a variant changes the hashes of existing
    /// commands.
    /// </summary>
    private const int VAR_REDRAW = 0;
    private const int VAR_SET_SELECTION = 1;
    private const int VAR_SET_FOUSED_ITEM = 2;
    private const int VAR_SET_SEL_ANCHOR = 3;
    private const int VAR_SET_V_SCROLL = 4;
    private const int VAR_SET_H_SCROLL = 5;
    private const int VAR_SHOW_CONTEXT_MENU = 6;
    private const int VAR_SET_FOCUS = 7;
    private const int VAR_SET_TOOL_TIP = 8;

    private int hash;

    private readonly int variant;
    private readonly object value;
    
    /// <summary>
    /// Reached only through the create methods below, each of which passes one of the constants 0
    /// to 8; the ensure means a null payload, such as a null tool-tip string, fails here.
    /// </summary>
    private ListExternalCmd(int variant, object value /* Object, never Null */)
    {
        hash = 0;
        
        SchemaException.ensure(value != null);

        this.variant = variant;
        this.value = value;
    }

    public static ListExternalCmd createRedraw(seeshell.types.SSDrawCmds value)
    {
        return new ListExternalCmd(VAR_REDRAW, value);
    }

    public static ListExternalCmd createSetSelection(ListSelection value)
    {
        return new ListExternalCmd(VAR_SET_SELECTION, value);
    }

    /// <summary>
    /// The int is boxed so it fits the single object field; asSetFousedItem unboxes it with
    /// intValue.
    /// </summary>
    public static ListExternalCmd createSetFousedItem(int value)
    {
        return new ListExternalCmd(VAR_SET_FOUSED_ITEM, new java.lang.Integer(value));
    }

    public static ListExternalCmd createSetSelAnchor(int value)
    {
        return new ListExternalCmd(VAR_SET_SEL_ANCHOR, new java.lang.Integer(value));
    }

    public static ListExternalCmd createSetVScroll(seeshell.types.SetScrollCmd value)
    {
        return new ListExternalCmd(VAR_SET_V_SCROLL, value);
    }

    public static ListExternalCmd createSetHScroll(seeshell.types.SetScrollCmd value)
    {
        return new ListExternalCmd(VAR_SET_H_SCROLL, value);
    }

    public static ListExternalCmd createShowContextMenu(seeshell.types.Point value)
    {
        return new ListExternalCmd(VAR_SHOW_CONTEXT_MENU, value);
    }

    public static ListExternalCmd createSetFocus(seeshell.types.ChangeFocus value)
    {
        return new ListExternalCmd(VAR_SET_FOCUS, value);
    }

    public static ListExternalCmd createSetToolTip(System.String value)
    {
        return new ListExternalCmd(VAR_SET_TOOL_TIP, value);
    }

    public virtual bool isRedraw()
    {
        return (variant == VAR_REDRAW);
    }

    /// <summary>
    /// Calling this on any other variant fails the ensure instead of producing an invalid cast; the
    /// same pairing holds for every asX below.
    /// </summary>
    public virtual seeshell.types.SSDrawCmds asRedraw()
    {
        SchemaException.ensure(isRedraw());

        return (seeshell.types.SSDrawCmds) value;
    }

    public virtual bool isSetSelection()
    {
        return (variant == VAR_SET_SELECTION);
    }

    public virtual ListSelection asSetSelection()
    {
        SchemaException.ensure(isSetSelection());

        return (ListSelection) value;
    }

    public virtual bool isSetFousedItem()
    {
        return (variant == VAR_SET_FOUSED_ITEM);
    }

    public virtual int asSetFousedItem()
    {
        SchemaException.ensure(isSetFousedItem());

        return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isSetSelAnchor()
    {
        return (variant == VAR_SET_SEL_ANCHOR);
    }

    public virtual int asSetSelAnchor()
    {
        SchemaException.ensure(isSetSelAnchor());

        return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isSetVScroll()
    {
        return (variant == VAR_SET_V_SCROLL);
    }

    public virtual seeshell.types.SetScrollCmd asSetVScroll()
    {
        SchemaException.ensure(isSetVScroll());

        return (seeshell.types.SetScrollCmd) value;
    }

    public virtual bool isSetHScroll()
    {
        return (variant == VAR_SET_H_SCROLL);
    }

    public virtual seeshell.types.SetScrollCmd asSetHScroll()
    {
        SchemaException.ensure(isSetHScroll());

        return (seeshell.types.SetScrollCmd) value;
    }

    public virtual bool isShowContextMenu()
    {
        return (variant == VAR_SHOW_CONTEXT_MENU);
    }

    public virtual seeshell.types.Point asShowContextMenu()
    {
        SchemaException.ensure(isShowContextMenu());

        return (seeshell.types.Point) value;
    }

    public virtual bool isSetFocus()
    {
        return (variant == VAR_SET_FOCUS);
    }

    public virtual seeshell.types.ChangeFocus asSetFocus()
    {
        SchemaException.ensure(isSetFocus());

        return (seeshell.types.ChangeFocus) value;
    }

    public virtual bool isSetToolTip()
    {
        return (variant == VAR_SET_TOOL_TIP);
    }

    public virtual System.String asSetToolTip()
    {
        SchemaException.ensure(isSetToolTip());

        return (System.String) value;
    }

    /// <summary>
    /// Accepts each of the nine variants without doing anything and throws through Err.errM for a
    /// variant number outside 0 to 8.
    /// </summary>
    public virtual void match()
    {
        if (isRedraw()) {
        } else if (false
                || isSetSelection()
                || isSetFousedItem()
                || isSetSelAnchor()
                || isSetVScroll()
                || isSetHScroll()
                || isShowContextMenu()
                || isSetFocus()
                || isSetToolTip()) {
        } else {
            throw Err.errM(this);
        }
    }
    
    /// <summary>
    /// Walks the variants in the same order as match and reads each payload through its asX method,
    /// throwing through Err.errM when no variant matches.
    /// </summary>
    public virtual void matchUnpack()
    {
        if (isRedraw()) {
            seeshell.types.SSDrawCmds redraw = asRedraw();
        } else if (isSetSelection()) {
            ListSelection setSelection = asSetSelection();
        } else if (isSetFousedItem()) {
            int setFousedItem = asSetFousedItem();
        } else if (isSetSelAnchor()) {
            int setSelAnchor = asSetSelAnchor();
        } else if (isSetVScroll()) {
            seeshell.types.SetScrollCmd setVScroll = asSetVScroll();
        } else if (isSetHScroll()) {
            seeshell.types.SetScrollCmd setHScroll = asSetHScroll();
        } else if (isShowContextMenu()) {
            seeshell.types.Point showContextMenu = asShowContextMenu();
        } else if (isSetFocus()) {
            seeshell.types.ChangeFocus setFocus = asSetFocus();
        } else if (isSetToolTip()) {
            System.String setToolTip = asSetToolTip();
        } else {
           throw Err.errM(this);
        }        
    }

    /// <summary>
    /// Produces the variant name followed by the payload in parentheses, for example
    /// "setFousedItem(3)" for createSetFousedItem(3); an unmatched variant throws
    /// SchemaException.err.
    /// </summary>
    public override System.String ToString()
    {
        if (isRedraw()) {
            return "redraw" + "(" + asRedraw() + ")";
        } else if (isSetSelection()) {
            return "setSelection" + "(" + asSetSelection() + ")";
        } else if (isSetFousedItem()) {
            return "setFousedItem" + "(" + asSetFousedItem() + ")";
        } else if (isSetSelAnchor()) {
            return "setSelAnchor" + "(" + asSetSelAnchor() + ")";
        } else if (isSetVScroll()) {
            return "setVScroll" + "(" + asSetVScroll() + ")";
        } else if (isSetHScroll()) {
            return "setHScroll" + "(" + asSetHScroll() + ")";
        } else if (isShowContextMenu()) {
            return "showContextMenu" + "(" + asShowContextMenu() + ")";
        } else if (isSetFocus()) {
            return "setFocus" + "(" + asSetFocus() + ")";
        } else if (isSetToolTip()) {
            return "setToolTip" + "(" + asSetToolTip() + ")";
        } else {
            throw SchemaException.err();
        }
    }

    /// <summary>
    /// Two commands are equal when their variant numbers match and their payloads are equal by
    /// Equals; boxed integers compare by value, so two createSetSelAnchor(4) results are equal.
    /// </summary>
    public virtual bool eq(ListExternalCmd obj)
    {
        if (obj == null) {
            return false;
        } else if (this == (obj)) {
            return true;
        } else if (variant == obj.variant
                    && ((value == null) ?
                        (obj.value == null) :
                        ((obj.value != null)
                          && (value.Equals(obj.value))))) {

            return true;
        } else {
            return false;
        }
    }
        
    public override bool Equals(object obj)
    {
        return (obj is ListExternalCmd)
                && eq((ListExternalCmd) obj);
    }
    
    /// <summary>
    /// The seed depends only on the variant: variant 0 gives 1601, variant 2 gives 2 * (2 - 79) +
    /// 1601 = 1447, and variant 8 gives 1033. String payloads are hashed with StringImpl.hashCode
    /// and all others with ObjectImpl.hashCode, then XORed into the seed.
    /// </summary>
    public override int GetHashCode()
    {
        if (hash == 0) {
            int r = variant * (variant - 79) + 1601;
            if (value != null) {
                System.Object v = (System.Object) value;
                r = r ^ ((v is System.String) ?
                        StringImpl.hashCode((System.String) v) :
                        ObjectImpl.hashCode(v));
            } else {
                r = r ^ TYPE_HASH;
            }
            
            // A result of 0 is swapped for TYPE_HASH so the cached value is never the "not
            // computed" marker.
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
