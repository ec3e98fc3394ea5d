/*
 * Holds one mouse event as an immutable value made of three modifier flags, a gesture and a
 * location, all fixed at construction. Instances come from create, which null-checks the gesture
 * and location, or from the set methods, which copy every field into a new object with just one
 * changed. Equality compares all five fields, the two object fields through their own eq. The hash
 * is derived from the same fields and cached on first use. ToString renders the fields in
 * declaration order and nests the gesture's and location's own text.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using ocean.common;

namespace seeshell.types {

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MouseEvent : ImmObject {
        /// <summary>
        /// Seed for the hash. It is also stored in place of a computed hash of zero, because zero
        /// in the cache field means not yet computed.
        /// </summary>
        private const int TYPE_HASH = -1317650155;
        /// <summary>
        /// Cache for GetHashCode. It is zero until the first call and never zero afterwards, and it
        /// is the only field written after construction.
        /// </summary>
        private int hash;
        private readonly bool alt;
        private readonly bool ctrl;
        private readonly bool shift;
        private readonly seeshell.types.MouseGesture gesture;
        private readonly seeshell.types.Point loc;

        /// <summary>
        /// Private, so every instance is made through create or a set method. It stores its
        /// arguments without checking them.
        /// </summary>
        private MouseEvent(bool alt1, bool ctrl1, bool shift1, seeshell.types.MouseGesture gesture1, seeshell.types.Point loc1) {
            this.hash = 0;
            this.alt = alt1;
            this.ctrl = ctrl1;
            this.shift = shift1;
            this.gesture = gesture1;
            this.loc = loc1;
        }

        public static seeshell.types.MouseEvent create(bool alt, bool ctrl, bool shift, seeshell.types.MouseGesture gesture, seeshell.types.Point loc) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // The null tests on gesture and location are passed to SchemaException.ensure.
            // GetHashCode later calls GetHashCode on both fields without a null test of its own.
            SchemaException.ensure((gesture != null));
            SchemaException.ensure((loc != null));
            return (new MouseEvent(alt, ctrl, shift, gesture, loc));
        }

        public virtual bool getAlt() {
            return (this.alt);
        }

        public virtual bool getCtrl() {
            return (this.ctrl);
        }

        public virtual bool getShift() {
            return (this.shift);
        }

        public virtual seeshell.types.MouseGesture getGesture() {
            return (this.gesture);
        }

        public virtual seeshell.types.Point getLoc() {
            return (this.loc);
        }

        /// <summary>
        /// Each setter leaves this object unchanged and returns a copy that differs in one field.
        /// For example, setAlt(true) on an event whose alt is false gives a new event with alt true
        /// and the same ctrl, shift, gesture and loc.
        /// </summary>
        public virtual seeshell.types.MouseEvent setAlt(bool alt) {
            SchemaException.ensure(true);
            return (new MouseEvent(alt, ctrl, shift, gesture, loc));
        }

        public virtual seeshell.types.MouseEvent setCtrl(bool ctrl) {
            SchemaException.ensure(true);
            return (new MouseEvent(alt, ctrl, shift, gesture, loc));
        }

        public virtual seeshell.types.MouseEvent setShift(bool shift) {
            SchemaException.ensure(true);
            return (new MouseEvent(alt, ctrl, shift, gesture, loc));
        }

        /// <summary>
        /// Same null test as in create, applied to the one field being replaced.
        /// </summary>
        public virtual seeshell.types.MouseEvent setGesture(seeshell.types.MouseGesture gesture) {
            SchemaException.ensure((gesture != null));
            return (new MouseEvent(alt, ctrl, shift, gesture, loc));
        }

        public virtual seeshell.types.MouseEvent setLoc(seeshell.types.Point loc) {
            SchemaException.ensure((loc != null));
            return (new MouseEvent(alt, ctrl, shift, gesture, loc));
        }

        /// <summary>
        /// A null argument, or one of another type, fails the is test and yields false before eq
        /// runs.
        /// </summary>
        public override bool Equals(Object obj) {
            return (((obj is seeshell.types.MouseEvent)) && this.eq(((seeshell.types.MouseEvent)obj)) ? true : false);
        }

        /// <summary>
        /// Tests null first, then reference identity as a shortcut, then all five fields. The
        /// &amp;&amp; chain stops at the first field that differs.
        /// </summary>
        public virtual bool eq(seeshell.types.MouseEvent obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return (true);
            }
            if ((((MouseEvent.eqAlt(this, obj) && MouseEvent.eqCtrl(this, obj)) && MouseEvent.eqShift(this, obj)) && MouseEvent.eqGesture(this, obj)) && MouseEvent.eqLoc(this, obj)) {
                return (true);
            }
            return (false);
        }

        private static bool eqAlt(seeshell.types.MouseEvent o1, seeshell.types.MouseEvent o2) {
            bool v1 = o1.getAlt();
            bool v2 = o2.getAlt();
            if (v1 == v2) {
                return (true);
            }
            return (false);
        }

        private static bool eqCtrl(seeshell.types.MouseEvent o1, seeshell.types.MouseEvent o2) {
            bool v1 = o1.getCtrl();
            bool v2 = o2.getCtrl();
            if (v1 == v2) {
                return (true);
            }
            return (false);
        }

        private static bool eqShift(seeshell.types.MouseEvent o1, seeshell.types.MouseEvent o2) {
            bool v1 = o1.getShift();
            bool v2 = o2.getShift();
            if (v1 == v2) {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Two nulls count as equal and one null as unequal. Otherwise the gesture's own eq
        /// decides, so the comparison is by value and not by reference.
        /// </summary>
        private static bool eqGesture(seeshell.types.MouseEvent o1, seeshell.types.MouseEvent o2) {
            seeshell.types.MouseGesture v1 = o1.getGesture();
            seeshell.types.MouseGesture v2 = o2.getGesture();
            if (v1 == null) {
                if (v2 == null) {
                    return (true);
                }
                return (false);
            }
            if (v2 == null) {
                return (false);
            }
            if (v1.eq(v2)) {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Same null handling as eqGesture, with Point.eq comparing x and y.
        /// </summary>
        private static bool eqLoc(seeshell.types.MouseEvent o1, seeshell.types.MouseEvent o2) {
            seeshell.types.Point v1 = o1.getLoc();
            seeshell.types.Point v2 = o2.getLoc();
            if (v1 == null) {
                if (v2 == null) {
                    return (true);
                }
                return (false);
            }
            if (v2 == null) {
                return (false);
            }
            if (v1.eq(v2)) {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// For alt true, ctrl and shift false and loc at (5, 9), the result is {alt=true,
        /// ctrl=false, shift=false, gesture=G, loc={x=5, y=9}}. Here G is the gesture's own
        /// ToString text, which the Object casts select.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("alt=");
            sb.append(this.getAlt());
            sb.append(", ");
            sb.append("ctrl=");
            sb.append(this.getCtrl());
            sb.append(", ");
            sb.append("shift=");
            sb.append(this.getShift());
            sb.append(", ");
            sb.append("gesture=");
            sb.append((Object)this.getGesture());
            sb.append(", ");
            sb.append("loc=");
            sb.append((Object)this.getLoc());
            sb.append("}");
            return (sb.ToString());
        }

        /// <summary>
        /// Computed once, then cached. Each flag XORs in one of two constants chosen by its value,
        /// and each object field XORs in its own hash plus an offset. A result of zero is replaced
        /// by TYPE_HASH, so the zero test above keeps meaning not computed.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int v = MouseEvent.TYPE_HASH;
                v = v ^ ((!this.alt ? -1227371098 : 1227371097));
                v = v ^ ((!this.ctrl ? 606134340 : -606134341));
                v = v ^ ((!this.shift ? 1595885261 : -1595885262));
                v = v ^ (this.gesture.GetHashCode() + 1816215033);
                v = v ^ (this.loc.GetHashCode() + 1227381744);
                this.hash = (v != 0 ? v : MouseEvent.TYPE_HASH);
            }
            return (this.hash);
        }

        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone, so the copy shares the gesture and loc
        /// objects and carries over the cached hash.
        /// </summary>
        [JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            Object obj = this;
            Object obj2 = ObjectImpl.clone(obj);
            return (base.MemberwiseClone());
        }
    };
};
