using System;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.datatypes;
using schema.runtime.types;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap.fileformat.types.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ReposedReportPath : ImmObject
    {
        /// <summary>
        /// Shared instance wrapping ObjectArray.ZERO; every Constr starts building from it, and the
        /// public no-argument constructor gives an instance with the same contents.
        /// </summary>
        public static readonly ReposedReportPath EMPTY = new ReposedReportPath();
        public static readonly Schema SCHEMA = new Schema(typeof(ReposedReportPath));
        public const String TYPE_NAME = "ReposedReportPath";
        /// <summary>
        /// Backing element array. Elements enter only through add, put and insert, which reject
        /// null, so get can cast each element back to String.
        /// </summary>
        private readonly ObjectArray arr;
        /// <summary>
        /// Used by every mutator to wrap the array that the ObjectArray call returned. Mutators
        /// therefore return a new ReposedReportPath and leave this instance's readonly field
        /// unchanged.
        /// </summary>
        private ReposedReportPath(ObjectArray arr)
        {
            this.arr = arr;
        }
        public ReposedReportPath()
            : this(ObjectArray.ZERO)
        {
        }
        /// <summary>
        /// Equality is defined by the backing arrays. GetHashCode also uses the array, which keeps
        /// hashing consistent with eq and Equals.
        /// </summary>
        public virtual bool eq(ReposedReportPath obj)
        {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(Object obj)
        {
            // Any argument that is not a ReposedReportPath, including null, yields false before eq
            // is reached.
            return obj is ReposedReportPath && eq((ReposedReportPath)obj);
        }
        public virtual int size()
        {
            return arr.size();
        }
        public virtual ReposedReportPath add(String elem)
        {
            // A null element fails this check before the array is touched, so a rejected call
            // leaves no partial result.
            SchemaException.ensure(elem != null);
            return new ReposedReportPath(arr.add(elem));
        }
        public virtual ReposedReportPath put(int i, String elem)
        {
            SchemaException.ensure(elem != null);
            return new ReposedReportPath(arr.put(i, elem));
        }
        public virtual ReposedReportPath insert(int pos, String elem)
        {
            SchemaException.ensure(elem != null);
            return new ReposedReportPath(arr.insert(pos, elem));
        }
        public virtual ReposedReportPath remove(int index)
        {
            return new ReposedReportPath(arr.remove(index));
        }
        public virtual ReposedReportPath move(int oldpos, int newpos)
        {
            return new ReposedReportPath(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements in order, one add at a time, producing a new intermediate
        /// instance per element. Example: [a] concat [b, c] goes to [a, b] and then [a, b, c]. If
        /// obj is empty, the loop never runs and this same instance is returned.
        /// </summary>
        public virtual ReposedReportPath concat(ReposedReportPath obj)
        {
            ReposedReportPath res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }
        public virtual String get(int ix)
        {
            return (String)arr.get(ix);
        }
        public virtual int find(String elem)
        {
            return arr.find(elem);
        }
        /// <summary>
        /// Renders the elements in order inside brackets, e.g. ["x", "y"] gives "[x, y]" and an
        /// empty path gives "[]".
        /// </summary>
        public override String ToString()
        {
            StringBuffer buff = new StringBuffer();
            buff.append("[");
            for (int i = 0; i < size(); i++)
            {
                buff.append(get(i));
                // The separator goes only between elements, so there is no trailing ", " after the
                // last one.
                if (i < size() - 1)
                {
                    buff.append(", ");
                }
            }
            buff.append("]");
            return buff.ToString();
        }
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
        /// <summary>
        /// Exposes the path to generic schema code as an array whose elements are produced one by
        /// one as string values by ElementTraverser.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ElementTraverser(this));
        }
        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Accumulated result. It starts as EMPTY and grows by one add each time ElementConstr
            /// flushes a finished element.
            /// </summary>
            private ReposedReportPath constructed;
            private bool isDone;
            [JavaFlags(2)]
            public Constr()
            {
                {
                    this.constructed = ReposedReportPath.EMPTY;
                    this.isDone = false;
                }
            }
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ElementConstr(this));
            }
            public virtual ReposedReportPath dispose()
            {
                // dispose is allowed only after ElementConstr.done has run; calling it earlier
                // fails this check.
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            [InnerAttribute]
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class ElementConstr : ArrayConstr
            {
                /// <summary>
                /// Builder for the element currently being filled; null until the first
                /// nextElemConstr. Its value is appended only when the next element is requested or
                /// done is called, so elements land in request order.
                /// </summary>
                private SimpleConstr nextOrNull;
                [JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr owner;
                /// <summary>
                /// Flushes the element last handed out by reading its builder as a string and
                /// appending it to the owner's path. It does nothing when no element has been
                /// started yet.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose().asString());
                    }
                }
                /// <summary>
                /// Trace for two elements: the first call flushes nothing and hands out builder 0;
                /// the second call appends element 0 and hands out builder 1; done then appends
                /// element 1.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = SimpleConstr.create();
                    return new UntypedConstr(this.nextOrNull);
                }
                public virtual void done()
                {
                    // done may run only once. A second call fails here before it can flush the
                    // last element again.
                    SchemaException.ensure(!this.owner.isDone);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public ElementConstr(Constr outer)
                {
                    this.owner = outer;
                    this.nextOrNull = null;
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class ElementTraverser : ArrayTraverser
        {
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private ReposedReportPath path;
            /// <summary>
            /// Index of the next element to hand out. It runs from 0 to size(), and hasNext turns
            /// false once it reaches size().
            /// </summary>
            private int position;
            public virtual SchemaTraverser next()
            {
                // Advances first and then reads position - 1. Example with two elements: the first
                // call returns get(0) and leaves position 1; the second returns get(1) and leaves
                // position 2.
                SchemaException.ensure(this.hasNext());
                this.position++;
                return new SchemaTraverser(SimpleVal.createString(this.path.get(this.position - 1)));
            }
            public virtual bool hasNext()
            {
                return this.position < this.path.size();
            }
            public ElementTraverser(ReposedReportPath outer)
            {
                this.path = outer;
                this.position = 0;
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
    /// <summary>
    /// Immutable record holding one required string, label. Its builder and traverser present it to
    /// schema code as a struct whose only field has index 0.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSAnchorData : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(RSAnchorData));
        public const String TYPE_NAME = "RSAnchorData";
        private const int TYPE_HASH = -427324128;
        /// <summary>
        /// Cached hash code, where 0 means not computed yet. It is filled lazily by GetHashCode.
        /// </summary>
        private int hash;
        private readonly String label;
        private RSAnchorData(String label)
        {
            this.hash = 0;
            this.label = label;
        }
        /// <summary>
        /// Rejects a null label. Instances built through create, setLabel or Constr therefore
        /// always carry a non-null label.
        /// </summary>
        public static RSAnchorData create(String label)
        {
            SchemaException.ensure(label != null);
            return new RSAnchorData(label);
        }
        public virtual String getLabel()
        {
            return label;
        }
        /// <summary>
        /// Returns a new record with the given label and leaves this one unchanged. It applies the
        /// same null check as create.
        /// </summary>
        public virtual RSAnchorData setLabel(String label)
        {
            SchemaException.ensure(label != null);
            return new RSAnchorData(label);
        }
        public override bool Equals(Object obj)
        {
            return obj is RSAnchorData && eq((RSAnchorData)obj);
        }
        /// <summary>
        /// A null argument gives false, the same reference gives true, and any other case falls
        /// back to comparing labels.
        /// </summary>
        public virtual bool eq(RSAnchorData obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return eqLabel(this, obj);
        }
        private static bool eqLabel(RSAnchorData o1, RSAnchorData o2)
        {
            String label1 = o1.getLabel();
            String label2 = o2.getLabel();
            // Null-aware comparison: two null labels are equal, exactly one null label is unequal,
            // and otherwise the string contents decide.
            return label1 == null ? label2 == null : label2 != null && StringImpl.equals(label1, label2);
        }
        /// <summary>
        /// Renders the record as, for example, "{label=a}" for the label "a".
        /// </summary>
        public override string ToString()
        {
            StringBuffer buff = new StringBuffer();
            buff.append("{");
            buff.append("label=");
            buff.append(getLabel());
            buff.append("}");
            return buff.ToString();
        }
        public override int GetHashCode()
        {
            // Computes the hash only while the cache is still 0; later calls return the stored
            // value.
            if (this.hash == 0)
            {
                int hash = TYPE_HASH;
                hash = hash ^ (StringImpl.hashCode(label) + -1602565212);
                // A computed hash of 0 is replaced by TYPE_HASH. This keeps 0 free as the "not
                // computed" marker, so the value is not recomputed on every call.
                this.hash = hash != 0 ? hash : TYPE_HASH;
            }
            return this.hash;
        }
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldTraverser(this));
        }
        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Number of fields started so far: 0 before nextFieldConstr and 1 once the label
            /// builder has been handed out. done requires exactly 1.
            /// </summary>
            private int next;
            private bool isDone;
            private SimpleConstr labelConstrOrNull;
            /// <summary>
            /// Label text captured when the label builder is flushed; dispose passes it to create.
            /// </summary>
            private String labelVal;
            [JavaFlags(2)]
            public Constr()
            {
                {
                    this.next = 0;
                    this.isDone = false;
                    this.labelConstrOrNull = null;
                }
            }
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldConstr(this));
            }
            public virtual RSAnchorData dispose()
            {
                SchemaException.ensure(this.isDone);
                // create repeats the null check on labelVal, but done has already required that
                // the label field was started and flushed.
                return RSAnchorData.create(this.labelVal);
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            [InnerAttribute]
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class FieldConstr : StructConstr
            {
                [JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr owner;
                /// <summary>
                /// Switches on next - 1, the index of the field started last. -1 means nothing is
                /// pending. 0 means the label builder is read as a string and then cleared, so it
                /// cannot be flushed twice. Any other value is an error.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case 0:
                            {
                                SchemaException.ensure(this.owner.labelConstrOrNull != null);
                                this.owner.labelVal = this.owner.labelConstrOrNull.dispose().asString();
                                this.owner.labelConstrOrNull = null;
                                break;
                            }
                        case -1:
                            {
                                break;
                            }
                        default:
                            {
                                throw SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// Hands out the label builder on the first call. A second call first flushes the
                /// label, then finds next at 1 and throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // The post-increment makes the switch see the old count while next already
                    // records the field as started.
                    switch (this.owner.next++)
                    {
                        case 0:
                            {
                                this.owner.labelConstrOrNull = SimpleConstr.create();
                                return new UntypedConstr(this.owner.labelConstrOrNull);
                            }
                        default:
                            {
                                throw SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// The record has no optional fields, so every call throws. Before throwing it
                /// still flushes any pending label and bumps next.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        default:
                            {
                                throw SchemaException.err();
                            }
                    }
                }
                /// <summary>
                /// No field has a default value, so skipping a defaulted field is always an error.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }
                /// <summary>
                /// Steps run in this order: reject a repeated done, require that exactly the label
                /// field was started, flush it into labelVal, then mark the owner done so that
                /// dispose becomes allowed.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 1);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                public FieldConstr(Constr outer)
                {
                    this.owner = outer;
                }
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldTraverser : StructTraverser
        {
            [JavaFlags(32770)]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private RSAnchorData anchor;
            /// <summary>
            /// Only field index 0 exists, and it yields the label as a string value. Every other
            /// index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        {
                            return new SchemaTraverser(SimpleVal.createString(this.anchor.getLabel()));
                        }
                    default:
                        {
                            throw SchemaException.err();
                        }
                }
            }
            /// <summary>
            /// No field of this record has a default, so every index reports false.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            public FieldTraverser(RSAnchorData outer)
            {
                this.anchor = outer;
            }
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
