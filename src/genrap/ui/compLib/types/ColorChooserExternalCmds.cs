/*
 * Holds an ordered, immutable list of ColorChooserExternalCmd values on top of an ObjectArray.
 * Each change (add, put, insert, remove, move, concat) leaves the receiver untouched and returns a
 * new wrapper around the array that the ObjectArray operation yields, so any instance, including
 * the shared EMPTY, can be handed around without copying. Elements passed to add, put and insert
 * must be non-null, and equality, hashing, get and find all defer to the wrapped array.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.compLib.types
{
    public class ColorChooserExternalCmds : ImmObject
    {
        /// <summary>
        /// The only state; it is never reassigned, and every operation either reads it or wraps a
        /// new array derived from it.
        /// </summary>
        readonly ObjectArray arr;
        ColorChooserExternalCmds(ObjectArray arr) { this.arr = arr; }
        public ColorChooserExternalCmds() : this(ObjectArray.ZERO) { }
        /// <summary>
        /// Shared empty list built on ObjectArray.ZERO; start from it and call add to build up a
        /// list.
        /// </summary>
        public readonly static ColorChooserExternalCmds EMPTY = new ColorChooserExternalCmds();
        public bool eq(ColorChooserExternalCmds obj) { return arr.Equals(obj.arr); }
        public override bool Equals(Object obj) { return obj is ColorChooserExternalCmds && eq((ColorChooserExternalCmds)obj); }
        public int size() { return arr.size(); }
        public ColorChooserExternalCmds add(ColorChooserExternalCmd elem)
        {
            // Null elements are rejected here, in put and in insert, so get never has to handle a
            // stored null itself.
            SchemaException.ensure(elem != null);
            return new ColorChooserExternalCmds(arr.add(elem));
        }
        public ColorChooserExternalCmds put(int i, ColorChooserExternalCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new ColorChooserExternalCmds(arr.put(i, elem));
        }
        public ColorChooserExternalCmds insert(int pos, ColorChooserExternalCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new ColorChooserExternalCmds(arr.insert(pos, elem));
        }
        public ColorChooserExternalCmds remove(int index) { return new ColorChooserExternalCmds(arr.remove(index)); }
        public ColorChooserExternalCmds move(int oldpos, int newpos) { return new ColorChooserExternalCmds(arr.move(oldpos, newpos)); }
        /// <summary>
        /// Appends the elements of obj one at a time through add, so each step yields a fresh
        /// wrapper and the receiver is unchanged; for example [a, b].concat([c]) goes from [a, b]
        /// to [a, b, c]. Because obj is immutable, its size stays fixed during the loop, so
        /// concatenating a list with itself doubles it and the loop still ends.
        /// </summary>
        public ColorChooserExternalCmds concat(ColorChooserExternalCmds obj)
        {
            ColorChooserExternalCmds ret = this;
            for (int i = 0; i < obj.size(); i++)
            {
                ret = ret.add(obj.get(i));
            }
            return ret;
        }
        public ColorChooserExternalCmd get(int ix) { return (ColorChooserExternalCmd)arr.get(ix); }
        public int find(ColorChooserExternalCmd elem) { return arr.find(elem); }
        /// <summary>
        /// Puts the elements between brackets with ", " between neighbours and none after the last,
        /// so two elements give "[x, y]" and an empty list gives "[]".
        /// </summary>
        public override String ToString()
        {
            StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("[");
            for (int i = 0; i < size(); i++) {
                buf.Append(get(i));
                if (i < size() - 1) buf.Append(", ");
            }
            buf.Append("]");
            return buf.ToString();
        }
        /// <summary>
        /// The hash comes from the wrapped array, which matches eq, since eq also compares the
        /// arrays.
        /// </summary>
        public override int GetHashCode() { return arr.GetHashCode(); }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
