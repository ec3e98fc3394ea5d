/*
 * Models a keyboard key as an immutable tagged union with 29 variants. Tags 0 to 27 are named
 * keys: Enter, editing keys, navigation and arrow keys, Spacebar, F1 to F12 and the context-menu
 * key. Tag 28 is an ordinary key that carries a non-null string. Each named key exists as one
 * shared static instance that its create* factory returns, while createOrdinary builds a new
 * instance on every call. Callers test the tag with an is* method before reading the string with
 * asOrdinary, and match, matchUnpack, ToString, equality and the cached hash all dispatch on the
 * same tag.
 */
using System;
namespace seeshell {
    namespace types {
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
        public class SpecialKey : schema.runtime.datatypes.ImmObject {
            /// <summary>
            /// Payload: null for every named key and a non-null string for an ordinary key.
            /// </summary>
            readonly Object value;
            /// <summary>
            /// A tag from 0 to 28. Each is* test compares it against the same literal number a
            /// constant below is built with, so a constant and its test must change together.
            /// </summary>
            readonly int variant;
            const int TYPE_HASH = 995482374;
            /// <summary>
            /// Cached hash; 0 means not yet computed.
            /// </summary>
            int hash;
            /// <summary>
            /// Shared instances, created once during class initialisation. The named create*
            /// methods return these, so two Enter keys are the same reference.
            /// </summary>
            static readonly SpecialKey CONST_ENTER = new SpecialKey(0);
            static readonly SpecialKey CONST_INSERT = new SpecialKey(1);
            static readonly SpecialKey CONST_DELETE = new SpecialKey(2);
            static readonly SpecialKey CONST_BACKSPACE = new SpecialKey(3);
            static readonly SpecialKey CONST_TAB = new SpecialKey(4);
            static readonly SpecialKey CONST_ESCAPE = new SpecialKey(5);
            static readonly SpecialKey CONST_HOME = new SpecialKey(6);
            static readonly SpecialKey CONST_END = new SpecialKey(7);
            static readonly SpecialKey CONST_PAGEUP = new SpecialKey(8);
            static readonly SpecialKey CONST_PAGEDOWN = new SpecialKey(9);
            static readonly SpecialKey CONST_LEFT = new SpecialKey(10);
            static readonly SpecialKey CONST_RIGHT = new SpecialKey(11);
            static readonly SpecialKey CONST_UP = new SpecialKey(12);
            static readonly SpecialKey CONST_DOWN = new SpecialKey(13);
            static readonly SpecialKey CONST_SPACEBAR = new SpecialKey(14);
            /// <summary>
            /// The function keys F1 to F12 take the consecutive tags 15 to 26.
            /// </summary>
            static readonly SpecialKey CONST_F1 = new SpecialKey(15);
            static readonly SpecialKey CONST_F2 = new SpecialKey(16);
            static readonly SpecialKey CONST_F3 = new SpecialKey(17);
            static readonly SpecialKey CONST_F4 = new SpecialKey(18);
            static readonly SpecialKey CONST_F5 = new SpecialKey(19);
            static readonly SpecialKey CONST_F6 = new SpecialKey(20);
            static readonly SpecialKey CONST_F7 = new SpecialKey(21);
            static readonly SpecialKey CONST_F8 = new SpecialKey(22);
            static readonly SpecialKey CONST_F9 = new SpecialKey(23);
            static readonly SpecialKey CONST_F10 = new SpecialKey(24);
            static readonly SpecialKey CONST_F11 = new SpecialKey(25);
            static readonly SpecialKey CONST_F12 = new SpecialKey(26);
            static readonly SpecialKey CONST_CONTEXTMENU = new SpecialKey(27);
            /// <summary>
            /// Named-key constructor; it leaves value null, which eq and GetHashCode treat as a key
            /// with no payload.
            /// </summary>
            SpecialKey(int variant) {
                hash = 0;
                this.variant = variant;
                value = null;
            }
            /// <summary>
            /// Payload constructor, used only by createOrdinary; a null string fails the ensure
            /// check.
            /// </summary>
            SpecialKey(int variant, Object value) {
                hash = 0;
                schema.runtime.err.SchemaException.ensure(value != null);
                this.variant = variant;
                this.value = value;
            }
            /// <summary>
            /// Returns the shared instance instead of allocating a new one, as every named factory
            /// below does.
            /// </summary>
            public static SpecialKey createEnter() {
                return CONST_ENTER;
            }
            public static SpecialKey createInsert() {
                return CONST_INSERT;
            }
            public static SpecialKey createDelete() {
                return CONST_DELETE;
            }
            public static SpecialKey createBackspace() {
                return CONST_BACKSPACE;
            }
            public static SpecialKey createTab() {
                return CONST_TAB;
            }
            public static SpecialKey createEscape() {
                return CONST_ESCAPE;
            }
            public static SpecialKey createHome() {
                return CONST_HOME;
            }
            public static SpecialKey createEnd() {
                return CONST_END;
            }
            public static SpecialKey createPageUp() {
                return CONST_PAGEUP;
            }
            public static SpecialKey createPageDown() {
                return CONST_PAGEDOWN;
            }
            public static SpecialKey createLeft() {
                return CONST_LEFT;
            }
            public static SpecialKey createRight() {
                return CONST_RIGHT;
            }
            public static SpecialKey createUp() {
                return CONST_UP;
            }
            public static SpecialKey createDown() {
                return CONST_DOWN;
            }
            public static SpecialKey createSpacebar() {
                return CONST_SPACEBAR;
            }
            public static SpecialKey createF1() {
                return CONST_F1;
            }
            public static SpecialKey createF2() {
                return CONST_F2;
            }
            public static SpecialKey createF3() {
                return CONST_F3;
            }
            public static SpecialKey createF4() {
                return CONST_F4;
            }
            public static SpecialKey createF5() {
                return CONST_F5;
            }
            public static SpecialKey createF6() {
                return CONST_F6;
            }
            public static SpecialKey createF7() {
                return CONST_F7;
            }
            public static SpecialKey createF8() {
                return CONST_F8;
            }
            public static SpecialKey createF9() {
                return CONST_F9;
            }
            public static SpecialKey createF10() {
                return CONST_F10;
            }
            public static SpecialKey createF11() {
                return CONST_F11;
            }
            public static SpecialKey createF12() {
                return CONST_F12;
            }
            public static SpecialKey createContextMenu() {
                return CONST_CONTEXTMENU;
            }
            /// <summary>
            /// Uses tag 28 and allocates on each call, so ordinary keys are equal through eq by
            /// their string, not by reference; a null string throws in the constructor.
            /// </summary>
            public static SpecialKey createOrdinary(String value) {
                return new SpecialKey(28, value);
            }
            /// <summary>
            /// Each is* test compares the tag with the number its constant was built with; for
            /// example, isEnter matches tag 0 and isContextMenu matches tag 27.
            /// </summary>
            public virtual Boolean isEnter() {
                return variant == 0;
            }
            public virtual Boolean isInsert() {
                return variant == 1;
            }
            public virtual Boolean isDelete() {
                return variant == 2;
            }
            public virtual Boolean isBackspace() {
                return variant == 3;
            }
            public virtual Boolean isTab() {
                return variant == 4;
            }
            public virtual Boolean isEscape() {
                return variant == 5;
            }
            public virtual Boolean isHome() {
                return variant == 6;
            }
            public virtual Boolean isEnd() {
                return variant == 7;
            }
            public virtual Boolean isPageUp() {
                return variant == 8;
            }
            public virtual Boolean isPageDown() {
                return variant == 9;
            }
            public virtual Boolean isLeft() {
                return variant == 10;
            }
            public virtual Boolean isRight() {
                return variant == 11;
            }
            public virtual Boolean isUp() {
                return variant == 12;
            }
            public virtual Boolean isDown() {
                return variant == 13;
            }
            public virtual Boolean isSpacebar() {
                return variant == 14;
            }
            public virtual Boolean isF1() {
                return variant == 15;
            }
            public virtual Boolean isF2() {
                return variant == 16;
            }
            public virtual Boolean isF3() {
                return variant == 17;
            }
            public virtual Boolean isF4() {
                return variant == 18;
            }
            public virtual Boolean isF5() {
                return variant == 19;
            }
            public virtual Boolean isF6() {
                return variant == 20;
            }
            public virtual Boolean isF7() {
                return variant == 21;
            }
            public virtual Boolean isF8() {
                return variant == 22;
            }
            public virtual Boolean isF9() {
                return variant == 23;
            }
            public virtual Boolean isF10() {
                return variant == 24;
            }
            public virtual Boolean isF11() {
                return variant == 25;
            }
            public virtual Boolean isF12() {
                return variant == 26;
            }
            public virtual Boolean isContextMenu() {
                return variant == 27;
            }
            /// <summary>
            /// Tag 28 is the only variant that carries a payload.
            /// </summary>
            public virtual Boolean isOrdinary() {
                return variant == 28;
            }
            /// <summary>
            /// Fails through ensure unless the key is ordinary, then casts the stored payload back
            /// to String.
            /// </summary>
            public virtual String asOrdinary() {
                schema.runtime.err.SchemaException.ensure(isOrdinary());
                return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
            }
            /// <summary>
            /// True exactly for tags 0 to 27, the keys with no payload; match and matchUnpack share
            /// this test.
            /// </summary>
            Boolean isNamedKey() {
                return isEnter() || isInsert() || isDelete() || isBackspace() || isTab()
                    || isEscape() || isHome() || isEnd() || isPageUp() || isPageDown()
                    || isLeft() || isRight() || isUp() || isDown() || isSpacebar()
                    || isF1() || isF2() || isF3() || isF4() || isF5() || isF6()
                    || isF7() || isF8() || isF9() || isF10() || isF11() || isF12()
                    || isContextMenu();
            }
            /// <summary>
            /// Returns for every named or ordinary key and throws an error built from this key for
            /// any other tag.
            /// </summary>
            public virtual void match() {
                if (isNamedKey() || isOrdinary()) {
                    return;
                }
                throw ocean.common.Err.errM(this);
            }
            /// <summary>
            /// For an ordinary key this also reads the string through asOrdinary, so its tag check
            /// and cast run; named keys have nothing to unpack.
            /// </summary>
            public virtual void matchUnpack() {
                if (isNamedKey()) {
                    return;
                }
                if (isOrdinary()) {
                    asOrdinary();
                    return;
                }
                throw ocean.common.Err.errM(this);
            }
            /// <summary>
            /// Tests each tag in order and returns its name, such as pageUp or f5. An ordinary key
            /// prints its string inside ordinary(...), so the string a gives ordinary(a).
            /// </summary>
            public override String ToString() {
                if (isEnter()) return "enter";
                if (isInsert()) return "insert";
                if (isDelete()) return "delete";
                if (isBackspace()) return "backspace";
                if (isTab()) return "tab";
                if (isEscape()) return "escape";
                if (isHome()) return "home";
                if (isEnd()) return "end";
                if (isPageUp()) return "pageUp";
                if (isPageDown()) return "pageDown";
                if (isLeft()) return "left";
                if (isRight()) return "right";
                if (isUp()) return "up";
                if (isDown()) return "down";
                if (isSpacebar()) return "spacebar";
                if (isF1()) return "f1";
                if (isF2()) return "f2";
                if (isF3()) return "f3";
                if (isF4()) return "f4";
                if (isF5()) return "f5";
                if (isF6()) return "f6";
                if (isF7()) return "f7";
                if (isF8()) return "f8";
                if (isF9()) return "f9";
                if (isF10()) return "f10";
                if (isF11()) return "f11";
                if (isF12()) return "f12";
                if (isContextMenu()) return "contextMenu";
                if (isOrdinary()) return "ordinary(" + asOrdinary() + ")";
                // Reached only for a tag outside 0 to 28.
                throw schema.runtime.err.SchemaException.err();
            }
            /// <summary>
            /// Two keys are equal when their tags match and either both carry no value or their
            /// strings are equal; shared named instances already return true at the reference
            /// check.
            /// </summary>
            public virtual Boolean eq(SpecialKey obj) {
                if (obj == null) {
                    return false;
                }
                if ((Object)this == (Object)obj) {
                    return true;
                }
                if (variant != obj.variant) {
                    return false;
                }
                if (value == null) {
                    return obj.value == null;
                }
                return obj.value != null && value.Equals(obj.value);
            }
            /// <summary>
            /// Null and objects of any other type compare unequal.
            /// </summary>
            public override Boolean Equals(Object obj) {
                return obj is SpecialKey && eq((SpecialKey)obj);
            }
            /// <summary>
            /// Combines a tag term with either the string hash or TYPE_HASH. For example, an
            /// ordinary key has tag 28, so its term is 28*(28-79)+1601 = 173, which is then XORed
            /// with the string's hash. Enter has tag 0, which gives 1601 XOR TYPE_HASH. A result of
            /// 0 is replaced by TYPE_HASH so it is not taken for the not-yet-computed marker.
            /// </summary>
            public override int GetHashCode() {
                if (hash == 0) {
                    int h = variant * (variant - 79) + 1601;
                    if (value != null) {
                        // Only ordinary keys reach this branch, because createOrdinary is the only
                        // path that sets value.
                        h ^= value is String
                            ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value)
                            : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                    } else {
                        h ^= TYPE_HASH;
                    }
                    hash = h != 0 ? h : TYPE_HASH;
                }
                return hash;
            }
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }
    }
}
