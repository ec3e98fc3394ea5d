/*
 * Models a relationship between two named entities as an immutable value. create checks the
 * required fields, and each setter returns a fresh copy with one field swapped, leaving the
 * original untouched. Equality is structural: Equals delegates to eq, which compares the five
 * fields through per-field helpers. GetHashCode combines the same fields and caches the result in
 * the only mutable field. Every instance passes through the private constructor, so the non-null
 * rules for entities and quantities depend on create and the setters checking before construction.
 */
namespace genrap.odl.intf.types.erschema {
    using genrap.odl.intf.types.expr;
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime;
    using schema.runtime.datatypes;
    using schema.runtime.err;


    /// <summary>
    /// Immutable relationship between two named entities, each with a quantity, plus optional join
    /// conditions. Every setter returns a new instance.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelCompact : ImmObject {
        /// <summary>
        /// Seed for the hash, and the value stored in place of a computed zero.
        /// </summary>
        private const int TYPE_HASH = 761579626;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed. It is the only field that changes
        /// after construction, and copies made by the setters start again at 0.
        /// </summary>
        private int hash;
        private readonly string ent1;
        private readonly string ent2;
        private readonly RelQty qty1;
        private readonly RelQty qty2;
        /// <summary>
        /// The one field allowed to be null; eqConds and GetHashCode each give the null case its
        /// own branch.
        /// </summary>
        private readonly EqConds conds;

        /// <summary>
        /// Performs no checks of its own. It is private, so callers must go through create or a
        /// setter, which do the null checks first; hash starts at 0 so GetHashCode fills it on
        /// first use.
        /// </summary>
        private RelCompact(string ent1, string ent2, RelQty qty1, RelQty qty2, EqConds conds) {
            hash = 0;
            this.ent1 = ent1;
            this.ent2 = ent2;
            this.qty1 = qty1;
            this.qty2 = qty2;
            this.conds = conds;
        }

