/*
 * Holds an immutable link made of an int core index, a table name and a RelLink, with value
 * equality, a cached hash and a text form. Instances come only from create, which rejects a null
 * tbl or link; DbTableKind.mkLink builds one this way and wraps it as a link kind. Each setter
 * returns a fresh instance instead of changing this one, so a shared link never changes under its
 * holders. Equality compares all three fields, and GetHashCode mixes the same three into a value
 * cached in the hash field.
 */
namespace genrap.odl_sql.engine.planner.types {

    /// <summary>
    /// Link from a table to a core by index, naming a table tbl and the RelLink that joins them.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DbTableLink : schema.runtime.datatypes.ImmObject {
        // constants
        private const int TYPE_HASH = 298103274;

        // attributes
        private int hash;
        /// <summary>
        /// core is compared by plain integer equality and printed as a number, so any value is kept
        /// as given, negative ones included.
        /// </summary>
        private readonly int core;
        private readonly string tbl;
        private readonly genrap.odl.intf.types.expr.RelLink link;

        // methods
        private DbTableLink(int core, string tbl, genrap.odl.intf.types.expr.RelLink link) {
            // A new instance starts with no cached hash, so GetHashCode computes it on its first
            // call.
            this.hash = 0;
            this.core = core;
            this.tbl = tbl;
            this.link = link;
        }

        /// <summary>
        /// core may be any int. tbl and link must be non-null, because GetHashCode dereferences
        /// both.
        /// </summary>
        public static DbTableLink create(int core, string tbl, genrap.odl.intf.types.expr.RelLink link) {
            // This check always passes, because create puts no limit on core.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(tbl != null);
            schema.runtime.err.SchemaException.ensure(link != null);
            return new DbTableLink(core, tbl, link);
        }

        public virtual int getCore() {
            return this.core;
        }

        public virtual string getTbl() {
            return this.tbl;
        }

        public virtual genrap.odl.intf.types.expr.RelLink getLink() {
            return this.link;
        }

        /// <summary>
        /// Each setter passes fields to the private constructor rather than copying this object, so
        /// the cached hash is not carried into the changed copy.
        /// </summary>
        public virtual DbTableLink setCore(int core) {
            schema.runtime.err.SchemaException.ensure(true);
            return new DbTableLink(core, this.tbl, this.link);
        }

        public virtual DbTableLink setTbl(string tbl) {
            schema.runtime.err.SchemaException.ensure(tbl != null);
            return new DbTableLink(this.core, tbl, this.link);
        }

        public virtual DbTableLink setLink(genrap.odl.intf.types.expr.RelLink link) {
            schema.runtime.err.SchemaException.ensure(link != null);
            return new DbTableLink(this.core, this.tbl, link);
        }

        public override bool Equals(object obj) {
            return obj is DbTableLink && eq((DbTableLink)obj);
        }

        /// <summary>
        /// A null argument is never equal and the same reference is always equal. Otherwise the
        /// fields are checked in the order core, tbl, link, and the first mismatch ends the check.
        /// </summary>
        public virtual bool eq(DbTableLink obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            return eqCore(this, obj) && eqTbl(this, obj) && eqLink(this, obj);
        }

        private static bool eqCore(DbTableLink o1, DbTableLink o2) {
            int a = o1.getCore();
            int b = o2.getCore();
            return a == b;
        }

        private static bool eqTbl(DbTableLink o1, DbTableLink o2) {
            string a = o1.getTbl();
            string b = o2.getTbl();
            // Table names compare ordinally and case-sensitively.
            return a == null ? b == null : (b != null && com.ms.vjsharp.lang.StringImpl
                    .equals(a, (object)b));
        }

        private static bool eqLink(DbTableLink o1, DbTableLink o2) {
            genrap.odl.intf.types.expr.RelLink a = o1.getLink();
            genrap.odl.intf.types.expr.RelLink b = o2.getLink();
            // RelLink equality is delegated to its own eq. The null branches cannot be reached
            // through create.
            return a == null ? b == null : (b != null && a.eq(b));
        }

        /// <summary>
        /// Prints a diagnostic form such as {core=2, tbl=T, link=...}, where the link part is the
        /// RelLink's own text.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("core=");
            buf.append(getCore());
            buf.append(", ");
            buf.append("tbl=");
            buf.append(getTbl());
            buf.append(", ");
            buf.append("link=");
            buf.append((object)getLink());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode() {
            int h = hash;
            if (h == 0) {
                // Because + binds tighter than ^, each field is offset by its constant first and
                // then XORed in. For core 0 the first term is TYPE_HASH ^ -606139153.
                h = (TYPE_HASH ^
                        core + -606139153) ^ com.ms.vjsharp.lang.StringImpl.hashCode(tbl) + 1227389038 ^
                        link.GetHashCode() + -605876918;
                // Zero is reserved as the not-yet-computed marker, so a zero result is replaced by
                // TYPE_HASH.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
