/*
 * Models a mouse button as one of two immutable shared values, left or right, handed out by the
 * static factories. Every query, the text form, equality and the hash derive from the variant
 * number alone, and match and ToString throw only for a variant that is neither 0 nor 1.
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
    /// Enumeration with two fixed members, left (0) and right (1), each shared as a single
    /// instance.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MouseButton : ImmObject {
        /// <summary>
        /// XORed into the base hash so that left and right hash differently from the same variant
        /// numbers in the other enumerations here.
        /// </summary>
        private const int TYPE_HASH = 2016159767;
        /// <summary>
        /// Built once at class initialization; both factories return these references, so no
        /// further MouseButton is created.
        /// </summary>
        private static readonly seeshell.types.MouseButton CONST_LEFT = new seeshell.types.MouseButton(0);
        private static readonly seeshell.types.MouseButton CONST_RIGHT = new seeshell.types.MouseButton(1);
        private readonly int variant;

        private MouseButton(int variant1) {
            this.variant = variant1;
        }

        public static seeshell.types.MouseButton createLeft() {
            return CONST_LEFT;
        }

        public static seeshell.types.MouseButton createRight() {
            return CONST_RIGHT;
        }

        /// <summary>
        /// Throws through Err.errM when the variant is neither left nor right.
        /// </summary>
        public virtual void match() {
            if (this.isLeft()) {
            }
            else {
                if (this.isRight()) {
                }
                else {
                    throw Err.errM(this);
                }
            }
        }

        public virtual bool isLeft() {
            return (this.variant == 0 ? true : false);
        }

        public virtual bool isRight() {
            return (this.variant == 1 ? true : false);
        }

        /// <summary>
        /// Checks left before right, as match does; the throw needs a variant other than 0 or 1.
        /// </summary>
        public override string ToString() {
            if (this.isLeft()) {
                return ("left");
            }
            if (this.isRight()) {
                return ("right");
            }
            throw SchemaException.err();
        }

        public virtual bool eq(seeshell.types.MouseButton obj) {
            if (obj == null) {
                return false;
            }
            if (this.variant == obj.variant) {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// A null or any other type yields false before eq runs.
        /// </summary>
        public override bool Equals(Object obj) {
            return (((obj is seeshell.types.MouseButton)) && this.eq(((seeshell.types.MouseButton)obj)) ? true : false);
        }

        public override int GetHashCode() {
            // Worked example: left hashes from 1601 and right from 1523, each XORed with
            // TYPE_HASH.
            int hashValue = this.variant * (this.variant - 79) + 1601;
            // XOR with one fixed constant keeps 1601 and 1523 apart.
            hashValue = hashValue ^ TYPE_HASH;
            return (hashValue);
        }

        [JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            Object obj = this;
            Object obj2 = ObjectImpl.clone(obj);
            return (base.MemberwiseClone());
        }
    };
};
