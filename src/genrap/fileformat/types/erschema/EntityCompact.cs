/*
 * Holds an immutable entity record made of an optional table name, a primary-key column set, an
 * attribute set and a return-entity flag. Instances come from create, from the
 * copy-with-one-change setters, or from the Constr builder. The builder's StructConstrImpl cursor
 * fills the four fields strictly in order, while StructTraverserImpl reads them back by the same
 * field indices 0 to 3. Equality compares all four fields, and the hash code is computed once from
 * them and then kept.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.erschema
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityCompact : ImmObject
    {

        public static readonly Schema SCHEMA = new Schema(typeof(EntityCompact));
        public const string TYPE_NAME = "EntityCompact";
        /// <summary>
        /// Starting value for the hash, also used in place of a computed zero so that zero can keep
        /// meaning "not yet computed".
        /// </summary>
        private const int TYPE_HASH = 632719776;
        /// <summary>
        /// Cached hash; zero until GetHashCode first runs, and every new instance starts at zero.
        /// </summary>
        private int hash;
        /// <summary>
        /// May be null, because table is the optional field, which is why its getter is named
        /// tryGetTable.
        /// </summary>
        private readonly string table;
        /// <summary>
        /// Never null once built through create or setPkey, since both reject null and setTable and
        /// setIsReturnEntity reuse the existing value.
        /// </summary>
        private readonly PKColumnsCompact pkey;
        private readonly AttrsCompact attrs;
        private readonly bool isReturnEntity;
        /// <summary>
        /// Used both when the builder skips a defaulted field and by the traverser's isDefault, so
        /// those two stay in agreement.
        /// </summary>
        private static readonly PKColumnsCompact DEFAULT_PKEY_VALUE = PKColumnsCompact.EMPTY;
        private static readonly AttrsCompact DEFAULT_ATTRS_VALUE = new AttrsCompact();
        private const bool DEFAULT_ISRETURNENTITY_VALUE = false;

        /// <summary>
        /// Builder state shared with its StructConstrImpl cursor: next is the index of the field to
        /// open next, each ...ConstrOrNull holds the sub-builder of the field just opened until the
        /// cursor moves on, and the ...Val fields collect finished values.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private int next;
            private bool isDone;
            private SimpleConstr tableConstrOrNull;
            private PKColumnsCompact.Constr pkeyConstrOrNull;
            private AttrsCompact.Constr attrsConstrOrNull;
            private SimpleConstr isReturnEntityConstrOrNull;
            private string tableVal;
            private PKColumnsCompact pkeyVal;
            private AttrsCompact attrsVal;
            private bool isReturnEntityVal;

            /// <summary>
            /// Only the cursor state is set here; pkeyVal and attrsVal stay null until their fields
            /// are built or skipped.
            /// </summary>
            [JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.tableConstrOrNull = null;
                this.pkeyConstrOrNull = null;
                this.attrsConstrOrNull = null;
                this.isReturnEntityConstrOrNull = null;
            }

            /// <summary>
            /// Each call wraps this same Constr, so all wrappers advance one shared next counter
            /// rather than separate ones.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return (new UntypedConstr(new EntityCompact.Constr.StructConstrImpl(this)));
            }

            /// <summary>
            /// Fails unless done has already run; create then checks pkey and attrs again, so a
            /// sub-builder that yielded null still ends in an exception.
            /// </summary>
            public virtual EntityCompact dispose()
            {
                SchemaException.ensure(this.isDone);
                return (EntityCompact.create(this.tableVal, this.pkeyVal, this.attrsVal, this.isReturnEntityVal));
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return (base.MemberwiseClone());
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return (ObjectImpl.jloToString(this));
            }

            /// <summary>
            /// Cursor over the four fields in the order table, pkey, attrs, isReturnEntity, reading
            /// and writing the outer Constr's state.
            /// </summary>
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [JavaFlags(32), InnerAttribute()]
            public class StructConstrImpl : StructConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private EntityCompact.Constr outer;

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return (base.MemberwiseClone());
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return (ObjectImpl.jloToString(this));
                }

                /// <summary>
                /// Finishes the field opened by the last step: next - 1 is that field's index, and
                /// its sub-builder, if one was created, is disposed into the matching Val field and
                /// then cleared.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.outer.next - 1)
                    {
                        // next is 0, so no field has been opened yet and there is nothing to
                        // finish.
                        case -1:
                            return;
                        case 0:
                            // A null sub-builder means the field was skipped and its value was
                            // already stored by the skip method.
                            if (this.outer.tableConstrOrNull != null)
                            {
                                this.outer.tableVal = this.outer.tableConstrOrNull.dispose().asString();
                                this.outer.tableConstrOrNull = null;
                            }
                            return;
                        case 1:
                            if (this.outer.pkeyConstrOrNull != null)
                            {
                                this.outer.pkeyVal = this.outer.pkeyConstrOrNull.dispose();
                                this.outer.pkeyConstrOrNull = null;
                            }
                            return;
                        case 2:
                            if (this.outer.attrsConstrOrNull != null)
                            {
                                this.outer.attrsVal = this.outer.attrsConstrOrNull.dispose();
                                this.outer.attrsConstrOrNull = null;
                            }
                            return;
                        case 3:
                            if (this.outer.isReturnEntityConstrOrNull != null)
                            {
                                this.outer.isReturnEntityVal = this.outer.isReturnEntityConstrOrNull.dispose().asBool();
                                this.outer.isReturnEntityConstrOrNull = null;
                            }
                            return;
                        // Reached once next has passed 4; from then on every cursor call fails
                        // here.
                        default:
                            throw (SchemaException.err());
                    }
                }

                /// <summary>
                /// Finishes the previous field, then creates a fresh sub-builder for the current
                /// one and returns it for the caller to fill; the following cursor call collects
                /// its value.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // Post-increment: the switch sees the current index while next already points
                    // at the following field, even when the switch then throws.
                    switch (this.outer.next++)
                    {
                        case 0:
                            this.outer.tableConstrOrNull = SimpleConstr.create();
                            return (new UntypedConstr(this.outer.tableConstrOrNull));
                        case 1:
                            this.outer.pkeyConstrOrNull = PKColumnsCompact.constructor();
                            return (this.outer.pkeyConstrOrNull.asUntyped());
                        case 2:
                            this.outer.attrsConstrOrNull = AttrsCompact.constructor();
                            return (this.outer.attrsConstrOrNull.asUntyped());
                        case 3:
                            this.outer.isReturnEntityConstrOrNull = SimpleConstr.create();
                            return (new UntypedConstr(this.outer.isReturnEntityConstrOrNull));
                    }
                    throw (SchemaException.err());
                }

                /// <summary>
                /// Only field 0, the table, may be skipped as optional, and skipping leaves it
                /// null; at any other position next is still advanced before the exception.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (this.outer.next++)
                    {
                        case 0:
                            this.outer.tableVal = null;
                            return;
                    }
                    throw (SchemaException.err());
                }

                /// <summary>
                /// Only fields 1 to 3 may be skipped as defaulted. For example, after opening table
                /// with next at 1, this call first disposes the table sub-builder into tableVal,
                /// then stores the default pkey and leaves next at 2.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    this.disposePrevious();
                    switch (this.outer.next++)
                    {
                        case 1:
                            this.outer.pkeyVal = EntityCompact.DEFAULT_PKEY_VALUE;
                            return;
                        case 2:
                            this.outer.attrsVal = EntityCompact.DEFAULT_ATTRS_VALUE;
                            return;
                        case 3:
                            this.outer.isReturnEntityVal = false;
                            return;
                    }
                    throw (SchemaException.err());
                }

                /// <summary>
                /// Must come after exactly four field steps and at most once; it finishes field 3
                /// before the builder is marked complete.
                /// </summary>
                public virtual void done()
                {
                    bool ignoredP1 = true;
                    // isDone XOR true is true only while isDone is false, so a second call to done
                    // fails.
                    SchemaException.ensure((this.outer.isDone ^ ignoredP1));
                    // next is 4 only after each field has been opened or skipped once.
                    SchemaException.ensure((this.outer.next == 4 ? true : false));
                    // Needed because no later cursor call exists to finish field 3's sub-builder.
                    this.disposePrevious();
                    this.outer.isDone = true;
                }

                public StructConstrImpl(EntityCompact.Constr a)
                {
                    this.outer = a;
                    if (a == null)
                    {
                        ObjectImpl.getClass(a);
                    }
                }
            }
        }

        /// <summary>
        /// Performs no checks of its own; all outside paths go through create or the setters.
        /// </summary>
        private EntityCompact(string table, PKColumnsCompact pkey, AttrsCompact attrs, bool isReturnEntity)
        {
            this.hash = 0;
            this.table = table;
            this.pkey = pkey;
            this.attrs = attrs;
            this.isReturnEntity = isReturnEntity;
        }

        /// <summary>
        /// Rejects a null pkey or attrs with a SchemaException; a null table is accepted as
        /// "absent".
        /// </summary>
        public static EntityCompact create(string tableOrNull, PKColumnsCompact pkey, AttrsCompact attrs, bool isReturnEntity)
        {
            SchemaException.ensure((pkey != null ? true : false));
            SchemaException.ensure((attrs != null ? true : false));
            SchemaException.ensure(true);
            return (new EntityCompact(tableOrNull, pkey, attrs, isReturnEntity));
        }

        public virtual string tryGetTable()
        {
            return (this.table);
        }

        public virtual PKColumnsCompact getPkey()
        {
            return (this.pkey);
        }

        public virtual AttrsCompact getAttrs()
        {
            return (this.attrs);
        }

        public virtual bool getIsReturnEntity()
        {
            return (this.isReturnEntity);
        }

        /// <summary>
        /// Returns a new instance, leaving this one unchanged; any string or null is accepted
        /// because the table is optional.
        /// </summary>
        public virtual EntityCompact setTable(string tableOrNull)
        {
            return (new EntityCompact(tableOrNull, this.pkey, this.attrs, this.isReturnEntity));
        }

        /// <summary>
        /// Like create, refuses null so the non-null rule holds for the copy.
        /// </summary>
        public virtual EntityCompact setPkey(PKColumnsCompact pkey)
        {
            SchemaException.ensure((pkey != null ? true : false));
            return (new EntityCompact(this.table, pkey, this.attrs, this.isReturnEntity));
        }

        public virtual EntityCompact setAttrs(AttrsCompact attrs)
        {
            SchemaException.ensure((attrs != null ? true : false));
            return (new EntityCompact(this.table, this.pkey, attrs, this.isReturnEntity));
        }

        public virtual EntityCompact setIsReturnEntity(bool isReturnEntity)
        {
            SchemaException.ensure(true);
            return (new EntityCompact(this.table, this.pkey, this.attrs, isReturnEntity));
        }

        /// <summary>
        /// Only another EntityCompact can be equal, and eq then decides field by field.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is EntityCompact) && this.eq((EntityCompact) obj) ? true : false);
        }

        /// <summary>
        /// Compares table, pkey, attrs and flag in that order and stops at the first mismatch; the
        /// identity check skips the field work.
        /// </summary>
        public virtual bool eq(EntityCompact obj)
        {
            if (obj == null)
            {
                return (false);
            }
            if (this == obj)
            {
                return (true);
            }
            return ((eqTable(this, obj) && eqPkey(this, obj) && eqAttrs(this, obj) && eqIsReturnEntity(this, obj) ? true : false) ? true : false);
        }

        /// <summary>
        /// Two absent tables count as equal, but an absent table never equals a present one, even
        /// an empty string.
        /// </summary>
        private static bool eqTable(EntityCompact o1, EntityCompact o2)
        {
            string table1 = o1.tryGetTable();
            string table2 = o2.tryGetTable();
            return ((table1 == null ? (table2 == null ? true : false) : (table2 != null && StringImpl.equals(table1, table2) ? true : false)) ? true : false);
        }

        private static bool eqPkey(EntityCompact o1, EntityCompact o2)
        {
            PKColumnsCompact pkey1 = o1.getPkey();
            PKColumnsCompact pkey2 = o2.getPkey();
            // Same null rule as for the table, with PKColumnsCompact.eq deciding when both are
            // present.
            return ((pkey1 == null ? (pkey2 == null ? true : false) : (pkey2 != null && pkey1.eq(pkey2) ? true : false)) ? true : false);
        }

        private static bool eqAttrs(EntityCompact o1, EntityCompact o2)
        {
            AttrsCompact attrs1 = o1.getAttrs();
            AttrsCompact attrs2 = o2.getAttrs();
            return ((attrs1 == null ? (attrs2 == null ? true : false) : (attrs2 != null && attrs1.eq(attrs2) ? true : false)) ? true : false);
        }

        private static bool eqIsReturnEntity(EntityCompact o1, EntityCompact o2)
        {
            bool isReturnEntity1 = o1.getIsReturnEntity();
            bool isReturnEntity2 = o2.getIsReturnEntity();
            return ((isReturnEntity1 == isReturnEntity2 ? true : false) ? true : false);
        }

        /// <summary>
        /// Builds a text of the form {table=..., pkey=..., attrs=..., isReturnEntity=...}, using
        /// the nested values' own ToString.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("table=");
            sb.append(this.tryGetTable());
            sb.append(", ");
            sb.append("pkey=");
            sb.append((object) this.getPkey());
            sb.append(", ");
            sb.append("attrs=");
            sb.append((object) this.getAttrs());
            sb.append(", ");
            sb.append("isReturnEntity=");
            sb.append(this.getIsReturnEntity());
            sb.append("}");
            return (sb.ToString());
        }

        /// <summary>
        /// Computed on first call and cached; the fields are readonly, so the cached value stays
        /// valid for the instance's life.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // Each field adds its own constant before the XOR, so an absent table still
                // contributes -1595176834 to the result.
                h ^= (this.table != null ? (StringImpl.hashCode(this.table) + -1595176834) : -1595176834);
                // No null check is needed because the construction paths keep pkey and attrs
                // non-null.
                h ^= (this.pkey.GetHashCode() + -605756097);
                h ^= (this.attrs.GetHashCode() + -1612140206);
                h ^= (!this.isReturnEntity ? 2016324402 : -2016324403);
                // If the XORs happen to cancel to 0, TYPE_HASH is stored instead, so the cache is
                // never left at zero and the value is not recomputed on every call.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return (this.hash);
        }

        /// <summary>
        /// Gives read access by field index, mirroring the builder's order.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return (new SchemaTraverser(new EntityCompact.StructTraverserImpl(this)));
        }

        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [JavaFlags(32), InnerAttribute()]
        public class StructTraverserImpl : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private EntityCompact outer;

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return (base.MemberwiseClone());
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return (ObjectImpl.jloToString(this));
            }

            /// <summary>
            /// Returns null for an absent table, which marks the optional field as missing, wraps
            /// simple values, and hands off to the nested traversers for pkey and attrs; indices
            /// outside 0 to 3 throw.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        if (this.outer.tryGetTable() == null)
                        {
                            return (null);
                        }
                        return (new SchemaTraverser(SimpleVal.createString(this.outer.tryGetTable())));
                    case 1:
                        return (this.outer.getPkey().traverser());
                    case 2:
                        return (this.outer.getAttrs().traverser());
                    case 3:
                        return (new SchemaTraverser(SimpleVal.createBool(this.outer.getIsReturnEntity())));
                }
                throw (SchemaException.err());
            }

            /// <summary>
            /// Only fields 1 to 3 have defaults; the table and any unknown index report false
            /// rather than throwing.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 1:
                        // The default pkey is PKColumnsCompact.EMPTY, so this holds for any pkey
                        // equal to it, not only that same instance.
                        return ((EntityCompact.DEFAULT_PKEY_VALUE == null ? (this.outer.getPkey() == null ? true : false) : (this.outer.getPkey() != null && EntityCompact.DEFAULT_PKEY_VALUE.eq(this.outer.getPkey()) ? true : false)) ? true : false);
                    case 2:
                        return ((EntityCompact.DEFAULT_ATTRS_VALUE == null ? (this.outer.getAttrs() == null ? true : false) : (this.outer.getAttrs() != null && EntityCompact.DEFAULT_ATTRS_VALUE.eq(this.outer.getAttrs()) ? true : false)) ? true : false);
                    case 3:
                        // False is the flag's default, so this is true exactly when the flag is
                        // off.
                        return ((this.outer.getIsReturnEntity() ? false : true) ? true : false);
                }
                return (false);
            }

            public StructTraverserImpl(EntityCompact a)
            {
                this.outer = a;
                if (a == null)
                {
                    ObjectImpl.getClass(a);
                }
            }
        }

        /// <summary>
        /// Entry point for field-by-field building: call nextFieldConstr or a skip method once for
        /// each field in order, then done, then dispose.
        /// </summary>
        [JavaFlags(25)]
        public static EntityCompact.Constr constructor()
        {
            return (new EntityCompact.Constr());
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return (base.MemberwiseClone());
        }

    }
}
