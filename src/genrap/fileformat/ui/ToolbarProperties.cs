/*
 * Stores four required toolbar settings as an immutable record, with getters, setters that return
 * copies, field-by-field equality and a lazily cached hash. Schema-driven readers visit the fields
 * through FieldsTraverser by index 0 to 3. Builders go through Constr, whose StructBuilder hands
 * out one nested constructor per field in that same order and collects each finished value before
 * creating the next. The static constructor registers the schema description that this field order
 * follows. Constr.dispose succeeds only after all four fields were built and done was called.
 */
using com.ms.vjsharp.cor;

namespace genrap.fileformat.ui
{
    using DictLabelKey = genrap.lang.DictLabelKey;
    using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
    using StructConstr = schema.runtime.accessors.constructors.StructConstr;
    using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
    using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
    using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
    using SimpleVal = schema.runtime.accessors.types.SimpleVal;
    using StringBuffer = java.lang.StringBuffer;
    using StringImpl = com.ms.vjsharp.lang.StringImpl;
    using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
    using SchemaException = schema.runtime.err.SchemaException;
    using ImmObject = schema.runtime.datatypes.ImmObject;
    using Schema = schema.runtime.types.Schema;

    /// <summary>
    /// Immutable properties of a toolbar as stored in the UI file: its name, the application menu it
    /// belongs to, its type and the conditions under which it is not available.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ToolbarProperties : ImmObject
    {
        /// <summary>
        /// Assigned in the static constructor at the end of the class, which both creates and
        /// initialises it.
        /// </summary>
        public static readonly Schema SCHEMA;
        public const string TYPE_NAME = "ToolbarProperties";
        private const int TYPE_HASH = 1268733678;
        /// <summary>
        /// Lazily cached hash code, where 0 means not yet computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// None of the four fields is null, because create and every setter check their argument
        /// before the private constructor runs.
        /// </summary>
        private readonly DictLabelKey name;
        private readonly DictLabelKey appMenuName;
        private readonly ToolbarType toolbarType;
        private readonly ToolbarNonAvailableConditions available;

        private ToolbarProperties(DictLabelKey name, DictLabelKey appMenuName, ToolbarType toolbarType, ToolbarNonAvailableConditions available)
        {
            this.hash = 0;
            this.name = name;
            this.appMenuName = appMenuName;
            this.toolbarType = toolbarType;
            this.available = available;
        }

        /// <summary>
        /// Public factory, which Constr.dispose also goes through, so built records get the same
        /// checks. Each null argument fails with a SchemaException.
        /// </summary>
        public static ToolbarProperties create(DictLabelKey name, DictLabelKey appMenuName, ToolbarType toolbarType, ToolbarNonAvailableConditions available)
        {
            SchemaException.ensure(name != null);
            SchemaException.ensure(appMenuName != null);
            SchemaException.ensure(toolbarType != null);
            SchemaException.ensure(available != null);
            return new ToolbarProperties(name, appMenuName, toolbarType, available);
        }

        public virtual DictLabelKey getName()
        {
            return this.name;
        }

        public virtual DictLabelKey getAppMenuName()
        {
            return this.appMenuName;
        }

        public virtual ToolbarType getToolbarType()
        {
            return this.toolbarType;
        }

        public virtual ToolbarNonAvailableConditions getAvailable()
        {
            return this.available;
        }

        /// <summary>
        /// Returns a copy with the name replaced and the other three fields shared, leaving this
        /// instance unchanged. The other three setters follow the same pattern for their own field.
        /// </summary>
        public virtual ToolbarProperties setName(DictLabelKey name)
        {
            SchemaException.ensure(name != null);
            return new ToolbarProperties(name, this.appMenuName, this.toolbarType, this.available);
        }

        public virtual ToolbarProperties setAppMenuName(DictLabelKey appMenuName)
        {
            SchemaException.ensure(appMenuName != null);
            return new ToolbarProperties(this.name, appMenuName, this.toolbarType, this.available);
        }

        public virtual ToolbarProperties setToolbarType(ToolbarType toolbarType)
        {
            SchemaException.ensure(toolbarType != null);
            return new ToolbarProperties(this.name, this.appMenuName, toolbarType, this.available);
        }

        public virtual ToolbarProperties setAvailable(ToolbarNonAvailableConditions available)
        {
            SchemaException.ensure(available != null);
            return new ToolbarProperties(this.name, this.appMenuName, this.toolbarType, available);
        }

        /// <summary>
        /// Produces text of the form {name=..., appMenuName=..., toolbarType=..., available=...},
        /// using each field's own ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("name=");
            buf.append((object)this.getName());
            buf.append(", ");
            buf.append("appMenuName=");
            buf.append((object)this.getAppMenuName());
            buf.append(", ");
            buf.append("toolbarType=");
            buf.append((object)this.getToolbarType());
            buf.append(", ");
            buf.append("available=");
            buf.append((object)this.getAvailable());
            buf.append("}");
            return buf.ToString();
        }

