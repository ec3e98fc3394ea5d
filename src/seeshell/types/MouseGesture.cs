/*
 * Models a mouse gesture as a tagged union of eleven variants: seven without data are shared
 * constants, while multiclick, drag start, drag move and drag end are built fresh per call with a
 * payload held in value. The variant number selects the kind; the isX tests read it, and the asX
 * accessors check it before casting value to the payload type. Equality compares the variant and
 * then the payloads by Equals, and the hash is computed from the same two parts on first use and
 * cached. match checks the variant only, whereas matchUnpack also pulls out each payload.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using ocean.common;

namespace seeshell.types {

    /// <summary>
    /// Tagged union: variants without a payload are shared constants, while variants 5 to 8 carry a
    /// non-null payload in value.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MouseGesture : ImmObject {
        /// <summary>
        /// Mixed into the hash only for variants without a payload; payload variants use the
        /// payload's hash instead.
        /// </summary>
        private const int TYPE_HASH = 2054977796;
        /// <summary>
        /// Cached hash, where 0 means not yet computed; it is not readonly because GetHashCode
        /// fills it on first call, including on the shared constants.
        /// </summary>
        private int hash;
        /// <summary>
        /// These constants are created once at class initialization and returned by the matching
        /// factories, so each payload-free gesture exists as a single object.
        /// </summary>
        private static readonly seeshell.types.MouseGesture CONST_MOVE = new seeshell.types.MouseGesture(0);
        private static readonly seeshell.types.MouseGesture CONST_LEFTCLICK = new seeshell.types.MouseGesture(1);
        private static readonly seeshell.types.MouseGesture CONST_RIGHTCLICK = new seeshell.types.MouseGesture(2);
        private static readonly seeshell.types.MouseGesture CONST_MIDDLECLICK = new seeshell.types.MouseGesture(3);
        private static readonly seeshell.types.MouseGesture CONST_DOUBLECLICK = new seeshell.types.MouseGesture(4);
        /// <summary>
        /// Enter and leave take numbers 9 and 10 because 5 to 8 belong to the payload variants,
        /// which have no shared constant.
        /// </summary>
        private static readonly seeshell.types.MouseGesture CONST_ENTER = new seeshell.types.MouseGesture(9);
        private static readonly seeshell.types.MouseGesture CONST_LEAVE = new seeshell.types.MouseGesture(10);
        /// <summary>
        /// Numbers 0 to 4 and 9 to 10 are payload-free, and 5 to 8 carry a payload; every isX test
        /// compares against one of these numbers.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Holds a boxed java.lang.Integer for multiclick, a MouseButton for drag start and drag
        /// end, and a Drag for drag move; null for every payload-free variant.
        /// </summary>
        private readonly Object value;

        /// <summary>
        /// Used only for the payload-free constants, so value stays null for them.
        /// </summary>
        private MouseGesture(int variant1) {
            this.hash = 0;
            this.variant = variant1;
            this.value = null;
        }

        private MouseGesture(int variant1, Object value1) {
            this.hash = 0;
            // Every payload variant requires a non-null value, so createDragStart, createDragMove
            // and createDragEnd throw on a null argument.
            SchemaException.ensure((value1 != null));
            this.variant = variant1;
            this.value = value1;
        }

        /// <summary>
        /// Returns the shared constant rather than a new object, as do the other payload-free
        /// factories.
        /// </summary>
        public static seeshell.types.MouseGesture createMove() {
            return CONST_MOVE;
        }

        public static seeshell.types.MouseGesture createLeftClick() {
            return CONST_LEFTCLICK;
        }

        public static seeshell.types.MouseGesture createRightClick() {
            return CONST_RIGHTCLICK;
        }

        public static seeshell.types.MouseGesture createMiddleClick() {
            return CONST_MIDDLECLICK;
        }

        public static seeshell.types.MouseGesture createDoubleClick() {
            return CONST_DOUBLECLICK;
        }

        /// <summary>
        /// Any int is accepted, including zero and negative counts; only the boxing happens here.
        /// </summary>
        public static seeshell.types.MouseGesture createMulticlick(int value) {
            // The int is boxed as java.lang.Integer; asMulticlick unboxes it back.
            return (new MouseGesture(5, new java.lang.Integer(value)));
        }

        /// <summary>
        /// Drag start and drag end both carry a MouseButton and differ only in variant number, 6
        /// versus 8.
        /// </summary>
        public static seeshell.types.MouseGesture createDragStart(seeshell.types.MouseButton value) {
            return (new MouseGesture(6, value));
        }

        /// <summary>
        /// A new object is made per call, so payload variants are compared by eq rather than by
        /// reference.
        /// </summary>
        public static seeshell.types.MouseGesture createDragMove(seeshell.types.Drag value) {
            return (new MouseGesture(7, value));
        }

        public static seeshell.types.MouseGesture createDragEnd(seeshell.types.MouseButton value) {
            return (new MouseGesture(8, value));
        }

        public static seeshell.types.MouseGesture createEnter() {
            return CONST_ENTER;
        }

        public static seeshell.types.MouseGesture createLeave() {
            return CONST_LEAVE;
        }

        /// <summary>
        /// Each isX test is a single comparison of variant, so exactly one of them is true for any
        /// object the factories create.
        /// </summary>
        public virtual bool isMove() {
            return (this.variant == 0 ? true : false);
        }

        public virtual bool isLeftClick() {
            return (this.variant == 1 ? true : false);
        }

        public virtual bool isRightClick() {
            return (this.variant == 2 ? true : false);
        }

        public virtual bool isMiddleClick() {
            return (this.variant == 3 ? true : false);
        }

        public virtual bool isDoubleClick() {
            return (this.variant == 4 ? true : false);
        }

        public virtual bool isMulticlick() {
            return (this.variant == 5 ? true : false);
        }

        /// <summary>
        /// Throws through SchemaException.ensure unless this is a multiclick. The same rule applies
        /// to each asX accessor.
        /// </summary>
        public virtual int asMulticlick() {
            SchemaException.ensure(this.isMulticlick());
            // The cast holds because createMulticlick is the only way to make variant 5 and it
            // always stores a java.lang.Integer.
            return (((java.lang.Integer)this.value).intValue());
        }

        public virtual bool isDragStart() {
            return (this.variant == 6 ? true : false);
        }

        public virtual seeshell.types.MouseButton asDragStart() {
            SchemaException.ensure(this.isDragStart());
            // Value is a MouseButton here since only createDragStart builds variant 6.
            return ((seeshell.types.MouseButton)this.value);
        }

        public virtual bool isDragMove() {
            return (this.variant == 7 ? true : false);
        }

        public virtual seeshell.types.Drag asDragMove() {
            SchemaException.ensure(this.isDragMove());
            // The check runs before the cast, so calling this on another variant throws from
            // ensure rather than failing the cast.
            return ((seeshell.types.Drag)this.value);
        }

        public virtual bool isDragEnd() {
            return (this.variant == 8 ? true : false);
        }

        public virtual seeshell.types.MouseButton asDragEnd() {
            SchemaException.ensure(this.isDragEnd());
            return ((seeshell.types.MouseButton)this.value);
        }

        public virtual bool isEnter() {
            return (this.variant == 9 ? true : false);
        }

        public virtual bool isLeave() {
            return (this.variant == 10 ? true : false);
        }

        /// <summary>
        /// Tests the variants in numeric order, 0 to 10, and does nothing for a known one; it
        /// throws through Err.errM only when the variant is none of the eleven.
        /// </summary>
        public virtual void match() {
            if (this.isMove()) {
            }
            else {
                if (this.isLeftClick()) {
                }
                else {
                    if (this.isRightClick()) {
                    }
                    else {
                        if (this.isMiddleClick()) {
                        }
                        else {
                            if (this.isDoubleClick()) {
                            }
                            else {
                                if (this.isMulticlick()) {
                                }
                                else {
                                    if (this.isDragStart()) {
                                    }
                                    else {
                                        if (this.isDragMove()) {
                                        }
                                        else {
                                            if (this.isDragEnd()) {
                                            }
                                            else {
                                                if (this.isEnter()) {
                                                }
                                                else {
                                                    if (this.isLeave()) {
                                                    }
                                                    else {
                                                        throw Err.errM(this);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike match, this also calls the accessor for each payload variant, so a wrong payload
        /// type fails here with an InvalidCastException.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isMove()) {
            }
            else {
                if (this.isLeftClick()) {
                }
                else {
                    if (this.isRightClick()) {
                    }
                    else {
                        if (this.isMiddleClick()) {
                        }
                        else {
                            if (this.isDoubleClick()) {
                            }
                            else {
                                if (this.isMulticlick()) {
                                    // The return value is discarded; the call is made for the
                                    // ensure check and the cast.
                                    this.asMulticlick();
                                }
                                else {
                                    if (this.isDragStart()) {
                                        this.asDragStart();
                                    }
                                    else {
                                        if (this.isDragMove()) {
                                            this.asDragMove();
                                        }
                                        else {
                                            if (this.isDragEnd()) {
                                                this.asDragEnd();
                                            }
                                            else {
                                                if (this.isEnter()) {
                                                }
                                                else {
                                                    if (this.isLeave()) {
                                                    }
                                                    else {
                                                        // Same fallback as match: reached only for an
                                                        // unknown variant.
                                                        throw Err.errM(this);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the variants in the same order as match; each payload-free variant returns a
        /// fixed name.
        /// </summary>
        public override string ToString() {
            if (this.isMove()) {
                return ("move");
            }
            if (this.isLeftClick()) {
                return ("leftClick");
            }
            if (this.isRightClick()) {
                return ("rightClick");
            }
            if (this.isMiddleClick()) {
                return ("middleClick");
            }
            if (this.isDoubleClick()) {
                return ("doubleClick");
            }
            if (this.isMulticlick()) {
                // Renders with the payload, for example multiclick(3).
                return (new java.lang.StringBuffer().append("multiclick(").append(this.asMulticlick()).append(")").ToString());
            }
            if (this.isDragStart()) {
                // The MouseButton payload is appended as an Object, so its own ToString supplies
                // the name, giving dragStart(left) or dragStart(right).
                return (new java.lang.StringBuffer().append("dragStart(").append((Object)this.asDragStart()).append(")").ToString());
            }
            if (this.isDragMove()) {
                return (new java.lang.StringBuffer().append("dragMove(").append((Object)this.asDragMove()).append(")").ToString());
            }
            if (this.isDragEnd()) {
                return (new java.lang.StringBuffer().append("dragEnd(").append((Object)this.asDragEnd()).append(")").ToString());
            }
            if (this.isEnter()) {
                return ("enter");
            }
            if (this.isLeave()) {
                return ("leave");
            }
            // Reached only for a variant outside 0 to 10.
            throw SchemaException.err();
        }

        /// <summary>
        /// Null is never equal; a multiclick with a different count or a drag with a different
        /// button is unequal even though the variant matches.
        /// </summary>
        public virtual bool eq(seeshell.types.MouseGesture obj) {
            if (obj == null) {
                return false;
            }
            // Same reference means equal without touching the payload, which covers every
            // comparison of a shared constant with itself.
            if (this == obj) {
                return (true);
            }
            // Equal when the variants match and the payloads are either both null or equal by
            // Equals, so two multiclick(2) values built separately compare equal.
            if (((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : (((obj.value != null) && this.value.Equals(obj.value))))) ? true : false) {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Rejects null and non-MouseGesture arguments before the typed eq is called.
        /// </summary>
        public override bool Equals(Object obj) {
            return (((obj is seeshell.types.MouseGesture)) && this.eq(((seeshell.types.MouseGesture)obj)) ? true : false);
        }

        public override int GetHashCode() {
            // Computed once and cached, since variant and value are readonly.
            if (this.hash == 0) {
                // Worked example: multiclick, variant 5, starts at 5*(-74)+1601 = 1231 and is
                // XORed with the Integer's hash; payload-free variants XOR with TYPE_HASH instead.
                int v = this.variant * (this.variant - 79) + 1601;
                // A payload variant mixes in the payload's hash, so dragStart(left) and
                // dragStart(right) differ only through the hash ObjectImpl.hashCode gives each
                // button.
                if ((this.value != null)) {
                    Object p = this.value;
                    // Strings are hashed through StringImpl and other payloads through ObjectImpl.
                    v = v ^ (!(p is string) ? ObjectImpl.hashCode(p) : StringImpl.hashCode(((string)p)));
                }
                else {
                    // Worked example: enter, variant 9, starts at 9*(-70)+1601 = 971 and leave,
                    // variant 10, at 911; the base values for 0 to 10 are all different, so
                    // payload-free variants keep distinct hashes after this XOR.
                    v = v ^ MouseGesture.TYPE_HASH;
                }
                // A result of 0 is replaced by TYPE_HASH so that the zero "not computed" marker is
                // never stored.
                this.hash = (v != 0 ? v : MouseGesture.TYPE_HASH);
            }
            return (this.hash);
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            Object obj = this;
            Object obj2 = ObjectImpl.clone(obj);
            return (base.MemberwiseClone());
        }
    };
};
