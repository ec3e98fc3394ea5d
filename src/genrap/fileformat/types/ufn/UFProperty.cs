/*
 * Holds one named property record as an immutable value: a required name, a required owner array,
 * and two optional parts (an owner array and an excluded-elements set) that may be null.
 * UFProperty builds instances through create and the copy-on-write setters, compares them field by
 * field, and caches its hash code. Its nested Constr fills the same four fields in a fixed order,
 * 0 to 3: each field is either built through a child constructor or skipped, and the record is
 * produced once done has run. The nested traverser reads the fields back by the same indices.
 * UFPropertyArray wraps an ObjectArray of these records with the same immutable, constructor and
 * traverser pattern.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using Schema = schema.runtime.types.Schema;

namespace genrap.fileformat.types.ufn
{
    /// <summary>
    /// Instances never change after construction. Every public path to a new instance is create, a
    /// setter that checks or copies the required fields, or Constr.dispose, which calls create. So
    /// name and oldOptimaFormatOwners are non-null in every instance, while owners and excluded may
    /// be null.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFProperty : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(UFProperty));
        private const int TYPE_HASH = 1874930566;
        public const string TYPE_NAME = "UFProperty";
        private readonly UFEntityElems excluded;
        /// <summary>
        /// Lazily computed hash cache, with 0 meaning not yet computed. It stays writable only for
        /// that cache; every other field is readonly.
        /// </summary>
        private int hash;
        /// <summary>
        /// Value given to field 1 when skipNextDefField skips it, and the value isDefault compares
        /// against when deciding whether field 1 is at its default.
        /// </summary>
        private static readonly UFSchemaElemArray DEFAULT_OLDOPTIMAFORMATOWNERS_VALUE = UFSchemaElemArray.EMPTY;
        private readonly string name;
        private readonly UFSchemaElemArray oldOptimaFormatOwners;
        /// <summary>
        /// Optional field that may be null; equality, hashing and traversal all treat null as a
        /// distinct "absent" state.
        /// </summary>
        private readonly UFSchemaElemWithPropertyArray owners;

        /// <summary>
        /// Performs no checks of its own, so every caller must make sure name and
        /// oldOptimaFormatOwners are non-null.
        /// </summary>
        private UFProperty(string name, UFSchemaElemArray oldOptimaFormatOwners, UFSchemaElemWithPropertyArray owners, UFEntityElems excluded)
        {
            this.hash = 0;
            this.name = name;
            this.oldOptimaFormatOwners = oldOptimaFormatOwners;
            this.owners = owners;
            this.excluded = excluded;
        }

        /// <summary>
        /// The only public factory. It rejects a null name or null oldOptimaFormatOwners through
        /// SchemaException.ensure, while the two optional arguments are stored as given, null
        /// included.
        /// </summary>
        public static UFProperty create(string name, UFSchemaElemArray oldOptimaFormatOwners, UFSchemaElemWithPropertyArray ownersOrNull, UFEntityElems excludedOrNull)
        {
            SchemaException.ensure(name != null);
            SchemaException.ensure(oldOptimaFormatOwners != null);
            return new UFProperty(name, oldOptimaFormatOwners, ownersOrNull, excludedOrNull);
        }

        public virtual string getName()
        {
            return this.name;
        }

        public virtual UFSchemaElemArray getOldOptimaFormatOwners()
        {
            return this.oldOptimaFormatOwners;
        }

        public virtual UFSchemaElemWithPropertyArray tryGetOwners()
        {
            return this.owners;
        }

        public virtual UFEntityElems tryGetExcluded()
        {
            return this.excluded;
        }

        /// <summary>
        /// Each setter returns a new instance with one field replaced and leaves this one
        /// untouched. The copy starts with its hash cache at 0, so it computes its own hash instead
        /// of inheriting a stale one.
        /// </summary>
        public virtual UFProperty setName(string name)
        {
            SchemaException.ensure(name != null);
            return new UFProperty(name, this.oldOptimaFormatOwners, this.owners, this.excluded);
        }

        public virtual UFProperty setOldOptimaFormatOwners(UFSchemaElemArray oldOptimaFormatOwners)
        {
            SchemaException.ensure(oldOptimaFormatOwners != null);
            return new UFProperty(this.name, oldOptimaFormatOwners, this.owners, this.excluded);
        }

        /// <summary>
        /// Passing null clears the optional owners field; unlike the required fields it is not
        /// checked.
        /// </summary>
        public virtual UFProperty setOwners(UFSchemaElemWithPropertyArray ownersOrNull)
        {
            return new UFProperty(this.name, this.oldOptimaFormatOwners, ownersOrNull, this.excluded);
        }

        public virtual UFProperty setExcluded(UFEntityElems excludedOrNull)
        {
            return new UFProperty(this.name, this.oldOptimaFormatOwners, this.owners, excludedOrNull);
        }

        /// <summary>
        /// Accepts any object but delegates to eq only for UFProperty instances, so comparing with
        /// null or another type returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj is UFProperty) && this.eq((UFProperty)obj))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true for the same reference; otherwise the four fields are compared in
        /// declaration order.
        /// </summary>
        public virtual bool eq(UFProperty obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            // The checks stop at the first field that differs, so later comparisons (such as the
            // array eq calls) run only when the earlier fields already match.
            if (((!eqName(this, obj) || !eqOldOptimaFormatOwners(this, obj)) || !eqOwners(this, obj)) || !eqExcluded(this, obj))
            {
                return false;
            }
            return true;
        }

        private static bool eqName(UFProperty o1, UFProperty o2)
        {
            string str = o1.getName();
            string str2 = o2.getName();
            // Null-safe comparison: two nulls count as equal, one null against a non-null value
            // counts as different, and otherwise StringImpl.equals decides.
            if (((str == null) ? (str2 != null) : ((str2 == null) || !StringImpl.equals(str, (object)str2))))
            {
                return false;
            }
            return true;
        }

        private static bool eqOldOptimaFormatOwners(UFProperty o1, UFProperty o2)
        {
            UFSchemaElemArray oldOptimaFormatOwners = o1.getOldOptimaFormatOwners();
            UFSchemaElemArray array2 = o2.getOldOptimaFormatOwners();
            // Same null-safe pattern as eqName, with the element type's own eq deciding when both
            // values are present.
            if (((oldOptimaFormatOwners == null) ? (array2 != null) : ((array2 == null) || !oldOptimaFormatOwners.eq(array2))))
            {
                return false;
            }
            return true;
        }

        private static bool eqOwners(UFProperty o1, UFProperty o2)
        {
            UFSchemaElemWithPropertyArray array = o1.tryGetOwners();
            UFSchemaElemWithPropertyArray array2 = o2.tryGetOwners();
            // Null owners on both sides count as equal; this is how two records that both lack
            // owners compare as the same.
            if (((array == null) ? (array2 != null) : ((array2 == null) || !array.eq(array2))))
            {
                return false;
            }
            return true;
        }

        private static bool eqExcluded(UFProperty o1, UFProperty o2)
        {
            UFEntityElems excluded = o1.tryGetExcluded();
            UFEntityElems elems2 = o2.tryGetExcluded();
            if (((excluded == null) ? (elems2 != null) : ((elems2 == null) || !excluded.eq(elems2))))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Produces text in the form {name=..., oldOptimaFormatOwners=..., owners=...,
        /// excluded=...}, in field order, relying on each part's own string form.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("name=");
            buffer.append(this.getName());
            buffer.append(", ");
            buffer.append("oldOptimaFormatOwners=");
            buffer.append((object)this.getOldOptimaFormatOwners());
            buffer.append(", ");
            buffer.append("owners=");
            buffer.append((object)this.tryGetOwners());
            buffer.append(", ");
            buffer.append("excluded=");
            buffer.append((object)this.tryGetExcluded());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Computed on first use from the same four fields that eq compares, so instances that are
        /// equal under eq hash the same. The inputs are readonly, so recomputing would give the
        /// same value.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = 1874930566;
                // Each field adds its own constant before being XORed in. An absent optional field
                // contributes only its constant, which keeps null and present values apart in the
                // mix.
                num ^= StringImpl.hashCode(this.name) + -605825061;
                // No null check is made here because every instance has non-null
                // oldOptimaFormatOwners (see create).
                num ^= this.oldOptimaFormatOwners.GetHashCode() + -243475592;
                num ^= ((this.owners != null) ? (this.owners.GetHashCode() + 1966648688) : 1966648688);
                num ^= ((this.excluded != null) ? (this.excluded.GetHashCode() + 494670618) : 494670618);
                // A result of 0 would look like "not computed" and be recalculated on every call,
                // so it is replaced by the type hash constant.
                this.hash = (num != 0) ? num : 1874930566;
            }
            return this.hash;
        }

        /// <summary>
        /// Exposes the record to generic schema code as a struct whose fields are read by index
        /// through UFPropertyStructTraverser.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new UFPropertyStructTraverser(this));
        }

        [JavaFlags(0x19)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builder state for one UFProperty. next counts field slots already opened or skipped (0
        /// to 4); each xxxConstrOrNull holds the child constructor of the field currently being
        /// filled, and each xxxVal holds a finished field value. All state lives here, so every
        /// wrapper returned by asUntyped shares it.
        /// </summary>
        [JavaFlags(0x29)]
        public class Constr
        {
            private UFSchemaElemWithPropertyArray.Constr ownersConstrOrNull;
            private SimpleConstr nameConstrOrNull;
            private UFSchemaElemArray.Constr oldOptimaFormatOwnersConstrOrNull;
            private UFEntityElems.Constr excludedConstrOrNull;
            private bool isDone;
            private string nameVal;
            private UFSchemaElemArray oldOptimaFormatOwnersVal;
            private UFSchemaElemWithPropertyArray ownersVal;
            private UFEntityElems excludedVal;
            private int next;

            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.nameConstrOrNull = null;
                this.oldOptimaFormatOwnersConstrOrNull = null;
                this.ownersConstrOrNull = null;
                this.excludedConstrOrNull = null;
            }

            /// <summary>
            /// Wraps this builder for generic callers that drive fields by position; each call
            /// creates a new wrapper over the same state.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new UFPropertyStructConstr(this));
            }

            /// <summary>
            /// Valid only after done; create then checks that the name and oldOptimaFormatOwners
            /// values are non-null, so a builder that skipped those cannot yield a record.
            /// </summary>
            public virtual UFProperty dispose()
            {
                SchemaException.ensure(this.isDone);
                return UFProperty.create(this.nameVal, this.oldOptimaFormatOwnersVal, this.ownersVal, this.excludedVal);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(0x20), JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), InnerAttribute]
            public class UFPropertyStructConstr : StructConstr
            {
                [JavaFlags(0x8002), EditorBrowsable(EditorBrowsableState.Never)]
                private Constr owner;

                /// <summary>
                /// Finishes the field opened by the previous step, turning its child constructor's
                /// result into the matching xxxVal. The child constructor is then set to null so
                /// the same result is never taken twice.
                /// </summary>
                private void disposePrevious()
                {
                    // next already points past the last field opened or skipped, so next - 1 is
                    // that field's index; -1 means nothing has been opened yet.
                    switch ((this.owner.next - 1))
                    {
                        case -1:
                            break;

                        case 0:
                            // The name can only be filled through nextFieldConstr, because neither
                            // skip method accepts index 0, so its child constructor must exist
                            // here.
                            SchemaException.ensure(this.owner.nameConstrOrNull != null);
                            this.owner.nameVal = this.owner.nameConstrOrNull.dispose().asString();
                            this.owner.nameConstrOrNull = null;
                            break;

                        case 1:
                            // A null child constructor means field 1 was skipped and its value was
                            // already stored by the skip call, so nothing is done.
                            if (this.owner.oldOptimaFormatOwnersConstrOrNull != null)
                            {
                                this.owner.oldOptimaFormatOwnersVal = this.owner.oldOptimaFormatOwnersConstrOrNull.dispose();
                                this.owner.oldOptimaFormatOwnersConstrOrNull = null;
                            }
                            break;

                        case 2:
                            if (this.owner.ownersConstrOrNull != null)
                            {
                                this.owner.ownersVal = this.owner.ownersConstrOrNull.dispose();
                                this.owner.ownersConstrOrNull = null;
                            }
                            break;

                        case 3:
                            if (this.owner.excludedConstrOrNull != null)
                            {
                                this.owner.excludedVal = this.owner.excludedConstrOrNull.dispose();
                                this.owner.excludedConstrOrNull = null;
                            }
                            break;

                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Finishes the previous field, then opens a child constructor for the next index
                /// in the order name, oldOptimaFormatOwners, owners, excluded. The caller fills it
                /// before the next call on this wrapper.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // next is advanced before the switch, so a call past index 3 still moves the
                    // counter even though it then throws.
                    int num = this.owner.next++;
                    switch (num)
                    {
                        case 0:
                            this.owner.nameConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.owner.nameConstrOrNull);

                        case 1:
                            this.owner.oldOptimaFormatOwnersConstrOrNull = UFSchemaElemArray.constructor();
                            return this.owner.oldOptimaFormatOwnersConstrOrNull.asUntyped();

                        case 2:
                            this.owner.ownersConstrOrNull = UFSchemaElemWithPropertyArray.constructor();
                            return this.owner.ownersConstrOrNull.asUntyped();

                        case 3:
                            this.owner.excludedConstrOrNull = UFEntityElems.constructor();
                            return this.owner.excludedConstrOrNull.asUntyped();
                    }
                    // A fifth field request arrives here with num 4, after the excluded field has
                    // already been finished.
                    throw SchemaException.err();
                }

                /// <summary>
                /// Skips an optional field by storing null directly. Only indices 2 (owners) and 3
                /// (excluded) are accepted; any other position throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    int num = this.owner.next++;
                    switch (num)
                    {
                        case 2:
                            this.owner.ownersVal = null;
                            break;

                        case 3:
                            this.owner.excludedVal = null;
                            break;

                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Skips field 1 by storing the shared default value. This is the only field with a
                /// default; any other position throws.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    this.disposePrevious();
                    int num = this.owner.next++;
                    switch (num)
                    {
                        case 1:
                            this.owner.oldOptimaFormatOwnersVal = UFProperty.DEFAULT_OLDOPTIMAFORMATOWNERS_VALUE;
                            break;

                        default:
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Closes the record. Example order: nextFieldConstr (name, next 0→1),
                /// nextFieldConstr (owners array, 1→2, name finished), skipNextOptField (2→3,
                /// ownersVal null), skipNextOptField (3→4, excludedVal null), then done, which
                /// finishes field 3 and sets isDone.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    // All four slots must have been opened or skipped; finishing after fewer
                    // fields fails here instead of producing a partial record.
                    SchemaException.ensure(this.owner.next == 4);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public UFPropertyStructConstr(Constr owner)
                {
                    this.owner = owner;
                    ObjectImpl.getClass(owner);
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(0x408001)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        [InnerAttribute, JavaFlags(0x20), JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        public class UFPropertyStructTraverser : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(0x8002)]
            private UFProperty property;

            /// <summary>
            /// Reads fields by the same indices the builder uses. Optional fields that are absent
            /// return null rather than a traverser, and an index outside 0 to 3 throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        // The name is handed out as a simple string value, mirroring the
                        // SimpleConstr used to build it.
                        return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.property.getName()));

                    case 1:
                        return this.property.getOldOptimaFormatOwners().traverser();

                    case 2:
                        if (this.property.tryGetOwners() != null)
                        {
                            return this.property.tryGetOwners().traverser();
                        }
                        return null;

                    case 3:
                        if (this.property.tryGetExcluded() == null)
                        {
                            return null;
                        }
                        return this.property.tryGetExcluded().traverser();
                }
                throw SchemaException.err();
            }

            /// <summary>
            /// Only field 1 has a default; every other index, including invalid ones, reports false
            /// instead of throwing.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 1:
                        // Compares by eq when a default exists, so an owner array equal in content
                        // to the default counts as default. The null branch treats a null value as
                        // default only when the default itself is null.
                        if (UFProperty.DEFAULT_OLDOPTIMAFORMATOWNERS_VALUE != null)
                        {
                            if ((this.property.getOldOptimaFormatOwners() != null) && UFProperty.DEFAULT_OLDOPTIMAFORMATOWNERS_VALUE.eq(this.property.getOldOptimaFormatOwners()))
                            {
                                return true;
                            }
                        }
                        else if (this.property.getOldOptimaFormatOwners() == null)
                        {
                            return true;
                        }
                        return false;
                }
                return false;
            }

            public UFPropertyStructTraverser(UFProperty property)
            {
                this.property = property;
                ObjectImpl.getClass(property);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }

    /// <summary>
    /// Immutable array of UFProperty records. Every change returns a new wrapper around the
    /// ObjectArray result, and the methods that take an element reject null.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFPropertyArray : ImmObject
    {
        public static readonly UFPropertyArray EMPTY = new UFPropertyArray();
        public static readonly Schema SCHEMA = new Schema(typeof(UFPropertyArray));
        public const string TYPE_NAME = "UFPropertyArray";
        private readonly ObjectArray arr;

        private UFPropertyArray(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Builds an empty array over ObjectArray.ZERO; EMPTY is created this way.
        /// </summary>
        public UFPropertyArray() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Equality is whatever the underlying ObjectArray's Equals decides; the argument is
        /// dereferenced directly.
        /// </summary>
        public virtual bool eq(UFPropertyArray obj)
        {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            if ((obj is UFPropertyArray) && this.eq((UFPropertyArray)obj))
            {
                return true;
            }
            return false;
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        /// <summary>
        /// add, put and insert check only that the element is non-null; index handling is left to
        /// ObjectArray.
        /// </summary>
        public virtual UFPropertyArray add(UFProperty elem)
        {
            SchemaException.ensure(elem != null);
            return new UFPropertyArray(this.arr.add(elem));
        }

        public virtual UFPropertyArray put(int i, UFProperty elem)
        {
            SchemaException.ensure(elem != null);
            return new UFPropertyArray(this.arr.put(i, elem));
        }

        public virtual UFPropertyArray insert(int pos, UFProperty elem)
        {
            SchemaException.ensure(elem != null);
            return new UFPropertyArray(this.arr.insert(pos, elem));
        }

        public virtual UFPropertyArray remove(int index)
        {
            return new UFPropertyArray(this.arr.remove(index));
        }

        public virtual UFPropertyArray move(int oldpos, int newpos)
        {
            return new UFPropertyArray(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the other array's elements one by one with add, building a new intermediate
        /// array for each. Example: [a] concat [b, c] gives [a, b, c], and an empty argument
        /// returns this same instance.
        /// </summary>
        public virtual UFPropertyArray concat(UFPropertyArray obj)
        {
            UFPropertyArray array = this;
            for (int i = 0; i < obj.size(); i++)
            {
                array = array.add(obj.get(i));
            }
            return array;
        }

        public virtual UFProperty get(int ix)
        {
            return (UFProperty)this.arr.get(ix);
        }

        public virtual int find(UFProperty elem)
        {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Joins the elements' string forms with ", " between them and none after the last: two
        /// elements give [x, y], an empty array gives [].
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                buffer.append((object)this.get(i));
                if (i < (this.size() - 1))
                {
                    buffer.append(", ");
                }
            }
            buffer.append("]");
            return buffer.ToString();
        }

        /// <summary>
        /// Delegates to the wrapped ObjectArray, matching eq, which also delegates to it.
        /// </summary>
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new UFPropertyArrayArrayTraverser(this));
        }

        [JavaFlags(0x19)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Array builder. constructed starts as EMPTY and grows by one element each time an element
        /// constructor is finished; dispose is allowed only after done.
        /// </summary>
        [JavaFlags(0x29)]
        public class Constr
        {
            private UFPropertyArray constructed;
            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                this.constructed = UFPropertyArray.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new UFPropertyArrayArrayConstr(this));
            }

            public virtual UFPropertyArray dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Drives element construction for generic callers. Each element gets its own
            /// UFProperty.Constr, which must reach its own done before the next element starts or
            /// the array closes, because finishing calls its dispose.
            /// </summary>
            [JavaFlags(0x20), JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;"), InnerAttribute]
            public class UFPropertyArrayArrayConstr : ArrayConstr
            {
                private UFProperty.Constr nextOrNull;
                [JavaFlags(0x8002), EditorBrowsable(EditorBrowsableState.Never)]
                private Constr owner;

                /// <summary>
                /// Adds the pending element's result to the array. nextOrNull is not cleared, so it
                /// is finished only from nextElemConstr or done, each of which moves on right
                /// after.
                /// </summary>
                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                /// <summary>
                /// Finishes the previous element, if any, and opens a fresh record constructor for
                /// the next one; the first call has nothing to finish.
                /// </summary>
                public virtual UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = UFProperty.constructor();
                    return this.nextOrNull.asUntyped();
                }

                /// <summary>
                /// A second done fails the ensure; an array with no elements finishes as EMPTY.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                public UFPropertyArrayArrayConstr(Constr owner)
                {
                    this.owner = owner;
                    ObjectImpl.getClass(owner);
                    this.nextOrNull = null;
                }

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(0x408001)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }

        /// <summary>
        /// Walks the elements in index order, handing out each record's own struct traverser.
        /// </summary>
        [InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), JavaFlags(0x20)]
        public class UFPropertyArrayArrayTraverser : ArrayTraverser
        {
            private int position;
            [JavaFlags(0x8002), EditorBrowsable(EditorBrowsableState.Never)]
            private UFPropertyArray array;

            /// <summary>
            /// position counts elements already returned. Example with two elements: the first call
            /// returns element 0, the second returns element 1, after which hasNext is false and a
            /// third call fails the ensure.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());
                this.position++;
                return this.array.get(this.position - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return (this.position < this.array.size());
            }

            public UFPropertyArrayArrayTraverser(UFPropertyArray array)
            {
                this.array = array;
                ObjectImpl.getClass(array);
                this.position = 0;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
