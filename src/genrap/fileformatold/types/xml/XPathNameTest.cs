/*
 * Models an immutable XPath name test as a tagged union of three cases: a wildcard with no
 * payload, a qualified name held as an XPathQName, or a plain string name. The int variant selects
 * the case and value holds its payload, so each accessor checks the tag through
 * SchemaException.ensure before it casts. Equality and the cached hash both combine tag and
 * payload. The nested Constr builds an instance through the generic variant-constructor protocol,
 * and ValueTraverser exposes an instance through the matching traversal protocol, both using the
 * names all, qName and ncName.
 */
using System;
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
    public class XPathNameTest : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Cached hash code, where zero means it has not been computed yet, which is why
        /// GetHashCode never stores zero.
        /// </summary>
        private int hash;
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(XPathNameTest));
        public const string TYPE_NAME = "XPathNameTest";
        private const int TYPE_HASH = 769218938;
        /// <summary>
        /// Single shared wildcard instance, so createAll never allocates and every wildcard test is
        /// the same object.
        /// </summary>
        private static readonly XPathNameTest CONST_ALL = new XPathNameTest(0);

        /// <summary>
        /// Tag of the case: 0 for the wildcard, 1 for a qualified name, 2 for a plain name; the
        /// is/as methods and Constr.chosen use the same numbering.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload of the case, an XPathQName for tag 1 or a string for tag 2; it is null only for
        /// tag 0 because the two-argument constructor rejects null.
        /// </summary>
        private readonly object value;

        private XPathNameTest(int variant) {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        private XPathNameTest(int variant, object value) {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null ? true : false);
            this.variant = variant;
            this.value = value;
        }

        public static XPathNameTest createAll() {
            return CONST_ALL;
        }

        public static XPathNameTest createQName(XPathQName value) {
            return new XPathNameTest(1, (object)value);
        }

        public static XPathNameTest createNcName(string value) {
            return new XPathNameTest(2, (object)value);
        }

        public static XPathNameTest mkQName(string namespaceOrNull, string name) {
            return XPathNameTest.createQName(XPathQName.create(namespaceOrNull, name));
        }

        public virtual bool isAll() {
            return variant == 0 ? true : false;
        }

        public virtual bool isQName() {
            return variant == 1 ? true : false;
        }

        /// <summary>
        /// Fails through ensure unless the tag is 1, so the cast below only ever sees an XPathQName
        /// payload.
        /// </summary>
        public virtual XPathQName asQName() {
            schema.runtime.err.SchemaException.ensure(this.isQName());
            return (XPathQName)value;
        }

        public virtual bool isNcName() {
            return variant == 2 ? true : false;
        }

        public virtual string asNcName() {
            schema.runtime.err.SchemaException.ensure(this.isNcName());
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
        }

        /// <summary>
        /// Checks only that the tag is one of the three known cases and leaves the payload
        /// untouched; any other tag throws the exception from ocean.common.Err.errM for this
        /// instance.
        /// </summary>
        public virtual void match() {
            if (this.isAll()) {
                return;
            }
            if (this.isQName()) {
                return;
            }
            if (this.isNcName()) {
                return;
            }
            throw ocean.common.Err.errM((object)this);
        }

        /// <summary>
        /// Like match, but also calls the payload accessor for the two payload cases, so their tag
        /// checks and casts run; the returned values are discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isAll()) {
                return;
            }
            if (this.isQName()) {
                this.asQName();
                return;
            }
            if (this.isNcName()) {
                this.asNcName();
                return;
            }
            throw ocean.common.Err.errM((object)this);
        }

        /// <summary>
        /// Renders tag and payload, e.g. a plain name foo gives ncName(foo) and the wildcard gives
        /// all; a QName part is rendered by its own ToString through append(object).
        /// </summary>
        public override string ToString() {
            if (this.isAll()) {
                return "all";
            }
            if (this.isQName()) {
                return new java.lang.StringBuffer().append("qName(").append((object)this.asQName()).append(")").ToString();
            }
            if (this.isNcName()) {
                return new java.lang.StringBuffer().append("ncName(").append(this.asNcName()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Equal when the tags match and the payloads are equal by Equals; the null branch covers
        /// the wildcard, whose payload is null on both sides once the tags agree.
        /// </summary>
        public virtual bool eq(XPathNameTest obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == obj) {
                return true;
            }
            if (this.variant == obj.variant) {
                if (this.value == null ? obj.value == null : this.value.Equals(obj.value) ? true : false) {
                    return true;
                }
            }
            return false;
        }

        public override bool Equals(object obj) {
            return obj is XPathNameTest && this.eq((XPathNameTest)obj) ? true : false;
        }

        /// <summary>
        /// Computed once from tag and payload, then cached. For the wildcard, 0*(0-79)+1601 gives
        /// 1601, which is then XORed with the type constant because value is null. A result of 0 is
        /// replaced by the type constant so the zero test above does not recompute it on every
        /// call.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    object x = this.value;
                    h ^= x is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)x) : com.ms.vjsharp.lang.ObjectImpl.hashCode(x);
                } else {
                    h ^= 769218938;
                }
                this.hash = h != 0 ? h : 769218938;
            }
            return this.hash;
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.VariantTraverser)(new XPathNameTest.ValueTraverser(this)));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static XPathNameTest.Constr constructor() {
            return new XPathNameTest.Constr();
        }

        /// <summary>
        /// Mutable builder: call asUntyped, pick exactly one variant through VariantBuilder, fill
        /// any child constructor it returns, call done, then dispose. chosen starts at -1 and holds
        /// the picked tag; resultOrNull is set once by done, and dispose fails until then.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                qNameConstr = null;
                ncNameConstr = null;
                chosen = -1;
                resultOrNull = null;
            }
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.VariantConstr)(new XPathNameTest.Constr.VariantBuilder(this)));
            }

            public virtual XPathNameTest dispose() {
                schema.runtime.err.SchemaException.ensure(this.resultOrNull != null ? true : false);
                return this.resultOrNull;
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
            public class VariantBuilder : schema.runtime.accessors.constructors.VariantConstr {
[com.ms.vjsharp.cor.JavaFlags(32770)] [EditorBrowsable(EditorBrowsableState.Never)] private XPathNameTest.Constr owner;


                /// <summary>
                /// Selects a payload-carrying case and returns the constructor the caller must
                /// fill: an XPathQName constructor for qName, a simple-value constructor for
                /// ncName. The ensure on chosen allows only one selection per builder, typed or
                /// untyped; any other name throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
                    schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1 ? true : false);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"qName")) {
                        this.owner.chosen = 1;
                        this.owner.qNameConstr = XPathQName.constructor();
                        return this.owner.qNameConstr.asUntyped();
                    } else {
                        if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"ncName")) {
                            this.owner.chosen = 2;
                            this.owner.ncNameConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.SimpleConstr)this.owner.ncNameConstr);
                        }
                    }
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Selects the payload-free case; only the name all is accepted here, so passing
                /// qName or ncName to this method throws.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName) {
                    schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1 ? true : false);
                    if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"all")) {
                        this.owner.chosen = 0;
                        return;
                    }
                    throw schema.runtime.err.SchemaException.err();
                }

                /// <summary>
                /// Builds the result from the chosen case, disposing the child constructor filled
                /// since selection; for ncName the simple value is read back with asString. The
                /// ensure blocks a second call, and a builder with nothing chosen (chosen still -1)
                /// falls through to the throw.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null ? true : false);
                    switch (this.owner.chosen) {
                        case 0: {
                            this.owner.resultOrNull = XPathNameTest.createAll();
                            return;
                        }
                        case 1: {
                            this.owner.resultOrNull = XPathNameTest.createQName(this.owner.qNameConstr.dispose());
                            return;
                        }
                        case 2: {
                            this.owner.resultOrNull = XPathNameTest.createNcName(this.owner.ncNameConstr.dispose().asString());
                            return;
                        }
                    }
                    throw schema.runtime.err.SchemaException.err();
                }

                public VariantBuilder(XPathNameTest.Constr outer) {
                    this.owner = outer;
                    if (outer == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                    }
                }
                }
            private XPathQName.Constr qNameConstr;
            private schema.runtime.accessors.constructors.SimpleConstr ncNameConstr;
            private int chosen;
            private XPathNameTest resultOrNull;
        }

        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        public class ValueTraverser : schema.runtime.accessors.traversers.VariantTraverser {
[com.ms.vjsharp.cor.JavaFlags(32770)] [EditorBrowsable(EditorBrowsableState.Never)] private XPathNameTest owner;


            /// <summary>
            /// Returns a traverser for the payload, or null for the wildcard, which has none; a
            /// plain name is exposed as a simple string value.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
                if (this.owner.isAll()) {
                    return null;
                }
                if (this.owner.isQName()) {
                    return this.owner.asQName().traverser();
                }
                if (this.owner.isNcName()) {
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.asNcName()));
                }
                throw schema.runtime.err.SchemaException.err();
            }

            /// <summary>
            /// Reports the same names that VariantBuilder accepts, so the output of a traversal can
            /// be fed back into a constructor.
            /// </summary>
            public virtual string getVariantName() {
                if (this.owner.isAll()) {
                    return "all";
                }
                if (this.owner.isQName()) {
                    return "qName";
                }
                if (this.owner.isNcName()) {
                    return "ncName";
                }
                throw schema.runtime.err.SchemaException.err();
            }

            public ValueTraverser(XPathNameTest outer) {
                this.owner = outer;
                if (outer == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
            }
            }
        }
}
