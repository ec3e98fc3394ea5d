/*
 * Models an immutable XPath path as a boolean flag plus a non-null XPathSteps, both fixed at
 * construction, with setters that return modified copies. Equality compares both fields, and the
 * hash is computed once and cached. The nested Constr fills the two fields in order through the
 * generic struct-constructor protocol, turning each child constructor into a stored value when the
 * next one starts. FieldTraverser exposes the same two fields by index 0 and 1.
 */
using System.ComponentModel;
using java.io;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using com.ms.vjsharp.lang;

namespace genrap.fileformatold.types.xml {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XPathPath : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Cached hash code, where zero means it has not been computed yet.
        /// </summary>
        private int hash;
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XPathPath));
        public const string TYPE_NAME = "XPathPath";
        private const int TYPE_HASH = 1156722274;
        private readonly bool isAllPrefixed;

        private readonly XPathSteps steps;

        /// <summary>
        /// Performs no checks; create and setSteps reject a null steps before calling it, and
        /// GetHashCode relies on steps being non-null.
        /// </summary>
        private XPathPath(bool isAllPrefixed, XPathSteps steps) {
            hash = 0;
            this.isAllPrefixed = isAllPrefixed;
            this.steps = steps;
        }

        public static XPathPath create(bool isAllPrefixed, XPathSteps steps) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(steps != null ? true : false);
            return new XPathPath(isAllPrefixed, steps);
        }

        public virtual bool getIsAllPrefixed() {
            return this.isAllPrefixed;
        }

        public virtual XPathSteps getSteps() {
            return this.steps;
        }

        /// <summary>
        /// Returns a new instance instead of changing this one; the copy shares the same steps
        /// object.
        /// </summary>
        public virtual XPathPath setIsAllPrefixed(bool isAllPrefixed) {
            schema.runtime.err.SchemaException.ensure(true);
            return new XPathPath(isAllPrefixed, this.steps);
        }

        public virtual XPathPath setSteps(XPathSteps steps) {
            schema.runtime.err.SchemaException.ensure(steps != null ? true : false);
            return new XPathPath(this.isAllPrefixed, steps);
        }

        public override bool Equals(object obj) {
            return obj is XPathPath && this.eq((XPathPath)obj) ? true : false;
        }

        /// <summary>
        /// Equal when the flags match and the steps are equal by XPathSteps.eq; the identity test
        /// skips the field comparison when an instance is compared with itself.
        /// </summary>
        public virtual bool eq(XPathPath obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == obj) {
                return true;
            }
            return eqIsAllPrefixed(this, obj) && eqSteps(this, obj) ? true : false;
        }

        private static bool eqIsAllPrefixed(XPathPath o1, XPathPath o2) {
            bool v1 = o1.getIsAllPrefixed();
            bool v2 = o2.getIsAllPrefixed();
            return v1 == v2 ? true : false;
        }

        private static bool eqSteps(XPathPath o1, XPathPath o2) {
            XPathSteps v1 = o1.getSteps();
            XPathSteps v2 = o2.getSteps();
            // Two null steps count as equal and a single null as unequal; otherwise XPathSteps.eq
            // decides.
            if (v1 == null ? v2 == null : v2 != null && v1.eq(v2) ? true : false) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Produces text such as {isAllPrefixed=true, steps=...}, where the steps part comes from
        /// XPathSteps.ToString.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("isAllPrefixed=");
            sb.append(this.getIsAllPrefixed());
            sb.append(", ");
            sb.append("steps=");
            sb.append((object)this.getSteps());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Starts from the type constant, XORs in one of two constants chosen by the flag, then
        /// XORs in the steps hash plus an offset. A zero result is replaced by the type constant so
        /// the zero test above keeps meaning not yet computed.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = 1156722274;
                h ^= !this.isAllPrefixed ? 1193326439 : -1193326440;
                h ^= this.steps.GetHashCode() + -1595531305;
                this.hash = h != 0 ? h : 1156722274;
            }
            return this.hash;
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)(new XPathPath.FieldTraverser(this)));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static XPathPath.Constr constructor() {
            return new XPathPath.Constr();
        }

        /// <summary>
        /// Mutable builder in which next counts the fields started so far (0 to 2). Each field has
        /// a child constructor in a ConstrOrNull field while it is being filled and a Val field
        /// once it is disposed. FieldBuilder.done sets isDone, after which dispose goes through
        /// create, so a null steps value still fails there.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                next = 0;
                isDone = false;
                isAllPrefixedConstrOrNull = null;
                stepsConstrOrNull = null;
            }
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)(new XPathPath.Constr.FieldBuilder(this)));
            }

            public virtual XPathPath dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return XPathPath.create(this.isAllPrefixedVal, this.stepsVal);
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldBuilder : schema.runtime.accessors.constructors.StructConstr {
[com.ms.vjsharp.cor.JavaFlags(32770)] [EditorBrowsable(EditorBrowsableState.Never)] private XPathPath.Constr owner;

                /// <summary>
                /// Collects the field opened by the previous nextFieldConstr call, found at next-1,
                /// where -1 means none has started. The child constructor is disposed into its
                /// value field and then cleared, so each field is collected exactly once.
                /// </summary>
                private void disposePrevious() {
                    switch (this.owner.next - 1) {
                        case -1: {
                            break;
                        }
                        case 0: {
                            schema.runtime.err.SchemaException.ensure(this.owner.isAllPrefixedConstrOrNull != null ? true : false);
                            this.owner.isAllPrefixedVal = this.owner.isAllPrefixedConstrOrNull.dispose().asBool();
                            this.owner.isAllPrefixedConstrOrNull = null;
                            break;
                        }
                        case 1: {
                            schema.runtime.err.SchemaException.ensure(this.owner.stepsConstrOrNull != null ? true : false);
                            this.owner.stepsVal = this.owner.stepsConstrOrNull.dispose();
                            this.owner.stepsConstrOrNull = null;
                            break;
                        }
                        default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Traced: the first call (next 0) collects nothing and returns a boolean simple
                /// constructor. The second call stores that boolean in isAllPrefixedVal and returns
                /// an XPathSteps constructor. A third call stores the steps and then throws, since
                /// only two fields exist.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    switch (this.owner.next++) {
                        case 0: {
                            this.owner.isAllPrefixedConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.SimpleConstr)this.owner.isAllPrefixedConstrOrNull);
                        }
                        case 1: {
                            this.owner.stepsConstrOrNull = XPathSteps.constructor();
                            return this.owner.stepsConstrOrNull.asUntyped();
                        }
                        default: {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                public virtual void skipNextOptField() {
                    this.disposePrevious();
                    this.owner.next++;
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// No field has a default, matching FieldTraverser.isDefault, so this always
                /// throws.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Requires that done has not run yet (isDone XOR true holds only when isDone is
                /// false) and that both fields were started. disposePrevious then collects steps,
                /// the last field, into stepsVal.
                /// </summary>
                public virtual void done() {
                    bool c = true;
                    schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ c);
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 2 ? true : false);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public FieldBuilder(XPathPath.Constr outer) {
                    this.owner = outer;
                    if (outer == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                    }
                }
                }
            private int next;
            private bool isDone;
            private schema.runtime.accessors.constructors.SimpleConstr isAllPrefixedConstrOrNull;
            private XPathSteps.Constr stepsConstrOrNull;
            private bool isAllPrefixedVal;
            private XPathSteps stepsVal;
        }

        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
[com.ms.vjsharp.cor.JavaFlags(32770)] [EditorBrowsable(EditorBrowsableState.Never)] private XPathPath owner;

            /// <summary>
            /// Field 0 is the flag wrapped as a simple boolean value and field 1 is the steps' own
            /// traverser, in the same order that FieldBuilder fills them.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0: {
                        return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(this.owner.getIsAllPrefixed()));
                    }
                    case 1: {
                        return this.owner.getSteps().traverser();
                    }
                    default: {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }

            public virtual bool isDefault(int fieldIndex) {
                return false;
            }

            public FieldTraverser(XPathPath outer) {
                this.owner = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            }
        }
}