        /// <summary>
        /// The entity names and both quantities are required, and SchemaException.ensure rejects
        /// nulls. The conditions may be null, and a null is kept as "no conditions".
        /// </summary>
        public static RelCompact create(string ent1, string ent2, RelQty qty1, RelQty qty2, EqConds condsOrNull) {
            // The checks run in order ent1, ent2, qty1, qty2. With both ent1 and qty2 null, the
            // ent1 check is the one that fails, and no instance is built.
            int a;
            if (ent1 == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            SchemaException.ensure(a != 0);
            int b;
            if (ent2 == null) {
                b = 0;
            }
            else {
                b = 1;
            }
            SchemaException.ensure(b != 0);
            int c;
            if (qty1 == null) {
                c = 0;
            }
            else {
                c = 1;
            }
            SchemaException.ensure(c != 0);
            int g;
            if (qty2 == null) {
                g = 0;
            }
            else {
                g = 1;
            }
            SchemaException.ensure(g != 0);
            return new RelCompact(ent1, ent2, qty1, qty2, condsOrNull);
        }

        public virtual string getEnt1() {
            return ent1;
        }

        public virtual string getEnt2() {
            return ent2;
        }

        public virtual RelQty getQty1() {
            return qty1;
        }

        public virtual RelQty getQty2() {
            return qty2;
        }

        /// <summary>
        /// May return null when the relationship was built without conditions.
        /// </summary>
        public virtual EqConds tryGetConds() {
            return conds;
        }

        /// <summary>
        /// Each setter copies the other four fields into a new instance, so
        /// r.setEnt1("A").setQty2(q) builds two new objects and leaves r unchanged; each copy's
        /// cached hash restarts at 0.
        /// </summary>
        public virtual RelCompact setEnt1(string ent1) {
            int a;
            if (ent1 == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            SchemaException.ensure(a != 0);
            return new RelCompact(ent1, ent2, qty1, qty2, conds);
        }

        public virtual RelCompact setEnt2(string ent2) {
            int a;
            if (ent2 == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            SchemaException.ensure(a != 0);
            return new RelCompact(ent1, ent2, qty1, qty2, conds);
        }

        public virtual RelCompact setQty1(RelQty qty1) {
            int a;
            if (qty1 == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            SchemaException.ensure(a != 0);
            return new RelCompact(ent1, ent2, qty1, qty2, conds);
        }

        public virtual RelCompact setQty2(RelQty qty2) {
            int a;
            if (qty2 == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            SchemaException.ensure(a != 0);
            return new RelCompact(ent1, ent2, qty1, qty2, conds);
        }

        /// <summary>
        /// Null is allowed here and clears the conditions.
        /// </summary>
        public virtual RelCompact setConds(EqConds condsOrNull) {
            // Unlike the other setters there is no check, because conds is the one optional field.
            return new RelCompact(ent1, ent2, qty1, qty2, condsOrNull);
        }

        /// <summary>
        /// Anything that is not a RelCompact, null included, gives false without calling eq;
        /// otherwise eq decides.
        /// </summary>
        public override bool Equals(object obj) {
            int a;
            if (!(obj is RelCompact) || !eq((RelCompact)obj)) {
                a = 0;
            }
            else {
                a = 1;
            }
            return a != 0;
        }

        /// <summary>
        /// Compares field by field in order ent1, ent2, qty1, qty2, conds, stopping at the first
        /// difference; null conds are equal only to null conds.
        /// </summary>
        public virtual bool eq(RelCompact obj) {
            if (obj == null) {
                return false;
            }
            // The same reference short-circuits to true without any field comparison.
            if ((object)this == (object)obj) {
                return true;
            }
            int a;
            // The || chain stops at the first failing helper. Two relationships with equal names
            // and qty1 but different qty2 return false from eqQty2, and eqConds is never called.
            if (!eqEnt1(this, obj) || !eqEnt2(this, obj) || !eqQty1(this, obj) || !eqQty2(this, obj) || !eqConds(this, obj)) {
                a = 0;
            }
            else {
                a = 1;
            }
            return a != 0;
        }

        /// <summary>
        /// Each eq helper treats two nulls as equal and one null as unequal, and compares only when
        /// both sides are non-null. It therefore never dereferences null, even though create
        /// already keeps names and quantities non-null.
        /// </summary>
        private static bool eqEnt1(RelCompact o1, RelCompact o2) {
            string a = o1.getEnt1();
            string b = o2.getEnt1();
            int c;
            if (a == null) {
                if (b != null) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else if (b == null || !StringImpl.equals(a, (object)b)) {
                c = 0;
            }
            else {
                c = 1;
            }
            return c != 0;
        }

        private static bool eqEnt2(RelCompact o1, RelCompact o2) {
            string a = o1.getEnt2();
            string b = o2.getEnt2();
            int c;
            if (a == null) {
                if (b != null) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else if (b == null || !StringImpl.equals(a, (object)b)) {
                c = 0;
            }
            else {
                c = 1;
            }
            return c != 0;
        }

        /// <summary>
        /// Quantities are compared with RelQty.eq, while GetHashCode uses RelQty's GetHashCode, so
        /// equal relationships hash alike only while RelQty keeps those two in step.
        /// </summary>
        private static bool eqQty1(RelCompact o1, RelCompact o2) {
            RelQty a = o1.getQty1();
            RelQty b = o2.getQty1();
            int c;
            if (a == null) {
                if (b != null) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else if (b == null || !a.eq(b)) {
                c = 0;
            }
            else {
                c = 1;
            }
            return c != 0;
        }

        private static bool eqQty2(RelCompact o1, RelCompact o2) {
            RelQty a = o1.getQty2();
            RelQty b = o2.getQty2();
            int c;
            if (a == null) {
                if (b != null) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else if (b == null || !a.eq(b)) {
                c = 0;
            }
            else {
                c = 1;
            }
            return c != 0;
        }

        /// <summary>
        /// When both sides have conditions they are compared with EqConds.eq. A relationship with
        /// conditions never equals one without.
        /// </summary>
        private static bool eqConds(RelCompact o1, RelCompact o2) {
            EqConds a = o1.tryGetConds();
            EqConds b = o2.tryGetConds();
            int c;
            if (a == null) {
                if (b != null) {
                    c = 0;
                }
                else {
                    c = 1;
                }
            }
            else if (b == null || !a.eq(b)) {
                c = 0;
            }
            else {
                c = 1;
            }
            return c != 0;
        }

        /// <summary>
        /// Produces text such as {ent1=A, ent2=B, qty1=..., qty2=..., conds=null}. The object
        /// overload of append writes a null reference as the text null, which is how missing
        /// conditions show.
        /// </summary>
        public override string ToString() {
            StringBuffer a = new StringBuffer();
            a.append("{");
            a.append("ent1=");
            a.append(getEnt1());
            a.append(", ");
            a.append("ent2=");
            a.append(getEnt2());
            a.append(", ");
            a.append("qty1=");
            a.append((object)getQty1());
            a.append(", ");
            a.append("qty2=");
            a.append((object)getQty2());
            a.append(", ");
            a.append("conds=");
            a.append((object)tryGetConds());
            a.append("}");
            return a.ToString();
        }

        /// <summary>
        /// Each field is offset by its own constant before XOR, so that, for example, ent1 and ent2
        /// with the same name do not cancel each other out. This relies on ent1, ent2, qty1 and
        /// qty2 being non-null, as create and the setters require.
        /// </summary>
        public override int GetHashCode() {
            // Fields never change after construction, so the hash is computed once on the first
            // call and then read back from the field.
            if (hash == 0) {
                int a = TYPE_HASH;
                a ^= StringImpl.hashCode(ent1) + -606080522;
                a ^= StringImpl.hashCode(ent2) + -606080521;
                a ^= qty1.GetHashCode() + -605717109;
                a ^= qty2.GetHashCode() + -605717108;
                // Absent conditions still add their field constant, so null and present conds hash
                // differently.
                a ^= conds != null ? conds.GetHashCode() + -1610448319 : -1610448319;
                // Zero is the "not yet computed" marker, so a zero result becomes TYPE_HASH.
                hash = a != 0 ? a : TYPE_HASH;
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // The returned copy comes from base.MemberwiseClone, a shallow copy. It shares the
            // same strings, quantities and conditions and carries over the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
