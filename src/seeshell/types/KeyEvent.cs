/*
 * Models a key action as one of three immutable values, down, up or typed, each held as a single
 * shared instance that the static factories return. The variant number 0, 1 or 2 decides every
 * query, the text form, equality and the hash, so two KeyEvent objects are equal exactly when
 * their variants match. match and ToString test the variants in the same order and throw only for
 * an unknown variant number.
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
    /// Enumeration with three fixed members; the private constructor means only the three shared
    /// instances below ever exist.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class KeyEvent : ImmObject {
        /// <summary>
        /// XORed into the hash so that a KeyEvent and a value of another enumeration here with the
        /// same variant number, which share the same base formula, end up with different hashes.
        /// </summary>
        private const int TYPE_HASH = 541813659;
        /// <summary>
        /// Created once when the class is initialized; every factory call returns the same
        /// reference, so values from the factories also compare equal by reference.
        /// </summary>
        private static readonly seeshell.types.KeyEvent CONST_DOWN = new seeshell.types.KeyEvent(0);
        private static readonly seeshell.types.KeyEvent CONST_UP = new seeshell.types.KeyEvent(1);
        private static readonly seeshell.types.KeyEvent CONST_TYPED = new seeshell.types.KeyEvent(2);
        private readonly int variant;

        private KeyEvent(int variant1) {
            this.variant = variant1;
        }

        public static seeshell.types.KeyEvent createDown() {
            return CONST_DOWN;
        }

        public static seeshell.types.KeyEvent createUp() {
            return CONST_UP;
        }

        public static seeshell.types.KeyEvent createTyped() {
            return CONST_TYPED;
        }

        /// <summary>
        /// Does nothing for a known variant; its only observable effect is the exception from
        /// Err.errM when the variant is not 0, 1 or 2.
        /// </summary>
        public virtual void match() {
            if (this.isDown()) {
            }
            else {
                if (this.isUp()) {
                }
                else {
                    if (this.isTyped()) {
                    }
                    else {
                        throw Err.errM(this);
                    }
                }
            }
        }

        /// <summary>
        /// Variant 0 is down, 1 is up, 2 is typed; these numbers also feed the hash.
        /// </summary>
        public virtual bool isDown() {
            return (this.variant == 0 ? true : false);
        }

        public virtual bool isUp() {
            return (this.variant == 1 ? true : false);
        }

        public virtual bool isTyped() {
            return (this.variant == 2 ? true : false);
        }

        public override string ToString() {
            if (this.isDown()) {
                return ("down");
            }
            if (this.isUp()) {
                return ("up");
            }
            if (this.isTyped()) {
                return ("typed");
            }
            throw SchemaException.err();
        }

        public virtual bool eq(seeshell.types.KeyEvent obj) {
            if (obj == null) {
                return false;
            }
            // Equality compares only the variant, so distinct references with the same variant
            // compare equal.
            if (this.variant == obj.variant) {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// A null or non-KeyEvent argument fails the type test first, so eq is only reached with a
        /// KeyEvent.
        /// </summary>
        public override bool Equals(Object obj) {
            return (((obj is seeshell.types.KeyEvent)) && this.eq(((seeshell.types.KeyEvent)obj)) ? true : false);
        }

        public override int GetHashCode() {
            // Worked example: variant 0 gives 0*(0-79)+1601 = 1601, variant 1 gives 1*(-78)+1601 =
            // 1523, and variant 2 gives 2*(-77)+1601 = 1447, before the XOR with TYPE_HASH.
            int hashValue = this.variant * (this.variant - 79) + 1601;
            // XOR with one fixed constant maps distinct inputs to distinct outputs, so the three
            // variants keep distinct hashes.
            hashValue = hashValue ^ TYPE_HASH;
            return (hashValue);
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            Object obj = this;
            Object obj2 = ObjectImpl.clone(obj);
            return (base.MemberwiseClone());
        }
    };
};
