/*
 * Holds an immutable combination of a required VCGrid and two optional VCGridWall values, the left
 * and bottom walls. Instances come only from create, which rejects a null grid, or from a set
 * method, which builds a new instance with one field replaced, so a value never changes after
 * construction. Equality compares the three fields through their own eq methods and treats two
 * absent walls as equal. The hash is computed on the first GetHashCode call and cached in a field.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.geom.chart.types {
    public class VCGridWithDepth : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed of the hash computation. It is also stored in place of a computed hash of exactly
        /// 0, because 0 in hash means not yet computed.
        /// </summary>
        private const int TYPE_HASH = 185024330;
        /// <summary>
        /// Cache for GetHashCode, where 0 means not computed yet. It cannot be readonly because it
        /// is filled on first use rather than in the constructor.
        /// </summary>
        private int hash = 0;
        private readonly VCGrid grid;
        private readonly VCGridWall leftWall;
        private readonly VCGridWall bottomWall;
        /// <summary>
        /// Private, so every instance passes through create or a set method, where the non-null
        /// grid rule is checked. The walls may stay null.
        /// </summary>
        private VCGridWithDepth(VCGrid grid, VCGridWall leftWall, VCGridWall bottomWall) {
            this.grid = grid;
            this.leftWall = leftWall;
            this.bottomWall = bottomWall;
        }
        public static VCGridWithDepth create(VCGrid grid, VCGridWall leftWallOrNull, VCGridWall bottomWallOrNull) {
            SchemaException.ensure(grid != null);
            return new genrap.geom.chart.types.VCGridWithDepth(grid, leftWallOrNull, bottomWallOrNull);
        }
        public virtual VCGrid getGrid() {
            return this.grid;
        }
        /// <summary>
        /// May return null when no left wall was given; callers must check before use.
        /// </summary>
        public virtual VCGridWall tryGetLeftWall() {
            return this.leftWall;
        }
        public virtual VCGridWall tryGetBottomWall() {
            return this.bottomWall;
        }
        /// <summary>
        /// Repeats the non-null check from create because this path also reaches the private
        /// constructor directly.
        /// </summary>
        public virtual genrap.geom.chart.types.VCGridWithDepth setGrid(VCGrid grid) {
            SchemaException.ensure(grid != null);
            return new genrap.geom.chart.types.VCGridWithDepth(grid, this.leftWall, this.bottomWall);
        }
        /// <summary>
        /// Passing null removes the left wall. The grid and bottom wall are carried over unchanged.
        /// </summary>
        public virtual genrap.geom.chart.types.VCGridWithDepth setLeftWall(VCGridWall leftWallOrNull) {
            return new genrap.geom.chart.types.VCGridWithDepth(this.grid, leftWallOrNull, this.bottomWall);
        }
        public virtual genrap.geom.chart.types.VCGridWithDepth setBottomWall(VCGridWall bottomWallOrNull) {
            return new genrap.geom.chart.types.VCGridWithDepth(this.grid, this.leftWall, bottomWallOrNull);
        }

        public override bool Equals(object obj) {
            return obj is genrap.geom.chart.types.VCGridWithDepth && eq((genrap.geom.chart.types.VCGridWithDepth) obj);
        }
        // vs 2 VCGridWithDepth nie moze miec parametru o typie ObjectImpl inaczej eq bedzie rozpoznawane jako ObjectImpl.eq
        public virtual bool eq(genrap.geom.chart.types.VCGridWithDepth obj) {
            // A null argument is never equal. The same instance returns true before any field is
            // compared.
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Compares the grid first, then the left wall, then the bottom wall; && stops at the
            // first mismatch.
            return eqGrid(this, obj) && eqLeftWall(this, obj) && eqBottomWall(this, obj);
        }
        private static bool eqGrid(genrap.geom.chart.types.VCGridWithDepth o1, genrap.geom.chart.types.VCGridWithDepth o2) {
            VCGrid v1 = o1.getGrid();
            VCGrid v2 = o2.getGrid();
            // Two nulls count as equal, null against non-null as unequal, and two non-null grids
            // defer to VCGrid.eq. The grid is never null for instances built here, so only the
            // last branch is reached.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqLeftWall(genrap.geom.chart.types.VCGridWithDepth o1, genrap.geom.chart.types.VCGridWithDepth o2) {
            VCGridWall v1 = o1.tryGetLeftWall();
            VCGridWall v2 = o2.tryGetLeftWall();
            // Same null rule as eqGrid: two missing left walls are equal, and one missing wall
            // against a present one is not.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqBottomWall(genrap.geom.chart.types.VCGridWithDepth o1, genrap.geom.chart.types.VCGridWithDepth o2) {
            VCGridWall v1 = o1.tryGetBottomWall();
            VCGridWall v2 = o2.tryGetBottomWall();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override string ToString() {
            // Produces text such as {grid=..., leftWall=null, bottomWall=...}, with null printed
            // for an absent wall.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("grid=");
            sb.append(this.getGrid());
            sb.append(", ");
            sb.append("leftWall=");
            sb.append(this.tryGetLeftWall());
            sb.append(", ");
            sb.append("bottomWall=");
            sb.append(this.tryGetBottomWall());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode() {
            // Computed on the first call only; later calls return the cached value.
            if (this.hash == 0) {
                int the_hash;
                the_hash = TYPE_HASH;
                // + binds tighter than ^, so the grid's hash plus the constant is XORed in as one
                // term.
                the_hash = the_hash ^ this.grid.GetHashCode() + -606017386;
                // A null wall still contributes its constant. For example, a null left wall XORs
                // in 219119553 alone, while a present one XORs in its hash plus 219119553.
                the_hash = the_hash ^ (this.leftWall != null ? this.leftWall.GetHashCode() + 219119553 : 219119553);
                the_hash = the_hash ^ (this.bottomWall != null ? this.bottomWall.GetHashCode() + 518042597 : 518042597);
                // A result of exactly 0 would look like an empty cache and be recomputed on every
                // call, so TYPE_HASH is stored instead.
                this.hash = the_hash != 0 ? the_hash : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Replaces the inherited protected MemberwiseClone with a public virtual one.
        /// ObjectImpl.clone(this) runs first, and the object returned comes from the base class's
        /// MemberwiseClone.
        /// </summary>
        new public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
