/*
 * Represents one command from a fixed set of eight kinds as a tagged value. A variant number from
 * 0 to 7 picks the kind, and a single object field carries its payload, with ints and bools boxed
 * as Integer and java.lang.Boolean. The static create methods are the only way to build one. Each
 * isX method tests the tag, and the matching asX method checks it before casting the payload back.
 * ToString, equality and the cached hash all branch on or compare the tag first.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using seeshell.types;

namespace seeshell.list.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ListLogicExtCmd : ImmObject
    {
        /// <summary>
        /// Stands in for the hash when the computed one is 0, so the cache in hash never holds 0
        /// once it has been filled.
        /// </summary>
        private const int TYPE_HASH = 1185897657;

        /// <summary>
        /// Cached hash, where 0 means not yet computed; it is not readonly because GetHashCode
        /// fills it lazily.
        /// </summary>
        private int hash;
        /// <summary>
        /// Tag from 0 to 7, set only through the create methods; each isX method compares it with
        /// one fixed number.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// Private, so the tag and the payload type always come in the pairs the create methods set
        /// up; a null payload fails the ensure check.
        /// </summary>
        private ListLogicExtCmd(int variant, object value)
            : base()
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ListLogicExtCmd createSetSelection(ListSelection value)
        {
            return new ListLogicExtCmd(0, value);
        }

        public static ListLogicExtCmd createSetFocusedItem(int value)
        {
            // The int is boxed as an Integer, and asSetFocusedItem unboxes it again with intValue.
            return new ListLogicExtCmd(1, new Integer(value));
        }

        public static ListLogicExtCmd createSetSelAnchor(int value)
        {
            return new ListLogicExtCmd(2, new Integer(value));
        }

        public static ListLogicExtCmd createShowContextMenu(Point value)
        {
            return new ListLogicExtCmd(3, value);
        }

        public static ListLogicExtCmd createSetVScroll(SetScrollCmd value)
        {
            return new ListLogicExtCmd(4, value);
        }

        public static ListLogicExtCmd createSetHScroll(SetScrollCmd value)
        {
            return new ListLogicExtCmd(5, value);
        }

        public static ListLogicExtCmd createSetFocus(bool value)
        {
            // Boxed as java.lang.Boolean; asSetFocus reads it back with booleanValue.
            return new ListLogicExtCmd(6, new java.lang.Boolean(value));
        }

        public static ListLogicExtCmd createSetToolTip(string value)
        {
            return new ListLogicExtCmd(7, value);
        }

        public virtual bool isSetSelection()
        {
            return variant == 0;
        }

        public virtual ListSelection asSetSelection()
        {
            // Asking for the wrong kind fails this check before the cast is tried, so callers test
            // with the matching isX first.
            SchemaException.ensure(isSetSelection());
            return (ListSelection)value;
        }

        public virtual bool isSetFocusedItem()
        {
            return variant == 1;
        }

        public virtual int asSetFocusedItem()
        {
            SchemaException.ensure(isSetFocusedItem());
            return ((Integer)value).intValue();
        }

        public virtual bool isSetSelAnchor()
        {
            return variant == 2;
        }

        public virtual int asSetSelAnchor()
        {
            SchemaException.ensure(isSetSelAnchor());
            return ((Integer)value).intValue();
        }

        public virtual bool isShowContextMenu()
        {
            return variant == 3;
        }

        public virtual Point asShowContextMenu()
        {
            SchemaException.ensure(isShowContextMenu());
            return (Point)value;
        }

        public virtual bool isSetVScroll()
        {
            return variant == 4;
        }

        public virtual SetScrollCmd asSetVScroll()
        {
            SchemaException.ensure(isSetVScroll());
            return (SetScrollCmd)value;
        }

        public virtual bool isSetHScroll()
        {
            return variant == 5;
        }

        public virtual SetScrollCmd asSetHScroll()
        {
            SchemaException.ensure(isSetHScroll());
            return (SetScrollCmd)value;
        }

        public virtual bool isSetFocus()
        {
            return variant == 6;
        }

        public virtual bool asSetFocus()
        {
            SchemaException.ensure(isSetFocus());
            return ((java.lang.Boolean)value).booleanValue();
        }

        public virtual bool isSetToolTip()
        {
            return variant == 7;
        }

        public virtual string asSetToolTip()
        {
            SchemaException.ensure(isSetToolTip());
            return (string)value;
        }

        /// <summary>
        /// Walks the tags in order and returns quietly for any of the eight kinds; a tag outside 0
        /// to 7 ends in the exception from Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isSetSelection())
            {
            }
            else if (isSetFocusedItem())
            {
            }
            else if (isSetSelAnchor())
            {
            }
            else if (isShowContextMenu())
            {
            }
            else if (isSetVScroll())
            {
            }
            else if (isSetHScroll())
            {
            }
            else if (isSetFocus())
            {
            }
            else if (isSetToolTip())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Same walk as match, but it also reads the payload through the matching asX accessor, so
        /// each branch runs that accessor's tag check and cast.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isSetSelection())
            {
                asSetSelection();
            }
            else if (isSetFocusedItem())
            {
                asSetFocusedItem();
            }
            else if (isSetSelAnchor())
            {
                asSetSelAnchor();
            }
            else if (isShowContextMenu())
            {
                asShowContextMenu();
            }
            else if (isSetVScroll())
            {
                asSetVScroll();
            }
            else if (isSetHScroll())
            {
                asSetHScroll();
            }
            else if (isSetFocus())
            {
                asSetFocus();
            }
            else if (isSetToolTip())
            {
                asSetToolTip();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Renders the kind name with its payload in parentheses, for example setFocusedItem(5) for
        /// createSetFocusedItem(5).
        /// </summary>
        public override string ToString()
        {
            if (isSetSelection())
            {
                return "setSelection(" + asSetSelection() + ")";
            }
            else if (isSetFocusedItem())
            {
                return "setFocusedItem(" + asSetFocusedItem() + ")";
            }
            else if (isSetSelAnchor())
            {
                return "setSelAnchor(" + asSetSelAnchor() + ")";
            }
            else if (isShowContextMenu())
            {
                return "showContextMenu(" + asShowContextMenu() + ")";
            }
            else if (isSetVScroll())
            {
                return "setVScroll(" + asSetVScroll() + ")";
            }
            else if (isSetHScroll())
            {
                return "setHScroll(" + asSetHScroll() + ")";
            }
            else if (isSetFocus())
            {
                // Spelled out so the text is lowercase true or false, where concatenating a C#
                // bool would give True or False.
                return "setFocus(" + (asSetFocus() ? "true" : "false") + ")";
            }
            else if (isSetToolTip())
            {
                return "setToolTip(" + asSetToolTip() + ")";
            }
            else
            {
                // Reached only for a tag outside 0 to 7.
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Two commands are equal when their tags match and their payloads are equal by Equals;
        /// boxed Integer payloads compare by value, so two createSetFocusedItem(3) results are
        /// equal.
        /// </summary>
        public virtual bool eq(ListLogicExtCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (this == obj)
            {
                return true;
            }
            else
            {
                return variant == obj.variant && (value == null ? obj.value == null
                      : obj.value != null && value.Equals(obj.value));
            }
        }

        public override bool Equals(object obj)
        {
            // Anything that is not a ListLogicExtCmd, null included, is unequal.
            return obj is ListLogicExtCmd && eq((ListLogicExtCmd)obj);
        }

        public override int GetHashCode()
        {
            // Computed on the first call and served from the cache afterwards, which holds because
            // the tag and payload are readonly.
            if (hash == 0)
            {
                // Mixes the tag into a seed: tag 0 gives 1601, tag 1 gives 1*(1-79)+1601 = 1523,
                // and tag 3 gives 3*(3-79)+1601 = 1373.
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    object valueObj = value;
                    // String payloads go through StringImpl.hashCode and all others through
                    // ObjectImpl.hashCode, and the result is XORed into the seed.
                    h ^= valueObj is string ? StringImpl.hashCode((string)valueObj) : ObjectImpl.hashCode(valueObj);
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A result of exactly 0 is swapped for TYPE_HASH, since 0 would read as an empty
                // cache and force a recompute on every call.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
        {
            // Runs ObjectImpl.clone on this instance before the shallow copy, which shares the
            // payload object and carries over the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
