/*
 * Models a tree navigation direction as a tagged union. An integer variant picks the case, and an
 * object slot holds the payload for the two cases that carry one: a string for toChar and a
 * TreeNodePtr for index. The nine cases without a payload are shared static instances that their
 * factories return, while createToChar and createIndex build a new object on every call. Callers
 * test the case with the isX methods and read a payload only through asToChar or asIndex, which
 * check the variant first. Equality compares variant and payload, and the hash is built from both
 * and cached.
 */
namespace seeshell.tree.intf.types
{
    using System;
    using schema.runtime.err;
    using ocean.common;
    public class Direction : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1041377119;
        private int hash;
        /// <summary>
        /// Case tag: 0 to 7 for none, up, down, home, end, pageUp, pageDown and levelUp, 8 for
        /// toChar, 9 for index and 10 for all.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for variants 8 and 9; for every other variant the one-argument constructor sets
        /// it to null.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Singletons for the cases without a payload; the factories always return these same
        /// objects, so two such values are found equal by the reference check in eq before any
        /// field is compared.
        /// </summary>
        private static readonly seeshell.tree.intf.types.Direction CONST_NONE = new Direction(0);
        private static readonly seeshell.tree.intf.types.Direction CONST_UP = new Direction(1);
        private static readonly seeshell.tree.intf.types.Direction CONST_DOWN = new Direction(2);
        private static readonly seeshell.tree.intf.types.Direction CONST_HOME = new Direction(3);
        private static readonly seeshell.tree.intf.types.Direction CONST_END = new Direction(4);
        private static readonly seeshell.tree.intf.types.Direction CONST_PAGEUP = new Direction(5);
        private static readonly seeshell.tree.intf.types.Direction CONST_PAGEDOWN = new Direction(6);
        private static readonly seeshell.tree.intf.types.Direction CONST_LEVELUP = new Direction(7);
        private static readonly seeshell.tree.intf.types.Direction CONST_ALL = new Direction(10);
        private Direction(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Constructor for payload cases; the ensure rejects a null value, so createToChar(null) or
        /// createIndex(null) does not produce an instance.
        /// </summary>
        private Direction(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        public static seeshell.tree.intf.types.Direction createNone()
        {
            return CONST_NONE;
        }
        public static seeshell.tree.intf.types.Direction createUp()
        {
            return CONST_UP;
        }
        public static seeshell.tree.intf.types.Direction createDown()
        {
            return CONST_DOWN;
        }
        public static seeshell.tree.intf.types.Direction createHome()
        {
            return CONST_HOME;
        }
        public static seeshell.tree.intf.types.Direction createEnd()
        {
            return CONST_END;
        }
        public static seeshell.tree.intf.types.Direction createPageUp()
        {
            return CONST_PAGEUP;
        }
        public static seeshell.tree.intf.types.Direction createPageDown()
        {
            return CONST_PAGEDOWN;
        }
        public static seeshell.tree.intf.types.Direction createLevelUp()
        {
            return CONST_LEVELUP;
        }
        /// <summary>
        /// Builds a new instance on each call, so two calls with equal strings give distinct
        /// objects that eq still finds equal, because it compares the strings with Equals.
        /// </summary>
        public static seeshell.tree.intf.types.Direction createToChar(string value)
        {
            return new seeshell.tree.intf.types.Direction(8, value);
        }
        public static seeshell.tree.intf.types.Direction createIndex(seeshell.tree.intf.types.TreeNodePtr value)
        {
            return new seeshell.tree.intf.types.Direction(9, value);
        }
        public static seeshell.tree.intf.types.Direction createAll()
        {
            return CONST_ALL;
        }
        public virtual bool isNone()
        {
            return (this.variant == 0);
        }
        public virtual bool isUp()
        {
            return (this.variant == 1);
        }
        public virtual bool isDown()
        {
            return (this.variant == 2);
        }
        public virtual bool isHome()
        {
            return (this.variant == 3);
        }
        public virtual bool isEnd()
        {
            return (this.variant == 4);
        }
        public virtual bool isPageUp()
        {
            return (this.variant == 5);
        }
        public virtual bool isPageDown()
        {
            return (this.variant == 6);
        }
        public virtual bool isLevelUp()
        {
            return (this.variant == 7);
        }
        public virtual bool isToChar()
        {
            return (this.variant == 8);
        }
        /// <summary>
        /// The ensure on the variant means a call on any other case does not return the slot
        /// contents.
        /// </summary>
        public virtual string asToChar()
        {
            SchemaException.ensure(this.isToChar());
            return ((string)this.value);
        }
        public virtual bool isIndex()
        {
            return (this.variant == 9);
        }
        public virtual seeshell.tree.intf.types.TreeNodePtr asIndex()
        {
            SchemaException.ensure(this.isIndex());
            return ((seeshell.tree.intf.types.TreeNodePtr)(this.value));
        }
        public virtual bool isAll()
        {
            return (this.variant == 10);
        }
        /// <summary>
        /// Tests the cases in declaration order and returns at the first that holds; Err.errM is
        /// raised only if the variant matches none of the eleven checks.
        /// </summary>
        public virtual void match()
        {
            if (this.isNone()) {
                return;
            }
            if (this.isUp()) {
                return;
            }
            if (this.isDown()) {
                return;
            }
            if (this.isHome()) {
                return;
            }
            if (this.isEnd()) {
                return;
            }
            if (this.isPageUp()) {
                return;
            }
            if (this.isPageDown()) {
                return;
            }
            if (this.isLevelUp()) {
                return;
            }
            if (this.isToChar()) {
                return;
            }
            if (this.isIndex()) {
                return;
            }
            if (this.isAll()) {
                return;
            }
            throw Err.errM(this);
        }
        /// <summary>
        /// Works like match, but for the two payload cases it also calls the accessor, which
        /// repeats the variant check; the unpacked value is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isNone()) {
                return;
            }
            else if (this.isUp()) {
                return;
            }
            else if (this.isDown()) {
                return;
            }
            else if (this.isHome()) {
                return;
            }
            else if (this.isEnd()) {
                return;
            }
            else if (this.isPageUp()) {
                return;
            }
            else if (this.isPageDown()) {
                return;
            }
            else if (this.isLevelUp()) {
                return;
            }
            else if (this.isToChar()) {
                this.asToChar();
            }
            else if (this.isIndex()) {
                this.asIndex();
            }
            else if (this.isAll()) {
                return;
            }
            else {
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Cases without a payload print a fixed name; payload cases wrap their payload, so
        /// createToChar("a") prints toChar(a), and an index prints the pointer's own ToString
        /// inside index(...).
        /// </summary>
        public override string ToString()
        {
            if (this.isNone()) {
                return "none";
            }
            else if (this.isUp()) {
                return "up";
            }
            else if (this.isDown()) {
                return "down";
            }
            else if (this.isHome()) {
                return "home";
            }
            else if (this.isEnd()) {
                return "end";
            }
            else if (this.isPageUp()) {
                return "pageUp";
            }
            else if (this.isPageDown()) {
                return "pageDown";
            }
            else if (this.isLevelUp()) {
                return "levelUp";
            }
            else if (this.isToChar()) {
                return new java.lang.StringBuffer().append("toChar(").append(this.asToChar()).append(")").ToString();
            }
            else if (this.isIndex()) {
                return new java.lang.StringBuffer().append("index(").append((object)this.asIndex()).append(")").ToString();
            }
            else if (this.isAll()) {
                return "all";
            }
            // Reached only when the variant is none of the eleven cases handled above.
            throw SchemaException.err();
        }
        public virtual bool eq(seeshell.tree.intf.types.Direction obj)
        {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Payloads are compared with object Equals, not a typed eq, so a string payload
            // compares by content and a TreeNodePtr payload uses its Equals override.
            return ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value))));
        }
        public override bool Equals(object obj)
        {
            return ((obj is seeshell.tree.intf.types.Direction) && this.eq(((seeshell.tree.intf.types.Direction)(obj))));
        }
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // The seed depends only on the variant: for up it is 1 * (1 - 79) + 1601 = 1523,
                // and for toChar it is 8 * (8 - 79) + 1601 = 1033.
                int h = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null))
                {
                    // A string payload is hashed with the runtime StringImpl.hashCode, and any
                    // other payload with ObjectImpl.hashCode.
                    h = (h ^ ((this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)(this.value)) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)));
                }
                else
                {
                    // Cases without a payload mix in the type constant instead, so none becomes
                    // 1601 XOR that constant.
                    h = (h ^ 1041377119);
                }
                // A zero result is replaced by the type constant, so the zero sentinel in hash
                // still means uncomputed.
                this.hash = ((h != 0) ? h : 1041377119);
            }
            return this.hash;
        }
        
        public new virtual object MemberwiseClone()
        {
            // Calls the runtime ObjectImpl.clone on this, then returns the .NET shallow copy,
            // which keeps the variant, the payload reference and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
