/*
 * Tagged union with three cases selected by variant: ent (0, an EntityRef), filteredEntityCore (1,
 * a Core) and union (2, a UnionEntity). Unlike DbTableKind, every case carries a payload, and the
 * single constructor rejects null. Each is method tests the tag, and each as method checks the tag
 * and casts the payload. The mk helpers build the payload from its parts and wrap it. Equality and
 * hashing use the tag plus the payload, and the hash is cached after first use.
 */
namespace genrap.odl_sql.engine.planner.types {

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityKind : schema.runtime.datatypes.ImmObject {
        // constants
        private const int TYPE_HASH = 510182967;

        // attributes
        private int hash;
        private readonly int variant;
        private readonly object value;

        // methods
        private EntityKind(int variant, object value) {
            this.hash = 0;
            // Every factory passes through this constructor, so createEnt,
            // createFilteredEntityCore and createUnion all reject a null argument.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static EntityKind createEnt(genrap.odl.intf.types.expr.EntityRef value) {
            return new EntityKind(0, value);
        }

        public static EntityKind createFilteredEntityCore(Core value) {
            return new EntityKind(1, value);
        }

        public static EntityKind createUnion(UnionEntity value) {
            return new EntityKind(2, value);
        }

        /// <summary>
        /// Builds a Core from the seven parts and wraps it as case 1; any checks on those parts
        /// belong to Core.create.
        /// </summary>
        public static EntityKind mkFilteredEntityCore(CTables tables, CValues values, CExprs filters,
                bool isGroupped, Subcore subcoreOrNull, CoreAggrExts aggrExts,
                CSimpleAggrExprs simpleDetailAggrs) {
            return createFilteredEntityCore(Core.create(tables, values, filters, isGroupped,
                    subcoreOrNull, aggrExts, simpleDetailAggrs));
        }

        /// <summary>
        /// Builds a UnionEntity from the entity reference and the tables and wraps it as case 2.
        /// </summary>
        public static EntityKind mkUnion(genrap.odl.intf.types.expr.EntityRef ent, CTables cTables) {
            return createUnion(UnionEntity.create(ent, cTables));
        }

        public virtual bool isEnt() {
            return variant == 0;
        }

        public virtual genrap.odl.intf.types.expr.EntityRef asEnt() {
            schema.runtime.err.SchemaException.ensure(isEnt());
            return (genrap.odl.intf.types.expr.EntityRef)value;
        }

        public virtual bool isFilteredEntityCore() {
            return variant == 1;
        }

        /// <summary>
        /// Fails the ensure check unless the tag is 1; the cast then holds because only
        /// createFilteredEntityCore uses that tag.
        /// </summary>
        public virtual Core asFilteredEntityCore() {
            schema.runtime.err.SchemaException.ensure(isFilteredEntityCore());
            return (Core)value;
        }

        public virtual bool isUnion() {
            return variant == 2;
        }

        public virtual UnionEntity asUnion() {
            schema.runtime.err.SchemaException.ensure(isUnion());
            return (UnionEntity)value;
        }

        /// <summary>
        /// Passes for tags 0 to 2 and throws Err.errM with this object otherwise.
        /// </summary>
        public virtual void match() {
            if (isEnt()) {
            } else if (isFilteredEntityCore()) {
            } else if (isUnion()) {
            } else {
                throw ocean.common.Err.errM((object)this);
            }
        }

        /// <summary>
        /// Also runs the matching as method, which rechecks the tag and casts the payload.
        /// </summary>
        public virtual void matchUnpack() {
            if (isEnt()) {
                asEnt();
            } else if (isFilteredEntityCore()) {
                asFilteredEntityCore();
            } else if (isUnion()) {
                asUnion();
            } else {
                throw ocean.common.Err.errM((object)this);
            }
        }

        public override string ToString() {
            if (isEnt()) {
                return new java.lang.StringBuffer().append("ent(").append((object)asEnt()).append(")")
                        .ToString();
            }
            if (isFilteredEntityCore()) {
                return new java.lang.StringBuffer().append("filteredEntityCore(")
                        .append((object)asFilteredEntityCore())
                        .append(")")
                        .ToString();
            }
            if (isUnion()) {
                return new java.lang.StringBuffer().append("union(").append((object)asUnion()).append(")")
                        .ToString();
            }
            // Reached only for a tag outside 0 to 2, which no factory produces.
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(EntityKind obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            // The tags must match first, and then the payloads are compared with their own Equals.
            return variant == obj.variant
                    && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj
                        .value)));
        }

        public override bool Equals(object obj) {
            return obj is EntityKind && eq((EntityKind)obj);
        }

        public override int GetHashCode() {
            int h = hash;
            if (h == 0) {
                // Tag contribution: variant 0 gives 1601, 1 gives 1523 and 2 gives 1447, before
                // the payload hash is XORed in.
                h = variant * (variant - 79) + 1601;
                if (value != null) {
                    object tmp_val = value;
                    h ^= tmp_val is string
                            ? com.ms.vjsharp.lang.StringImpl.hashCode((string)tmp_val)
                            : com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp_val);
                } else {
                    h ^= TYPE_HASH;
                }
                // A computed 0 is stored as TYPE_HASH so that later calls keep using the cached
                // value.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // The value returned by ObjectImpl.clone is not used; the result is the base shallow
            // copy, including the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
