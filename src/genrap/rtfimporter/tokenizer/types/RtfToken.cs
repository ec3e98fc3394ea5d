/*
 * Immutable tagged union for one tokenizer result, where the variant number picks the kind: 0 open
 * group, 1 close group, 2 control word, 3 control word with parameter, 4 text and 5 end of file.
 * For kinds 2 to 4, value holds the payload. The three kinds without payload are shared
 * singletons, while each payload token is a new instance. Callers test the kind with an isX method
 * and then read the payload with the matching asX method, which checks the kind before casting.
 * Equality and hashing combine the variant with the payload's own Equals and GetHashCode.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

namespace genrap.rtfimporter.tokenizer.types {
    public class RtfToken : ImmObject {
        private const int TYPE_HASH = -246066667;
        private int hash; // = 0
        /// <summary>
        /// Shared instances for the kinds without payload; their value stays null, so eq between
        /// them reduces to comparing variants.
        /// </summary>
        private static readonly RtfToken CONST_OPENGROUP = new RtfToken(0);
        private static readonly RtfToken CONST_CLOSEGROUP = new RtfToken(1);
        private static readonly RtfToken CONST_EOF = new RtfToken(5);

        /// <summary>
        /// Kind code; in this class the private constructors are only called with 0 to 5.
        /// </summary>
        private readonly /*byte*/ int variant;
        private readonly System.Object value;

        private RtfToken(/*byte*/ int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Payload constructor; value must be non-null, which keeps payload tokens apart from the
        /// null-valued singletons.
        /// </summary>
        private RtfToken(/*byte*/ int variant, System.Object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RtfToken createOpenGroup() {
            return CONST_OPENGROUP;
        }

        public static RtfToken createCloseGroup() {
            return CONST_CLOSEGROUP;
        }

        public static RtfToken createCtrlWord(RtfControlWord value) {
            return new RtfToken(2, value);
        }

        public static RtfToken createCtrlWordParam(RtfControlWordParam value) {
            return new RtfToken(3, value);
        }

        public static RtfToken createText(/*String*/ string value) {
            return new RtfToken(4, value);
        }

        public static RtfToken createEof() {
            return CONST_EOF;
        }

        /// <summary>
        /// Convenience builders that wrap the name, and the parameter where there is one, before
        /// choosing the variant; for example mkCtrlWordParam("fs", 24) yields variant 3 holding
        /// {name=fs, param=24}.
        /// </summary>
        public static RtfToken mkCtrlWord(/*String*/ string name) {
            return createCtrlWord(RtfControlWord.create(name));
        }

        public static RtfToken mkCtrlWordParam(/*String*/ string name, /*int*/ int param) {
            return createCtrlWordParam(RtfControlWordParam.create(name, param));
        }

        public virtual bool isOpenGroup() {
            return variant == 0;
        }

        public virtual bool isCloseGroup() {
            return variant == 1;
        }

        public virtual bool isCtrlWord() {
            return variant == 2;
        }

        /// <summary>
        /// The kind is checked with SchemaException.ensure before the cast, so callers should test
        /// isCtrlWord first.
        /// </summary>
        public virtual RtfControlWord asCtrlWord() {
            SchemaException.ensure(isCtrlWord());
            return (RtfControlWord) value;
        }

        public virtual bool isCtrlWordParam() {
            return variant == 3;
        }

        public virtual RtfControlWordParam asCtrlWordParam() {
            SchemaException.ensure(isCtrlWordParam());
            return (RtfControlWordParam) value;
        }

        public virtual bool isText() {
            return variant == 4;
        }

        public virtual /*String*/ string asText() {
            SchemaException.ensure(isText());
            return (string) value;
        }

        public virtual bool isEof() {
            return variant == 5;
        }

        /// <summary>
        /// Accepts each of the six known kinds and raises Err.errM for any other code; tokens built
        /// by the factories here always pass.
        /// </summary>
        public virtual void match() {
            if (isOpenGroup()) return;
            if (isCloseGroup()) return;
            if (isCtrlWord()) return;
            if (isCtrlWordParam()) return;
            if (isText()) return;
            if (isEof()) return;
            throw Err.errM(this);
        }

        /// <summary>
        /// Works like match, but for payload kinds it also runs the asX accessor, which applies its
        /// kind check and cast; the returned payloads are discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (isOpenGroup()) {} else if (isCloseGroup()) {} else if (isCtrlWord()) {
                this.asCtrlWord();
            }
            else if (isCtrlWordParam()) {
                this.asCtrlWordParam();
            }
            else if (isText()) {
                this.asText();
            }
            else if (isEof()) {} else throw Err.errM(this);
        }

        public override /*String*/ string ToString() {
            if (isOpenGroup()) return "" + ("openGroup");
            if (isCloseGroup()) return "" + ("closeGroup");
            // Payload kinds print as kind(payload), for example ctrlWordParam({name=fs,
            // param=24}); text is inserted as it is, without quoting or escaping.
            if (isCtrlWord()) return System.String.Concat(new System.String[] { "ctrlWord(", Convert.ToString(this.asCtrlWord()), ")" });
            if (isCtrlWordParam()) return System.String.Concat(new System.String[] { "ctrlWordParam(", Convert.ToString(this.asCtrlWordParam()), ")" });
            if (isText()) return System.String.Concat(new System.String[] { "text(", this.asText(), ")" });
            if (isEof()) return "" + ("eof");
            throw SchemaException.err();
        }

        public virtual bool eq(RtfToken obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            // The variants must match first; the payloads are then compared with Equals, and two
            // null payloads (the singletons) count as equal.
            return this.variant == obj.variant && (this.value == null
                ? obj.value == null
                : obj.value != null && value.Equals(obj.value));
        }

        public override bool Equals(System.Object obj) {
            return (obj is RtfToken) && ((RtfToken) obj).eq(this);
        }

        public override /*int*/ int GetHashCode() {
            if (hash == 0) {
                /*int*/
                int newHash = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    /*System.Object*/
                    Object tmp0 = this.value;
                    newHash ^= (tmp0 is System.String) ? ((System.String) tmp0).GetHashCode() : tmp0.GetHashCode();
                }
                else {
                    // Only the payload-less singletons reach this branch.
                    newHash ^= TYPE_HASH;
                }
                hash = newHash != 0 ? newHash : TYPE_HASH;
            }
            return hash;
        }
    }
}