        public override bool Equals(object obj)
        {
            return obj is ToolbarProperties && this.eq((ToolbarProperties)obj);
        }

        /// <summary>
        /// Compares the four fields in declaration order with each field type's eq and stops at the
        /// first difference. A null argument is unequal, and the same reference is equal at once.
        /// </summary>
        public virtual bool eq(ToolbarProperties obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqName(this, obj) && eqAppMenuName(this, obj) && eqToolbarType(this, obj) && eqAvailable(this, obj);
        }

        /// <summary>
        /// The null branches treat two nulls as equal. The non-null checks in create and the
        /// setters mean records built here never reach that branch.
        /// </summary>
        private static bool eqName(ToolbarProperties o1, ToolbarProperties o2)
        {
            DictLabelKey v1 = o1.getName();
            DictLabelKey v2 = o2.getName();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqAppMenuName(ToolbarProperties o1, ToolbarProperties o2)
        {
            DictLabelKey v1 = o1.getAppMenuName();
            DictLabelKey v2 = o2.getAppMenuName();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqToolbarType(ToolbarProperties o1, ToolbarProperties o2)
        {
            ToolbarType v1 = o1.getToolbarType();
            ToolbarType v2 = o2.getToolbarType();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqAvailable(ToolbarProperties o1, ToolbarProperties o2)
        {
            ToolbarNonAvailableConditions v1 = o1.getAvailable();
            ToolbarNonAvailableConditions v2 = o2.getAvailable();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash plus a constant for that field, so
        /// equal values in different fields mix in differently. A result of 0 is stored as
        /// TYPE_HASH so the cache test does not recompute on every call. The fields are read
        /// without null checks, relying on the non-null rule kept by create and the setters.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                h ^= this.name.GetHashCode() + 2036564363;
                h ^= this.appMenuName.GetHashCode() + 27165387;
                h ^= this.toolbarType.GetHashCode() + 1699050069;
                h ^= this.available.GetHashCode() + -1963072567;
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ToolbarProperties.FieldsTraverser(this));
        }

        /// <summary>
        /// Returns a fresh builder for a single record.
        /// </summary>
        [JavaFlags(25)]
        public static ToolbarProperties.Constr constructor()
        {
            return new ToolbarProperties.Constr();
        }

        /// <summary>
        /// Runs ObjectImpl.clone on this instance, discards its result, and then returns the
        /// shallow copy made by the base MemberwiseClone. Being declared without override, it hides
        /// the inherited method rather than overriding it.
        /// </summary>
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
            /// Index of the next field to hand out, from 0 to 4. disposePrevious uses next - 1 to
            /// find the field just finished.
            /// </summary>
            private int next;
            /// <summary>
            /// Set once by StructBuilder.done. dispose requires it.
            /// </summary>
            private bool isDone;
            /// <summary>
            /// Nested constructor of a field while that field is being filled. It is reset to null
            /// after its value moves into the matching Val field.
            /// </summary>
            private DictLabelKey.Constr nameConstrOrNull;
            private DictLabelKey.Constr appMenuNameConstrOrNull;
            private ToolbarType.Constr toolbarTypeConstrOrNull;
            private ToolbarNonAvailableConditions.Constr availableConstrOrNull;
            /// <summary>
            /// Finished field values. Each stays null until its field is disposed, and create
            /// rejects any value still null.
            /// </summary>
            private DictLabelKey nameVal;
            private DictLabelKey appMenuNameVal;
            private ToolbarType toolbarTypeVal;
            private ToolbarNonAvailableConditions availableVal;

            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.nameConstrOrNull = null;
                this.appMenuNameConstrOrNull = null;
                this.toolbarTypeConstrOrNull = null;
                this.availableConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ToolbarProperties.Constr.StructBuilder(this));
            }

