/*
 * Defines an immutable pair of an entity reference and an attribute reference, with value
 * equality, a cached hash and a readable text form. New values come from create, from the
 * copy-on-write setters, or from the nested Constr, which builds the pair one field at a time
 * through an untyped structure-constructor interface. That constructor must open the fields in a
 * fixed order, entity then attr, and call done before dispose. InnerTraverser exposes the same two
 * fields by index, in the same order, to generic schema traversal code.
 */
using System;
using System.Text;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformatold.types.erschema {
    public class EntityAttrRef : schema.runtime.datatypes.ImmObject {

        // ------
        // niezmienne pola obiektu EntityAttrRef
        // entity, attr

        // definicja schemata datatypes/others/EntityAttrRef w genrap<<wersja>>
        public static readonly Schema SCHEMA = new Schema(typeof(EntityAttrRef));

        // --------
        // konstruktor

        private EntityAttrRef(EntityRef entity, AttrRef attr) {
            // Zero marks the hash as not yet computed, and GetHashCode fills it on first use; the
            // cached value stays valid because both fields are readonly.
            hash = 0;

            this.entity = entity;
            this.attr = attr;
        }

        public static EntityAttrRef create(EntityRef entity, AttrRef attr) {
            // The constructor is private and every caller (create, both setters, Constr.dispose)
            // checks for null first, so every instance holds two non-null references.
            SchemaException.ensure(entity != null);
            SchemaException.ensure(attr != null);
            return new EntityAttrRef(entity, attr);
        }

        // --------
        // gettery/settery

        public virtual EntityRef getEntity() {
            return this.entity;
        }

        public virtual AttrRef getAttr() {
            return this.attr;
        }

        public virtual EntityAttrRef setEntity(EntityRef entity) {
            SchemaException.ensure(entity != null);
            // The receiver is left unchanged; callers must use the returned copy, which differs
            // only in entity.
            return new EntityAttrRef(entity, this.attr);
        }

        public virtual EntityAttrRef setAttr(AttrRef attr) {
            SchemaException.ensure(attr != null);
            return new EntityAttrRef(this.entity, attr);
        }

        // -------
        // equality testing

        public override Boolean Equals(Object obj) {
            // A null or any other type fails the is test, so it compares unequal without reaching
            // eq.
            return obj is EntityAttrRef && eq((EntityAttrRef)obj);
        }

        public virtual Boolean eq(EntityAttrRef obj) {
            if (obj == null) {
                return false;
            }
            // The same reference is equal without comparing fields.
            if (this == obj) {
                return true;
            }
            return eqEntity(this, obj) &&
                   eqAttr(this, obj);
        }

        private static Boolean eqEntity(EntityAttrRef o1, EntityAttrRef o2) {
            EntityRef e1 = o1.getEntity();
            EntityRef e2 = o2.getEntity();
            // Null-aware comparison: two nulls are equal, exactly one null is unequal, otherwise
            // EntityRef.eq decides.
            return ((e1 == null) ? (e2 == null) : ((e2 != null) && e1.eq(e2)));
        }

        private static Boolean eqAttr(EntityAttrRef o1, EntityAttrRef o2) {
            AttrRef a1 = o1.getAttr();
            AttrRef a2 = o2.getAttr();
            return ((a1 == null) ? (a2 == null) : ((a2 != null) && a1.eq(a2)));
        }

        // --------
        // toString

        public override String ToString() {
            // Produces text such as {entity=E, attr=A}, with each field rendered by its own
            // ToString.
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("entity="); sb.Append(this.getEntity());
            sb.Append(", ");
            sb.Append("attr="); sb.Append(this.getAttr());
            sb.Append("}");
            return sb.ToString();
        }

        // ------
        // others

        private int hash;
        private const int TYPE_HASH = -992631969;

        public override int GetHashCode() {
            if (hash == 0) {
                int tempHash = TYPE_HASH;
                tempHash ^= this.entity.GetHashCode() + 1672228147;
                tempHash ^= this.attr.GetHashCode() + -606193855;
                // If the mixed value happens to be 0, TYPE_HASH is stored instead, so the zero
                // sentinel does not force recomputation on every call.
                hash = tempHash != 0 ? tempHash : TYPE_HASH;
            }
            return hash;
        }

        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new InnerTraverser(this));
        }

        public static EntityAttrRef.Constr constructor() {
            return new EntityAttrRef.Constr();
        }

        // ---------
        // pola prywatne
        private readonly EntityRef entity;
        private readonly AttrRef attr;

        public class Constr {
            /// <summary>
            /// Index of the next field to open, which is also the count of fields opened so far;
            /// isDone is set only by done.
            /// </summary>
            private int next;
            private bool isDone;

            /// <summary>
            /// Constructor of the field currently being filled, or null when none is open or it has
            /// already been finished into entityVal or attrVal.
            /// </summary>
            private EntityRef.Constr entityConstrOrNull;
            private AttrRef.Constr attrConstrOrNull;
            private EntityRef entityVal;
            private AttrRef attrVal;

            public Constr() {
                this.next = 0;
                this.isDone = false;
                this.entityConstrOrNull = null;
                this.attrConstrOrNull = null;
            }

            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new Constr.StructConstrImpl(this));
            }

            public virtual EntityAttrRef dispose() {
                // Valid only after done, which guarantees both field values have been finished.
                SchemaException.ensure(this.isDone);
                EntityAttrRef ret = EntityAttrRef.create
                (entityVal, attrVal);
                return ret;
            }
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr {
                private void disposePrevious() {
                    // next-1 is the field opened by the last nextFieldConstr call, and -1 means
                    // none yet; its constructor is finished, the result stored, and the slot
                    // cleared.
                    switch (owner.next-1) {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(this.owner.entityConstrOrNull != null);
                            this.owner.entityVal = this.owner.entityConstrOrNull.dispose();
                            this.owner.entityConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(this.owner.attrConstrOrNull != null);
                            this.owner.attrVal = this.owner.attrConstrOrNull.dispose();
                            this.owner.attrConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual UntypedConstr nextFieldConstr() {
                    this.disposePrevious();
                    // The post-increment switches on the old value. Trace: the first call finishes
                    // nothing, moves next from 0 to 1 and opens entity; the second finishes
                    // entity, opens attr and leaves next at 2; a third finishes attr and then
                    // throws.
                    switch (owner.next++) {
                        case 0:
                            owner.entityConstrOrNull = EntityRef.constructor();
                            return owner.entityConstrOrNull.asUntyped();
                        case 1:
                            owner.attrConstrOrNull = AttrRef.constructor();
                            return owner.attrConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual void skipNextOptField() {
                    disposePrevious();
                    // The type has no optional fields, so every call throws after finishing the
                    // previous field.
                    switch (owner.next++) {
                        default:
                            throw SchemaException.err();
                    }
                }

                public virtual void skipNextDefField() {
                    // No field has a default, so skipping one is always an error.
                    throw SchemaException.err();
                }

                public virtual void done() {
                    SchemaException.ensure(!owner.isDone);
                    // Both fields must have been opened; disposePrevious then finishes attr, the
                    // field at index 1.
                    SchemaException.ensure(owner.next == 2);
                    this.disposePrevious();
                    owner.isDone = true;
                }

                private Constr owner;
                public StructConstrImpl(Constr owner) {
                    this.owner = owner;
                }
            }
        }

        public class InnerTraverser : schema.runtime.accessors.traversers.StructTraverser {
            /// <summary>
            /// Indices follow constructor order: 0 is entity and 1 is attr; anything else throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(Int32 fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                        return target.getEntity().traverser();
                    case 1:
                        return target.getAttr().traverser();
                    default:
                        throw SchemaException.err();
                }
            }

            public virtual Boolean isDefault(Int32 fieldIndex) {
                // No field of this type has a default, so every index reports false.
                return false;
            }

            public InnerTraverser(EntityAttrRef target) {
                this.target = target;
            }
            private EntityAttrRef target;
        }
        public const string TYPE_NAME = "EntityAttrRef";
    }
}
