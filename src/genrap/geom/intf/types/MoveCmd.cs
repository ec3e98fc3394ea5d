/*
 * Represents a cursor-move command as a tagged value: an integer variant from 0 to 13 plus an
 * optional payload object. The constructors are private, so commands come only from the static
 * factories. The payload-free factories return shared singletons, while up, down, page up and page
 * down each build a new instance holding a Long or a PageMoveArgs. Callers test the variant with
 * the is methods and read the payload with the matching as method, which throws on a mismatch.
 * match, matchUnpack and ToString check the variants in the same order, and equality and the
 * cached hash combine the variant with the payload's value.
 */
namespace genrap.geom.intf.types {
    using System;
    using java.lang;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using Decimal = System.Decimal;
    using Object = System.Object;
    using String = System.String;

    /// <summary>
    /// A cursor-move command. Variants 4 to 7 carry a payload: a line count for up and down,
    /// page-move arguments for page up and page down. All other variants carry none.
    /// </summary>
    public class MoveCmd : ImmObject {

        private const int TYPE_HASH = -1386772599;
        /// <summary>
        /// Cache for GetHashCode. It is not readonly because the first GetHashCode call writes it,
        /// and zero means it has not been computed yet.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// Variants with no payload use shared instances, so the numbers 4 to 7 are left free for
        /// the payload variants.
        /// </summary>
        static readonly MoveCmd CONST_LEFT = new MoveCmd(0);
        static readonly MoveCmd CONST_RIGHT = new MoveCmd(1);
        static readonly MoveCmd CONST_LEFTWORD = new MoveCmd(2);
        static readonly MoveCmd CONST_RIGHTWORD = new MoveCmd(3);
        static readonly MoveCmd CONST_LINEHOME = new MoveCmd(8);
        static readonly MoveCmd CONST_LINEEND = new MoveCmd(9);
        static readonly MoveCmd CONST_DOCHOME = new MoveCmd(10);
        static readonly MoveCmd CONST_DOCEND = new MoveCmd(11);
        static readonly MoveCmd CONST_PREVPAGE = new MoveCmd(12);
        static readonly MoveCmd CONST_NEXTPAGE = new MoveCmd(13);
        /// <summary>
        /// Picks which is method answers true. The numbers used by the constants and factories must
        /// stay in step with the tests in the is methods.
        /// </summary>
        readonly int variant;
        /// <summary>
        /// Null for the payload-free variants and non-null for variants 4 to 7. eq and GetHashCode
        /// branch on whether it is null.
        /// </summary>
        readonly Object value;
        /// <summary>
        /// Payload-free constructor, called here only to build the shared constants.
        /// </summary>
        MoveCmd(int variant) {
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Refuses a null payload, so a payload variant always carries one. That lets eq and
        /// GetHashCode treat a null value as meaning the variant has no payload.
        /// </summary>
        MoveCmd(int variant, Object value) {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Returns the shared instance, so every left command is the same object and eq settles on
        /// its identity shortcut.
        /// </summary>
        public static MoveCmd createLeft() {
            return CONST_LEFT;
        }
        public static MoveCmd createRight() {
            return CONST_RIGHT;
        }
        public static MoveCmd createLeftWord() {
            return CONST_LEFTWORD;
        }
        public static MoveCmd createRightWord() {
            return CONST_RIGHTWORD;
        }
        /// <summary>
        /// Boxes the count so that payload equality and hashing go through Long.
        /// </summary>
        public static MoveCmd createUp(Int64 value) {
            return new MoveCmd(4, new Long(value));
        }
        public static MoveCmd createDown(Int64 value) {
            return new MoveCmd(5, new Long(value));
        }
        /// <summary>
        /// A null PageMoveArgs fails the constructor's check instead of producing a page-up with no
        /// payload.
        /// </summary>
        public static MoveCmd createPageUp(PageMoveArgs value) {
            return new MoveCmd(6, value);
        }
        public static MoveCmd createPageDown(PageMoveArgs value) {
            return new MoveCmd(7, value);
        }
        public static MoveCmd createLineHome() {
            return CONST_LINEHOME;
        }
        public static MoveCmd createLineEnd() {
            return CONST_LINEEND;
        }
        public static MoveCmd createDocHome() {
            return CONST_DOCHOME;
        }
        public static MoveCmd createDocEnd() {
            return CONST_DOCEND;
        }
        public static MoveCmd createPrevPage() {
            return CONST_PREVPAGE;
        }
        public static MoveCmd createNextPage() {
            return CONST_NEXTPAGE;
        }

        /// <summary>
        /// Shortcut that wraps x and h in PageMoveArgs; mkPageDown does the same for page down.
        /// </summary>
        public static MoveCmd mkPageUp(Int64 x, Int64 h) {
            return createPageUp(PageMoveArgs.create(x, h));
        }
        public static MoveCmd mkPageDown(Int64 x, Int64 h) {
            return createPageDown(PageMoveArgs.create(x, h));
        }
        public virtual bool isLeft() {
            return variant == 0;
        }
        public virtual bool isRight() {
            return variant == 1;
        }
        public virtual bool isLeftWord() {
            return variant == 2;
        }
        public virtual bool isRightWord() {
            return variant == 3;
        }
        public virtual bool isUp() {
            return variant == 4;
        }
        /// <summary>
        /// Throws unless the variant is up; the cast depends on createUp always storing a Long.
        /// </summary>
        public virtual Int64 asUp() {
            SchemaException.ensure(isUp());
            return ((Long)value).longValue();
        }
        public virtual bool isDown() {
            return variant == 5;
        }
        public virtual Int64 asDown() {
            SchemaException.ensure(isDown());
            return ((Long)value).longValue();
        }
        public virtual bool isPageUp() {
            return variant == 6;
        }
        public virtual PageMoveArgs asPageUp() {
            SchemaException.ensure(isPageUp());
            return (PageMoveArgs)value;
        }
        public virtual bool isPageDown() {
            return variant == 7;
        }
        public virtual PageMoveArgs asPageDown() {
            SchemaException.ensure(isPageDown());
            return (PageMoveArgs)value;
        }
        public virtual bool isLineHome() {
            return variant == 8;
        }
        public virtual bool isLineEnd() {
            return variant == 9;
        }
        public virtual bool isDocHome() {
            return variant == 10;
        }
        public virtual bool isDocEnd() {
            return variant == 11;
        }
        public virtual bool isPrevPage() {
            return variant == 12;
        }
        public virtual bool isNextPage() {
            return variant == 13;
        }

        /// <summary>
        /// Checks only that the variant is one of the fourteen known numbers, testing them in order
        /// and throwing through Err.errM otherwise. It never reads the payload.
        /// </summary>
        public virtual void match() {
            if (isLeft())
                return;
            if (isRight())
                return;
            if (isLeftWord())
                return;
            if (isRightWord())
                return;
            if (isUp())
                return;
            if (isDown())
                return;
            if (isPageUp())
                return;
            if (isPageDown())
                return;
            if (isLineHome())
                return;
            if (isLineEnd())
                return;
            if (isDocHome())
                return;
            if (isDocEnd())
                return;
            if (isPrevPage())
                return;
            if (isNextPage())
                return;
            // Reached only for a variant number outside 0 to 13, which the constructors never
            // create.
            throw Err.errM(this);
        }

        /// <summary>
        /// Reads the payload of each payload variant to confirm it has the expected type; the other
        /// variants just return.
        /// </summary>
        public virtual void matchUnpack() {
            if (isLeft())
                return;
            if (isRight())
                return;
            if (isLeftWord())
                return;
            if (isRightWord())
                return;
            // Calling the as accessor runs both its variant check and its payload cast, so a
            // payload of the wrong type throws here.
            if (isUp()) {
                asUp();
                return;
            }
            if (isDown()) {
                asDown();
                return;
            }
            if (isPageUp()) {
                asPageUp();
                return;
            }
            if (isPageDown()) {
                asPageDown();
                return;
            }
            if (isLineHome())
                return;
            if (isLineEnd())
                return;
            if (isDocHome())
                return;
            if (isDocEnd())
                return;
            if (isPrevPage())
                return;
            if (isNextPage())
                return;
            throw Err.errM(this);
        }
        /// <summary>
        /// Payload variants print the payload in parentheses; for example, createUp(3) prints
        /// up(3). The other variants print their name alone.
        /// </summary>
        public override String ToString() {
            if (isLeft())
                return "left";
            if (isRight())
                return "right";
            if (isLeftWord())
                return "leftWord";
            if (isRightWord())
                return "rightWord";
            if (isUp())
                return "up(" + asUp() + ")";
            if (isDown())
                return "down(" + asDown() + ")";
            if (isPageUp())
                return "pageUp(" + asPageUp() + ")";
            if (isPageDown())
                return "pageDown(" + asPageDown() + ")";
            if (isLineHome())
                return "lineHome";
            if (isLineEnd())
                return "lineEnd";
            if (isDocHome())
                return "docHome";
            if (isDocEnd())
                return "docEnd";
            if (isPrevPage())
                return "prevPage";
            if (isNextPage())
                return "nextPage";
            // Unlike match and matchUnpack, an unknown variant here throws through
            // SchemaException.err.
            throw SchemaException.err();
        }

        public virtual bool eq(MoveCmd obj) {
            // Null never equals a command. The identity test that follows lets the shared
            // constants compare equal without reading any fields.
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // Compares variants first, then payloads by value: up(3) equals another up(3), while
            // up(3) and down(3) differ by variant.
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }

        /// <summary>
        /// Any other type, including null, gives false before eq is called.
        /// </summary>
        public override bool Equals(Object obj) {
            return obj is MoveCmd && eq((MoveCmd)obj);
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // Variant 4 gives 4 * -75 + 1601 = 1301, which is then XORed with the payload
                // hash; variants without a payload XOR with TYPE_HASH instead.
                int h = variant * (variant + -79) + 1601;
                // String payloads hash through StringImpl and any other payload through
                // ObjectImpl.hashCode. The factories here store only a Long or a PageMoveArgs.
                if (value != null)
                    h ^= value is String ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value);
                else 
                    h ^= TYPE_HASH;
                // Zero marks an uncomputed cache, so a zero result is replaced by TYPE_HASH.
                hash = h == 0 ? TYPE_HASH : h;
            }
            return hash;
        }
        /// <summary>
        /// Hides the base MemberwiseClone with a public virtual one that first calls
        /// ObjectImpl.clone on this, then returns the runtime's shallow copy, which shares the
        /// payload reference and carries over the cached hash.
        /// </summary>
        public new virtual Object MemberwiseClone () {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
