/*
 * Describes one parameter as an immutable pair of a name and a ParamDataType. create and both
 * setters refuse null for the value they set, and each setter returns a new instance instead of
 * altering this one. Equality compares the name with string Equals and the type with
 * ParamDataType.eq. The hash is computed on first request and then cached.
 */
namespace genrap.reportschema.document {
    public class InitReportValueParam : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1573507904;
        /// <summary>
        /// Cached hash; 0 marks it as not yet computed.
        /// </summary>
        private int hash;
        private readonly System.String name;
        private readonly genrap.odl.intf.types.query.ParamDataType type;
        private InitReportValueParam(System.String name, genrap.odl.intf.types.query.ParamDataType type) {
            this.hash = 0;
            this.name = name;
            this.type = type;
        }
        /// <summary>
        /// Both checks run before construction, so a null name or type never reaches an instance.
        /// </summary>
        public static genrap.reportschema.document.InitReportValueParam create(System.String name, genrap.odl.intf.types.query.ParamDataType type) {
            schema.runtime.err.SchemaException.ensure(name != null);
            schema.runtime.err.SchemaException.ensure(type != null);
            return new genrap.reportschema.document.InitReportValueParam(name, type);
        }
        public virtual System.String getName() {
            return name;
        }
        public virtual genrap.odl.intf.types.query.ParamDataType getType() {
            return type;
        }
        /// <summary>
        /// Returns a copy with the new name and the same type object.
        /// </summary>
        public virtual genrap.reportschema.document.InitReportValueParam setName(System.String name) {
            schema.runtime.err.SchemaException.ensure(name != null);
            return new genrap.reportschema.document.InitReportValueParam(name, type);
        }
        public virtual genrap.reportschema.document.InitReportValueParam setType(genrap.odl.intf.types.query.ParamDataType type) {
            schema.runtime.err.SchemaException.ensure(type != null);
            return new genrap.reportschema.document.InitReportValueParam(name, type);
        }
        public override bool Equals(System.Object obj) {
            return obj is genrap.reportschema.document.InitReportValueParam && this.eq(((genrap.reportschema.document.InitReportValueParam)obj));
        }
        /// <summary>
        /// Null gives false and the same reference gives true; otherwise both helpers must agree,
        /// and a name mismatch skips the type comparison.
        /// </summary>
        public virtual bool eq(genrap.reportschema.document.InitReportValueParam obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return genrap.reportschema.document.InitReportValueParam._eqName(this, obj) && genrap.reportschema.document.InitReportValueParam._eqType(this, obj);
        }
        private static bool _eqName(genrap.reportschema.document.InitReportValueParam o1, genrap.reportschema.document.InitReportValueParam o2) {
            System.String first = o1.getName();
            System.String second = o2.getName();
            return first == null ? second == null : second != null && first.Equals(second);
        }
        /// <summary>
        /// Two null types count as equal and one null as unequal, though instances built here
        /// always hold a non-null type.
        /// </summary>
        private static bool _eqType(genrap.reportschema.document.InitReportValueParam o1, genrap.reportschema.document.InitReportValueParam o2) {
            genrap.odl.intf.types.query.ParamDataType first = o1.getType();
            genrap.odl.intf.types.query.ParamDataType second = o2.getType();
            return first == null ? second == null : second != null && first.eq(second);
        }
        /// <summary>
        /// The type label is written as capitalized Type, unlike name, giving {name=x, Type=...}
        /// with the type part from ParamDataType.ToString.
        /// </summary>
        public override System.String ToString() {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            _sb.Append("{");
            _sb.Append("name");
            _sb.Append("=");
            _sb.Append(getName());
            _sb.Append(", ");
            _sb.Append("Type");
            _sb.Append("=");
            _sb.Append(getType());
            _sb.Append("}");
            return _sb.ToString();
        }
        /// <summary>
        /// XORs the name and type hashes, each plus its own offset, into the type seed. GetHashCode
        /// is called on both fields directly, which relies on the non-null checks above. A result
        /// of 0 becomes the seed, so the zero "not computed" marker is never stored.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = 1573507904;
                h ^= getName().GetHashCode() + -605825061;
                h ^= getType().GetHashCode() + -605623158;
                hash = h != 0 ? h : 1573507904;
            }
            return hash;
        }
        /// <summary>
        /// Runs ObjectImpl.clone, then returns a shallow copy that shares the name and type
        /// references.
        /// </summary>
        public new virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
