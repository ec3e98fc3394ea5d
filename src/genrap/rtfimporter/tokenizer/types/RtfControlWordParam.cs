/*
 * Immutable value pairing a control-word name with an integer parameter, used as the payload of a
 * parameterized RTF token. It is built through create, and setName and setParam return a fresh
 * copy instead of changing this one. Equality compares the name by string equality and the param
 * by value. The hash is computed on first use and then cached in a field.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.rtfimporter.tokenizer.types {
    public class RtfControlWordParam : ImmObject {
        private const int TYPE_HASH = -314758870;
        /// <summary>
        /// Hash cache, where 0 means the hash has not been computed yet; this is why GetHashCode
        /// never stores 0.
        /// </summary>
        private int hash; // = 0
        private readonly string name;
        private readonly int param;

        private RtfControlWordParam(string name, int param) {
            this.hash = 0;
            this.name = name;
            this.param = param;
        }

        public static RtfControlWordParam create(string name, int param) {
            SchemaException.ensure(name != null);
            SchemaException.ensure(true);
            return new RtfControlWordParam(name, param);
        }

        public virtual string getName() {
            return name;
        }

        public virtual int getParam() {
            return param;
        }

        public virtual RtfControlWordParam setName(string name) {
            SchemaException.ensure(name != null);
            return new RtfControlWordParam(name, param);
        }

        public virtual RtfControlWordParam setParam(int param) {
            SchemaException.ensure(true);
            return new RtfControlWordParam(name, param);
        }

        public override bool Equals(object obj) {
            return (obj is RtfControlWordParam) && ((RtfControlWordParam) obj).eq(this);
        }

        /// <summary>
        /// The reference check is a shortcut; otherwise both name and param must match, so ("fs",
        /// 24) equals another ("fs", 24) but not ("fs", 23).
        /// </summary>
        public virtual bool eq(RtfControlWordParam obj) {
            if (obj == null) return false;
            if (this == obj) return true;
            return
                eqName(this, obj) &&
                eqParam(this, obj);
        }

        private static bool eqName(RtfControlWordParam o1, RtfControlWordParam o2) {
            string o1Name = o1.getName();
            string o2Name = o2.getName();
            return
                o1Name == null
                    ? o2Name == null
                    : o2Name != null && o1Name.Equals(o2Name);
        }

        private static bool eqParam(RtfControlWordParam o1, RtfControlWordParam o2) {
            int o1Param = o1.getParam();
            int o2Param = o2.getParam();
            return o1Param == o2Param;
        }

        /// <summary>
        /// Produces text such as {name=fs, param=24}, which RtfToken.ToString embeds for
        /// parameterized control words.
        /// </summary>
        public override /*String*/ string ToString() {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();

            buf.Append("{");

            buf.Append("name=");
            buf.Append(this.getName());

            buf.Append(", ");

            buf.Append("param=");
            buf.Append(this.getParam());

            buf.Append("}");

            return buf.ToString();
        }

        public override /*int*/ int GetHashCode() {
            if (hash == 0) {
                /*int*/
                int newHash = TYPE_HASH;
                // Concatenating with "" turns a null name into an empty string, so the hash call
                // cannot dereference null; the constant offset is added before the XOR.
                newHash ^= ("" + (this.name)).GetHashCode() + -605825061;
                newHash ^= this.param + -1598855875;
                // A computed value of 0 is replaced by TYPE_HASH so the cache test above keeps
                // working.
                hash = newHash != 0 ? newHash : TYPE_HASH;
            }
            return hash;
        }

    }
}
