/*
 * Defines two immutable record types for result-set iteration: RSIter, with three required object
 * fields, and RSIterCondSel, with an int position and two RSIterRow bounds. Each can be built in
 * one step through its static create, which checks every reference field for null. It can also be
 * built field by field through its nested Constr builder: a FieldConstr opens one sub-builder per
 * field in the fixed order 0, 1, 2, finalizes the previous one on each step, and Constr.dispose
 * calls create once done has run. Setters return new instances. Equality and hashing are by field,
 * with the hash cached lazily, and traversers expose the fields by the same indexes the builders
 * use.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;

namespace genrap.fileformatold.types.document
{
    /// <resume>
    ///  Iterator over result set
    /// </resume>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSIter : ImmObject
    {
        //{{{ CONST
        /// <summary>
        /// Schema for this type
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(RSIter));
        /// <summary>
        /// The `new` modifier hides a TYPE_NAME inherited from ImmObject, so code reading it
        /// through an ImmObject reference sees the base value, not this one.
        /// </summary>
        public new const string TYPE_NAME = "RSIter";
        //}}} CONST

        //{{{ VARS
        // statically computed:
        private const int TYPE_HASH = -1868435207;
        /// <summary>
        /// Lazily cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so
        /// once computed the value is not recomputed.
        /// </summary>
        private int hash;

        /// <summary>
        /// These three fields are never null in any instance, because every path into the private
        /// constructor goes through create's checks or a setter's own check.
        /// </summary>
        private readonly IterRef baseRef;
        private readonly RSContent content;
        private readonly RSIterHeaders headers;
        //}}} VARS

        //{{{ CREATE
        private RSIter(IterRef baseRef, RSContent content,
            RSIterHeaders headers)
            : base()
        {
            // An explicit 0 marks the hash as not yet computed, so the first GetHashCode call
            // fills it in.
            this.hash = 0;
            this.baseRef = baseRef;
            this.content = content;
            this.headers = headers;
        }

        /// <summary>
        /// Create an instance of the RSIter
        /// </summary>
        /// <param name="baseRef">required field, must not be null</param>
        /// <param name="content">required field, must not be null</param>
        /// <param name="headers">required field, must not be null</param>
        public static RSIter create(IterRef baseRef, RSContent content,
            RSIterHeaders headers)
        {
            // The checks run in field order before construction, so a null baseRef is reported
            // before content or headers are looked at. The ternary only restates the comparison's
            // boolean.
            SchemaException.ensure((baseRef != null) ? true : false);
            SchemaException.ensure((content != null) ? true : false);
            SchemaException.ensure((headers != null) ? true : false);
            return new RSIter(baseRef, content, headers);
        }
        //}}} CREATE

        //{{{ GET
        /// <summary>
        /// Return the baseRef
        /// </summary>
        /// 
        /// <returns>
        /// A possibly empty IterRef
        /// </returns>
        public virtual IterRef getBaseRef()
        {
            // Returns the stored reference itself; no copy is made.
            return this.baseRef;
        }

        public virtual RSContent getContent()
        {
            return this.content;
        }

        public virtual RSIterHeaders getHeaders()
        {
            return this.headers;
        }
        //}}} GET

        //{{{ SET
        public virtual RSIter setBaseRef(IterRef baseRef)
        {
            // Copy-on-write: the receiver is left unchanged and the result is a new instance
            // sharing the other two fields, with its own hash cache reset to 0. Each setter
            // repeats create's null check for the field it replaces.
            SchemaException.ensure((baseRef != null) ? true : false);
            return new RSIter(baseRef, this.content, this.headers);
        }

        public virtual RSIter setContent(RSContent content)
        {
            SchemaException.ensure((content != null) ? true : false);
            return new RSIter(this.baseRef, content, this.headers);
        }

        public virtual RSIter setHeaders(RSIterHeaders headers)
        {
            SchemaException.ensure((headers != null) ? true : false);
            return new RSIter(this.baseRef, this.content, headers);
        }
        //}}} SET

        //{{{ BODY_EQUALS
        public override bool Equals(object obj)
        {
            // A null argument or any other type fails the `is` test, so Equals returns false
            // without calling eq.
            return (obj is RSIter) && eq((RSIter) obj);
        }

        public virtual bool eq(RSIter obj)
        {
            // A null argument is unequal rather than an error, so eq is safe to call directly with
            // null.
            if (obj == null)
            {
                return false;
            }
            // Reference identity short-circuits the field comparisons.
            if (this == obj)
            {
                return true;
            }
            // The fields are compared in declaration order, and && stops at the first mismatch, so
            // later fields' eq methods are not called once one differs.
            return eqBaseRef(this, obj) && eqContent(this, obj) &&
                 eqHeaders(this, obj);
        }

        static private bool eqBaseRef(RSIter o1, RSIter o2)
        {
            IterRef x1 = o1.getBaseRef();
            IterRef x2 = o2.getBaseRef();
            // Two nulls count as equal and a single null as unequal; otherwise the comparison goes
            // to IterRef.eq. Because instances never hold null, the eq branch is the one that
            // runs.
            return (x1 == null) ? (x2 == null) : ((x2 != null) && x1.eq(x2));
        }

        static private bool eqContent(RSIter o1, RSIter o2)
        {
            RSContent x1 = o1.getContent();
            RSContent x2 = o2.getContent();
            // Same null-tolerant pattern as eqBaseRef, here using RSContent.eq.
            return (x1 == null) ? (x2 == null) : ((x2 != null) && x1.eq(x2));
        }

        static private bool eqHeaders(RSIter o1, RSIter o2)
        {
            RSIterHeaders x1 = o1.getHeaders();
            RSIterHeaders x2 = o2.getHeaders();
            // Same null-tolerant pattern, here using RSIterHeaders.eq.
            return (x1 == null) ? (x2 == null) : ((x2 != null) && x1.eq(x2));
        }
        //}}} BODY_EQUALS

        //{{{ BODY_TOSTRING
        public override string ToString()
        {
            // Builds a text of the form {baseRef=A, content=B, headers=C}, where A, B and C are
            // each field's own string form. The output nests when the fields are records
            // themselves.
            StringBuffer s = new StringBuffer();
            s.append("{");
            s.append("baseRef=");
            s.append(getBaseRef());
            s.append(", ");
            s.append("content=");
            s.append(getContent());
            s.append(", ");
            s.append("headers=");
            s.append(getHeaders());
            s.append("}");
            return s.ToString();
        }
        //}}} BODY_TOSTRING

        //{{{ BODY_HASHCODE
        public override int GetHashCode()
        {
            // The hash is computed only on first use; because the fields are readonly, the cached
            // value stays valid for the object's lifetime.
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // Each field's hash has its own constant added before it is XORed in. Without
                // these, two fields with equal hashes would cancel each other under XOR.
                h ^= this.baseRef.GetHashCode() + 1558666418;
                h ^= this.content.GetHashCode() + -1452141271;
                h ^= this.headers.GetHashCode() + -1608363978;
                // If the mix comes out exactly 0, TYPE_HASH is stored instead, so the 0 sentinel
                // keeps meaning not computed. Equal instances still agree, since they produce the
                // same mix.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return this.hash;
        }
        //}}} BODY_HASHCODE

        //{{{ BODY_TRAVERSER
        public virtual SchemaTraverser traverser()
        {
            // Returns a fresh traverser on each call. It reads fields by index through
            // FieldTraverser rather than by name.
            return new SchemaTraverser(new FieldTraverser(this));
        }

        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private RSIter owner;

            /// <summary>
            /// Index 0 is baseRef, 1 is content and 2 is headers, the same order the Constr builder
            /// fills them in. Any other index fails through SchemaException.err. Each field returns
            /// its own traverser, so traversal recurses into nested records.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return owner.getBaseRef().traverser();
                    case 1:
                        return owner.getContent().traverser();
                    case 2:
                        return owner.getHeaders().traverser();
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Returns false for every index, including out-of-range ones, because no field of this
            /// record has a default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            public FieldTraverser(RSIter a)
                : base()
            {
                this.owner = a;
                if (a == null)
                {
                    ObjectImpl.getClass(a);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
        //}}} BODY_TRAVERSER

        //{{{ BODY_CONSTR
        [JavaFlags(25)]
        public static RSIter.Constr constructor()
        {
            // Each call returns a new builder with next at 0. A builder holds per-build state, so
            // it has to be used for one build only.
            return new RSIter.Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Index of the next field nextFieldConstr will open. disposePrevious finalizes field
            /// next minus 1. It ends at 3 after a complete build.
            /// </summary>
            private int next;

            /// <summary>
            /// Set by done(). dispose refuses to build until it is true, and done refuses to run
            /// again once it is.
            /// </summary>
            private bool isDone;

            /// <summary>
            /// Sub-builder for the field currently being filled. It is non-null only between the
            /// nextFieldConstr call that opens it and the disposePrevious call that turns it into
            /// baseRefVal.
            /// </summary>
            private IterRef.Constr baseRefConstrOrNull;

            private RSContent.Constr contentConstrOrNull;

            private RSIterHeaders.Constr headersConstrOrNull;

            /// <summary>
            /// Finished field values. Each one is written once, by disposePrevious, when the
            /// matching sub-builder is closed.
            /// </summary>
            private IterRef baseRefVal;

            private RSContent contentVal;

            private RSIterHeaders headersVal;

            [JavaFlags(2)]
            public Constr()
                : base()
            {
                this.next = 0;
                this.isDone = false;
                this.baseRefConstrOrNull = null;
                this.contentConstrOrNull = null;
                this.headersConstrOrNull = null;
            }

            /// <summary>
            /// Wraps this builder in a FieldConstr so generic schema code can fill it field by
            /// field without knowing the concrete type.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldConstr(this));
            }

            /// <summary>
            /// Needs done() to have run. The collected values then go through RSIter.create, so its
            /// null checks apply again, and each call returns a new, equal instance.
            /// </summary>
            public virtual RSIter dispose()
            {
                SchemaException.ensure(isDone);
                return RSIter.create(baseRefVal, contentVal, headersVal);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : StructConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private RSIter.Constr owner;

                /// <summary>
                /// Finalizes the field opened by the previous nextFieldConstr call, at index next
                /// minus 1. For example, after field 0 has been opened, next is 1, so this call
                /// disposes the IterRef builder into baseRefVal.
                /// </summary>
                private void disposePrevious()
                {
                    switch (owner.next - 1)
                    {
                        // next is still 0, so no field has been opened and nothing needs
                        // finalizing.
                        case -1:
                            {
                                // nothing to dispose before the first field
                                break;
                            }
                        case 0:
                            {
                                // The sub-builder for the field being closed must exist; a missing
                                // one means the open-and-close sequence was broken.
                                SchemaException
                                    .ensure((owner.baseRefConstrOrNull != null) ?
                                         true : false);

                                owner.baseRefVal = owner.baseRefConstrOrNull
                                    .dispose();
                                // The sub-builder is cleared after use, so a second close of the
                                // same field would fail the check above instead of disposing it
                                // twice.
                                owner.baseRefConstrOrNull = null;
                                break;
                            }
                        case 1:
                            {
                                SchemaException
                                    .ensure((owner.contentConstrOrNull != 
                                        null) ? true : false);

                                owner.contentVal = owner.contentConstrOrNull
                                    .dispose();
                                owner.contentConstrOrNull = null;
                                break;
                            }
                        case 2:
                            {
                                SchemaException
                                    .ensure((owner.headersConstrOrNull != 
                                        null) ? true : false);
                                owner.headersVal = owner.headersConstrOrNull
                                    .dispose();
                                owner.headersConstrOrNull = null;
                                break;
                            }
                        // Reached when next has moved past 3, for example after a fourth
                        // nextFieldConstr call, so any further step fails.
                        default:
                            {
                                throw SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// Closes the previous field, advances next before the switch, and opens a new
                /// sub-builder for the old index. Tracing a fresh builder: the first call opens
                /// IterRef and leaves next at 1. The second disposes it into baseRefVal, opens
                /// RSContent and leaves next at 2. The third does the same for headers, leaving
                /// next at 3. A fourth closes headers, sets next to 4 and throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    FieldConstr h = this;
                    h.disposePrevious();
                    int tmp = owner.next;
                    owner.next = tmp + 1;
                    switch (tmp)
                    {
                        case 0:
                            {
                                owner.baseRefConstrOrNull = IterRef.constructor();
                                // The caller must fill this returned constructor before calling
                                // nextFieldConstr or done again, because that next call disposes
                                // it.
                                return owner.baseRefConstrOrNull.asUntyped();
                            }
                        case 1:
                            {
                                owner.contentConstrOrNull = RSContent
                                    .constructor();
                                return owner.contentConstrOrNull.asUntyped();
                            }
                        case 2:
                            {
                                owner.headersConstrOrNull = RSIterHeaders
                                    .constructor();
                                return owner.headersConstrOrNull.asUntyped();
                            }
                        default:
                            {
                                throw SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// Every field of RSIter is required, so skipping an optional field ends by
                /// throwing whatever the builder's state.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    FieldConstr h = this;
                    h.disposePrevious();
                    owner.next = owner.next + 1;
                    throw SchemaException.err();
                }

                /// <summary>
                /// No field has a default value, so there is nothing to skip and the call always
                /// throws.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Finishes the build. Checks run in order: not already done, then all three fields
                /// opened. The last field is then closed and the builder marked done.
                /// </summary>
                public virtual void done()
                {
                    bool tmp = true;
                    FieldConstr b = this;
                    // XOR with true negates isDone, so a second call to done fails here.
                    SchemaException.ensure(owner.isDone ^ tmp);
                    // For example, after three nextFieldConstr calls next is 3 and the check
                    // passes. After two, headers was never opened and the build is rejected.
                    SchemaException.ensure((owner.next == 3) ? true : false);
                    // With next at 3 this reaches case 2, which disposes the headers sub-builder
                    // into headersVal.
                    b.disposePrevious();
                    owner.isDone = true;
                }

                public FieldConstr(RSIter.Constr a)
                    : base()
                {
                    this.owner = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        //}}} BODY_CONSTR
    }

    /// <resume>
    ///  Conditional selection of rows
    /// </resume>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSIterCondSel : ImmObject
    {
        //{{{ CONST
        /// <summary>
        /// Schema for this type
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(RSIterCondSel));
        /// <summary>
        /// As in RSIter, this hides an inherited TYPE_NAME, so the value seen depends on the static
        /// type of the reference.
        /// </summary>
        public new const string TYPE_NAME = "RSIterCondSel";
        //}}} CONST

        //{{{ VARS
        // statically computed:
        private const int TYPE_HASH = 1748825759;
        /// <summary>
        /// Lazily cached hash code, where 0 means not yet computed; GetHashCode never stores 0.
        /// </summary>
        private int hash;

        /// <summary>
        /// pos is a plain int with no range check; negative and zero values are accepted as they
        /// are.
        /// </summary>
        private readonly int pos;
        private readonly RSIterRow begin;
        private readonly RSIterRow end;
        //}}} VARS

        //{{{ CREATE
        private RSIterCondSel(int pos, RSIterRow begin, RSIterRow end)
            : base()
        {
            this.hash = 0;
            this.pos = pos;
            this.begin = begin;
            this.end = end;
        }

        /// <summary>
        /// Create an instance of the RSIterCondSel
        /// </summary>
        /// <param name="pos">position for apply a selection</param>
        /// <param name="begin">required field, must not be null</param>
        /// <param name="end">required field, must not be null</param>
        public static RSIterCondSel create(int pos, RSIterRow begin,
            RSIterRow end)
        {
            // The int field cannot be null, so its check is a constant true that always passes.
            // Only begin and end can be rejected.
            SchemaException.ensure(true);
            SchemaException.ensure((begin != null) ? true : false);
            SchemaException.ensure((end != null) ? true : false);
            return new RSIterCondSel(pos, begin, end);
        }
        //}}} CREATE

        //{{{ GET
        /// <summary>
        /// Return the pos
        /// </summary>
        /// 
        /// <returns>
        /// position for apply a selection
        /// </returns>
        public virtual int getPos()
        {
            return this.pos;
        }

        public virtual RSIterRow getBegin()
        {
            return this.begin;
        }

        public virtual RSIterRow getEnd()
        {
            return this.end;
        }
        //}}} GET

        //{{{ SET
        public virtual RSIterCondSel setPos(int pos)
        {
            // No constraint applies to pos, so any int yields a new instance with the same bounds
            // and a reset hash cache.
            SchemaException.ensure(true);
            return new RSIterCondSel(pos, this.begin, this.end);
        }

        public virtual RSIterCondSel setBegin(RSIterRow begin)
        {
            // A new instance replaces begin and keeps pos and end, after the same null check
            // create applies.
            SchemaException.ensure((begin != null) ? true : false);
            return new RSIterCondSel(this.pos, begin, this.end);
        }

        public virtual RSIterCondSel setEnd(RSIterRow end)
        {
            SchemaException.ensure((end != null) ? true : false);
            return new RSIterCondSel(this.pos, this.begin, end);
        }
        //}}} SET

        //{{{ BODY_EQUALS
        public override bool Equals(object obj)
        {
            // Anything other than an RSIterCondSel, null included, fails the `is` test and
            // compares unequal.
            return (obj is RSIterCondSel) && eq((RSIterCondSel) obj);
        }

        public virtual bool eq(RSIterCondSel obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Compares pos first, the cheapest check, then begin and end; && stops at the first
            // difference.
            return eqPos(this, obj) && eqBegin(this, obj) &&
                 eqEnd(this, obj);
        }

        static private bool eqPos(RSIterCondSel o1, RSIterCondSel o2)
        {
            int x1 = o1.getPos();
            int x2 = o2.getPos();
            // pos is compared by value, so two selections match only at the same position.
            return x1 == x2;
        }

        static private bool eqBegin(RSIterCondSel o1, RSIterCondSel o2)
        {
            RSIterRow x1 = o1.getBegin();
            RSIterRow x2 = o2.getBegin();
            // Two nulls count as equal and a single null as unequal; otherwise the comparison goes
            // to RSIterRow.eq.
            return (x1 == null) ? (x2 == null) : ((x2 != null) && x1.eq(x2));
        }

        static private bool eqEnd(RSIterCondSel o1, RSIterCondSel o2)
        {
            RSIterRow x1 = o1.getEnd();
            RSIterRow x2 = o2.getEnd();
            // Same null-tolerant comparison, applied to the end row.
            return (x1 == null) ? (x2 == null) : ((x2 != null) && x1.eq(x2));
        }
        //}}} BODY_EQUALS

        //{{{ BODY_TOSTRING
        public override string ToString()
        {
            // Produces text such as {pos=3, begin=R1, end=R2}, with pos in decimal and each row in
            // its own string form.
            StringBuffer s = new StringBuffer();
            s.append("{");
            s.append("pos=");
            s.append(getPos());
            s.append(", ");
            s.append("begin=");
            s.append(getBegin());
            s.append(", ");
            s.append("end=");
            s.append(getEnd());
            s.append("}");
            return s.ToString();
        }
        //}}} BODY_TOSTRING

        //{{{ BODY_HASHCODE
        public override int GetHashCode()
        {
            // Computed once and then cached; this is valid because all three fields are readonly.
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // pos has no hash method of its own, so its value is mixed in directly, with its
                // own constant added first.
                h ^= this.pos + 1227385604;
                h ^= this.begin.GetHashCode() + -1611676327;
                h ^= this.end.GetHashCode() + 1227374987;
                // A mix of exactly 0 is replaced by TYPE_HASH so the cache does not stay at its
                // not-computed sentinel.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return this.hash;
        }
        //}}} BODY_HASHCODE

        //{{{ BODY_TRAVERSER
        public virtual SchemaTraverser traverser()
        {
            // Each call creates a new traverser. It visits pos, begin and end in that index order.
            return new SchemaTraverser(new FieldTraverser(this));
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [JavaFlags(32)]
        [InnerAttribute]
        public class FieldTraverser : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private RSIterCondSel owner;

            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        {
                            // pos is a bare int with no traverser of its own, so it is wrapped as
                            // a simple int value first. Each call creates a new wrapper.
                            return new SchemaTraverser(SimpleVal
                                .createInt(owner.getPos()));
                        }
                    case 1:
                        {
                            // The row fields return their own traversers, so traversal descends
                            // into the nested RSIterRow records.
                            return owner.getBegin().traverser();
                        }
                    case 2:
                        {
                            return owner.getEnd().traverser();
                        }
                    default:
                        {
                            // Only indexes 0 to 2 exist, matching the three fields.
                            throw SchemaException.err();
                        }
                }
            }

            public virtual bool isDefault(int fieldIndex)
            {
                // Always false, since no field of this record has a default.
                return false;
            }
            public FieldTraverser(RSIterCondSel a)
                : base()
            {
                owner = a;
                if (a == null)
                {
                    ObjectImpl.getClass(a);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
        //}}} BODY_TRAVERSER

        //{{{ BODY_CONSTR
        [JavaFlags(25)]
        public static RSIterCondSel.Constr constructor()
        {
            // Returns a new builder for each build; its state is not shared between builds.
            return new RSIterCondSel.Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(41)]
        public class Constr
        {
            private int next;

            private bool isDone;

            /// <summary>
            /// pos is filled through a generic SimpleConstr rather than a typed builder, and is
            /// converted to int when closed.
            /// </summary>
            private SimpleConstr posConstrOrNull;

            private RSIterRow.Constr beginConstrOrNull;

            private RSIterRow.Constr endConstrOrNull;

            /// <summary>
            /// Stays 0 until field 0 is closed; done's check on next guarantees that happens before
            /// dispose can build.
            /// </summary>
            private int posVal;

            private RSIterRow beginVal;

            private RSIterRow endVal;

            [JavaFlags(2)]
            public Constr()
                : base()
            {
                this.next = 0;
                this.isDone = false;
                this.posConstrOrNull = null;
                this.beginConstrOrNull = null;
                this.endConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldConstr(this));
            }

            public virtual RSIterCondSel dispose()
            {
                SchemaException.ensure(isDone);
                // Goes through create, so the null checks on begin and end apply here too.
                return RSIterCondSel.create(posVal, beginVal, endVal);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [JavaFlags(32)]
            [InnerAttribute]
            public class FieldConstr : StructConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private RSIterCondSel.Constr owner;

                /// <summary>
                /// Closes field next minus 1. For example, with next at 2, case 1 turns the begin
                /// sub-builder into beginVal.
                /// </summary>
                private void disposePrevious()
                {
                    switch (owner.next - 1)
                    {
                        case -1:
                            {
                                // nothing to dispose before the first field
                                break;
                            }
                        case 0:
                            {
                                SchemaException
                                    .ensure((owner.posConstrOrNull != null) ?
                                         true : false);
                                // The generic value written by the caller is read back as an int
                                // through asInt. The sub-builder is then released.
                                owner.posVal = owner.posConstrOrNull.dispose()
                                    .asInt();
                                owner.posConstrOrNull = null;
                                break;
                            }
                        case 1:
                            {
                                SchemaException
                                    .ensure((owner.beginConstrOrNull != 
                                        null) ? true : false);
                                // The finished begin row is stored; the sub-builder reference is
                                // cleared on the next line, so it cannot be disposed twice.
                                owner.beginVal = owner.beginConstrOrNull.dispose();
                                owner.beginConstrOrNull = null;
                                break;
                            }
                        case 2:
                            {
                                SchemaException
                                    .ensure((owner.endConstrOrNull != 
                                        null) ? true : false);
                                // Reached only from done, or from a fourth nextFieldConstr call,
                                // once end has been opened.
                                owner.endVal = owner.endConstrOrNull.dispose();
                                owner.endConstrOrNull = null;
                                break;
                            }
                        default:
                            {
                                throw SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// Mirrors RSIter's builder: close the previous field, advance next, then open a
                /// sub-builder for the old index. A fourth call closes end, sets next to 4 and
                /// throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    FieldConstr h = this;
                    h.disposePrevious();
                    int tmp = owner.next;
                    owner.next = tmp + 1;
                    switch (tmp)
                    {
                        case 0:
                            {
                                owner.posConstrOrNull = SimpleConstr
                                    .create();
                                // SimpleConstr has no asUntyped of its own, so it is wrapped in
                                // UntypedConstr directly.
                                return new UntypedConstr(owner.posConstrOrNull);
                            }
                        case 1:
                            {
                                owner.beginConstrOrNull = RSIterRow
                                    .constructor();
                                return owner.beginConstrOrNull.asUntyped();
                            }
                        case 2:
                            {
                                // begin and end use separate RSIterRow builders, one per field, so
                                // the two rows are built independently.
                                owner.endConstrOrNull = RSIterRow.constructor();
                                return owner.endConstrOrNull.asUntyped();
                            }
                        default:
                            {
                                throw SchemaException.err();
                            }
                    }
                }

                /// <summary>
                /// All three fields are required, so a request to skip an optional field ends by
                /// throwing.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    FieldConstr h = this;
                    h.disposePrevious();
                    owner.next = owner.next + 1;
                    throw SchemaException.err();
                }

                public virtual void skipNextDefField()
                {
                    // No field has a default, so skipping a defaulted field always fails.
                    throw SchemaException.err();
                }

                /// <summary>
                /// Allowed once only, and only after all three fields have been opened. It closes
                /// end, then marks the builder ready for dispose.
                /// </summary>
                public virtual void done()
                {
                    bool tmp = true;
                    FieldConstr b = this;
                    SchemaException.ensure(owner.isDone ^ tmp);
                    // next must be exactly 3. Fewer calls leave a field unopened, and more have
                    // already thrown inside nextFieldConstr.
                    SchemaException.ensure((owner.next == 3) ? true : false);
                    b.disposePrevious();
                    owner.isDone = true;
                }

                public FieldConstr(RSIterCondSel.Constr a)
                    : base()
                {
                    owner = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        //}}} BODY_CONSTR
    }
}