            /// <summary>
            /// Fails before done. Otherwise it builds the record through create, which repeats the
            /// non-null checks.
            /// </summary>
            public virtual ToolbarProperties dispose()
            {
                SchemaException.ensure(this.isDone);
                return ToolbarProperties.create(this.nameVal, this.appMenuNameVal, this.toolbarTypeVal, this.availableVal);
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

            [JavaFlags(32)]
            [InnerAttribute()]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            public class StructBuilder : StructConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private ToolbarProperties.Constr owner;

                /// <summary>
                /// Finishes the field whose constructor was handed out last. With next = 0 nothing
                /// has been handed out yet, so case -1 does nothing. With next = 2, the appMenuName
                /// constructor is disposed into appMenuNameVal and cleared. A missing constructor
                /// for that slot fails the ensure.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(this.owner.nameConstrOrNull != null);
                            this.owner.nameVal = this.owner.nameConstrOrNull.dispose();
                            this.owner.nameConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(this.owner.appMenuNameConstrOrNull != null);
                            this.owner.appMenuNameVal = this.owner.appMenuNameConstrOrNull.dispose();
                            this.owner.appMenuNameConstrOrNull = null;
                            break;
                        case 2:
                            SchemaException.ensure(this.owner.toolbarTypeConstrOrNull != null);
                            this.owner.toolbarTypeVal = this.owner.toolbarTypeConstrOrNull.dispose();
                            this.owner.toolbarTypeConstrOrNull = null;
                            break;
                        case 3:
                            SchemaException.ensure(this.owner.availableConstrOrNull != null);
                            this.owner.availableVal = this.owner.availableConstrOrNull.dispose();
                            this.owner.availableConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Disposes the previous field, then returns a constructor for field next and
                /// advances next. Trace: the first call creates the name constructor (next goes
                /// from 0 to 1). The second call disposes name and creates appMenuName (1 to 2). A
                /// fifth call disposes available and then throws, because next is 4.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        case 0:
                            this.owner.nameConstrOrNull = DictLabelKey.constructor();
                            return this.owner.nameConstrOrNull.asUntyped();
                        case 1:
                            this.owner.appMenuNameConstrOrNull = DictLabelKey.constructor();
                            return this.owner.appMenuNameConstrOrNull.asUntyped();
                        case 2:
                            this.owner.toolbarTypeConstrOrNull = ToolbarType.constructor();
                            return this.owner.toolbarTypeConstrOrNull.asUntyped();
                        case 3:
                            this.owner.availableConstrOrNull = ToolbarNonAvailableConditions.constructor();
                            return this.owner.availableConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// After disposing the previous field and advancing next, this always ends in a
                /// SchemaException.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    // No field is optional.
                    this.owner.next++;
                    throw SchemaException.err();
                }

                /// <summary>
                /// Always throws, because no field has a default value. isDefault in
                /// FieldsTraverser agrees by returning false.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                public virtual void done()
                {
                    // done runs once and requires all four field constructors to have been handed
                    // out. The final disposePrevious then takes the available value.
                    SchemaException.ensure(!this.owner.isDone);
                    SchemaException.ensure(this.owner.next == 4);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public StructBuilder(ToolbarProperties.Constr a)
                {
                    this.owner = a;
                    // Calling GetType on a null a throws NullReferenceException, so a builder is
                    // never created without an owner.
                    if (a == null)
                    {
                        a.GetType();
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

        [JavaFlags(32)]
        [InnerAttribute()]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class FieldsTraverser : StructTraverser
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private ToolbarProperties source;

            /// <summary>
            /// Returns the traverser of the field at fieldIndex, using the same 0 to 3 order as the
            /// schema description and the builder. Any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return this.source.getName().traverser();
                    case 1:
                        return this.source.getAppMenuName().traverser();
                    case 2:
                        return this.source.getToolbarType().traverser();
                    case 3:
                        return this.source.getAvailable().traverser();
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Always false, because every field is required and none has a default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }

            public FieldsTraverser(ToolbarProperties a)
            {
                this.source = a;
                // Calling GetType on a null a throws NullReferenceException, so a traverser is
                // never created without a source record.
                if (a == null)
                {
                    a.GetType();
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

        static ToolbarProperties()
        {
            // Set here rather than in the declaration, and the static constructor runs before any
            // member of the class is used, so SCHEMA is initialised before first use.
            SCHEMA = new Schema("schema/genrap/fileformat/ui/ToolbarProperties");
            // The field order in this description is name, appMenuName, toolbarType, available,
            // which matches the indices used by FieldsTraverser and StructBuilder. Changing one
            // order without the others would pair fields with the wrong values.
            SCHEMA.init("ToolbarProperties {name DictLabelKey required; appMenuName DictLabelKey required; toolbarType ToolbarType required; available ToolbarNonAvailableConditions required;};");
        }
    }
}
