/*
 * Holds an immutable record of four strings, a query-argument object and four flags, built through
 * the static create factory, which rejects null for every reference field. Each set method checks
 * the same precondition for its own field and returns a new instance with only that field
 * replaced, so an instance never changes after construction apart from its lazily filled hash
 * cache. Equality compares all nine fields in declaration order through per-field helpers: strings
 * by content, and the query arguments through their own eq. GetHashCode mixes the same fields and
 * caches the result.
 */
using System;

namespace genrap.designer.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DesignerCommand : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed for GetHashCode, and the fallback value whenever the mixed result comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -2076685888;
        /// <summary>
        /// Cached hash code, where zero means not yet computed. It is not readonly because
        /// GetHashCode fills it on the first call.
        /// </summary>
        private int hash;
        private readonly string reportFilePath;
        private readonly string ufnFilePath;
        private readonly string dataSource;
        private readonly genrap.odl.intf.types.query.RSQueryArgs @params;
        private readonly string language;
        private readonly bool readOnlyParamsMode;
        private readonly bool retrieveWholeSchema;
        private readonly bool emptyReport;
        private readonly bool userMode;
        /// <summary>
        /// Private, so every instance is built through create or a set method, where the non-null
        /// checks live. The constructor itself copies its arguments without checking them.
        /// </summary>
        private DesignerCommand(string reportFilePath, string ufnFilePath, string dataSource, genrap.odl.intf.types.query.RSQueryArgs @params, string language, bool readOnlyParamsMode, bool retrieveWholeSchema, bool emptyReport, bool userMode) {
            hash = 0;
            this.reportFilePath = reportFilePath;
            this.ufnFilePath = ufnFilePath;
            this.dataSource = dataSource;
            this.@params = @params;
            this.language = language;
            this.readOnlyParamsMode = readOnlyParamsMode;
            this.retrieveWholeSchema = retrieveWholeSchema;
            this.emptyReport = emptyReport;
            this.userMode = userMode;
        }
        /// <summary>
        /// Throws through SchemaException.ensure when any of the four strings or the query
        /// arguments is null. The four ensure(true) calls always pass, so the boolean flags accept
        /// either value.
        /// </summary>
        public static DesignerCommand create(string reportFilePath, string ufnFilePath, string dataSource, genrap.odl.intf.types.query.RSQueryArgs @params, string language, bool readOnlyParamsMode, bool retrieveWholeSchema, bool emptyReport, bool userMode) {
            schema.runtime.err.SchemaException.ensure(reportFilePath != null);
            schema.runtime.err.SchemaException.ensure(ufnFilePath != null);
            schema.runtime.err.SchemaException.ensure(dataSource != null);
            schema.runtime.err.SchemaException.ensure(@params != null);
            schema.runtime.err.SchemaException.ensure(language != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new DesignerCommand(reportFilePath, ufnFilePath, dataSource, @params, language, readOnlyParamsMode, retrieveWholeSchema, emptyReport, userMode);
        }
        public virtual string getReportFilePath() {
            return reportFilePath;
        }
        public virtual string getUfnFilePath() {
            return ufnFilePath;
        }
        public virtual string getDataSource() {
            return dataSource;
        }
        public virtual genrap.odl.intf.types.query.RSQueryArgs getParams() {
            return @params;
        }
        public virtual string getLanguage() {
            return language;
        }
        public virtual bool getReadOnlyParamsMode() {
            return readOnlyParamsMode;
        }
        public virtual bool getRetrieveWholeSchema() {
            return retrieveWholeSchema;
        }
        public virtual bool getEmptyReport() {
            return emptyReport;
        }
        public virtual bool getUserMode() {
            return userMode;
        }
        /// <summary>
        /// Returns a copy with reportFilePath replaced and leaves the receiver unchanged. The copy
        /// starts with hash zero, so its hash is computed afresh. The other set methods follow the
        /// same pattern for their own field.
        /// </summary>
        public virtual DesignerCommand setReportFilePath(string reportFilePath) {
            schema.runtime.err.SchemaException.ensure(reportFilePath != null);
            return new DesignerCommand(reportFilePath, ufnFilePath, dataSource, @params, language, readOnlyParamsMode, retrieveWholeSchema, emptyReport, userMode);
        }
        public virtual DesignerCommand setUfnFilePath(string ufnFilePath) {
            schema.runtime.err.SchemaException.ensure(ufnFilePath != null);
            return new DesignerCommand(reportFilePath, ufnFilePath, dataSource, @params, language, readOnlyParamsMode, retrieveWholeSchema, emptyReport, userMode);
        }
        public virtual DesignerCommand setDataSource(string dataSource) {
            schema.runtime.err.SchemaException.ensure(dataSource != null);
            return new DesignerCommand(reportFilePath, ufnFilePath, dataSource, @params, language, readOnlyParamsMode, retrieveWholeSchema, emptyReport, userMode);
        }
        public virtual DesignerCommand setParams(genrap.odl.intf.types.query.RSQueryArgs @params) {
            schema.runtime.err.SchemaException.ensure(@params != null);
            return new DesignerCommand(reportFilePath, ufnFilePath, dataSource, @params, language, readOnlyParamsMode, retrieveWholeSchema, emptyReport, userMode);
        }
        public virtual DesignerCommand setLanguage(string language) {
            schema.runtime.err.SchemaException.ensure(language != null);
            return new DesignerCommand(reportFilePath, ufnFilePath, dataSource, @params, language, readOnlyParamsMode, retrieveWholeSchema, emptyReport, userMode);
        }
        /// <summary>
        /// A bool has no invalid value, so this check always passes. The copy differs from the
        /// receiver only in this flag.
        /// </summary>
        public virtual DesignerCommand setReadOnlyParamsMode(bool readOnlyParamsMode) {
            schema.runtime.err.SchemaException.ensure(true);
            return new DesignerCommand(reportFilePath, ufnFilePath, dataSource, @params, language, readOnlyParamsMode, retrieveWholeSchema, emptyReport, userMode);
        }
        public virtual DesignerCommand setRetrieveWholeSchema(bool retrieveWholeSchema) {
            schema.runtime.err.SchemaException.ensure(true);
            return new DesignerCommand(reportFilePath, ufnFilePath, dataSource, @params, language, readOnlyParamsMode, retrieveWholeSchema, emptyReport, userMode);
        }
        public virtual DesignerCommand setEmptyReport(bool emptyReport) {
            schema.runtime.err.SchemaException.ensure(true);
            return new DesignerCommand(reportFilePath, ufnFilePath, dataSource, @params, language, readOnlyParamsMode, retrieveWholeSchema, emptyReport, userMode);
        }
        public virtual DesignerCommand setUserMode(bool userMode) {
            schema.runtime.err.SchemaException.ensure(true);
            return new DesignerCommand(reportFilePath, ufnFilePath, dataSource, @params, language, readOnlyParamsMode, retrieveWholeSchema, emptyReport, userMode);
        }
        /// <summary>
        /// Only a DesignerCommand, or an instance of a subclass, passes the is test. It is then
        /// compared field by field through eq.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is DesignerCommand && eq((DesignerCommand) obj);
        }
        /// <summary>
        /// Null yields false and the same reference yields true without reading any fields.
        /// Otherwise the helpers run in order, and &amp;&amp; stops at the first field that
        /// differs.
        /// </summary>
        public virtual bool eq(DesignerCommand obj) {
            if (obj == null) {
                return false;
            }
            if (System.Object.ReferenceEquals(this, obj)) {
                return true;
            }
            return eqReportFilePath(this, obj) && eqUfnFilePath(this, obj) && eqDataSource(this, obj) && eqParams(this, obj) && eqLanguage(this, obj) && eqReadOnlyParamsMode(this, obj) && eqRetrieveWholeSchema(this, obj) && eqEmptyReport(this, obj) && eqUserMode(this, obj);
        }
        /// <summary>
        /// Two nulls count as equal and null against non-null as unequal. Otherwise
        /// StringImpl.equals compares the string contents rather than the references. The other
        /// string helpers repeat this logic for their own fields.
        /// </summary>
        static private bool eqReportFilePath(DesignerCommand o1, DesignerCommand o2) {
            string x = o1.getReportFilePath();
            string y = o2.getReportFilePath();
            return x == null ? y == null : y != null && com.ms.vjsharp.lang.StringImpl.equals(x, y);
        }
        static private bool eqUfnFilePath(DesignerCommand o1, DesignerCommand o2) {
            string x = o1.getUfnFilePath();
            string y = o2.getUfnFilePath();
            return x == null ? y == null : y != null && com.ms.vjsharp.lang.StringImpl.equals(x, y);
        }
        static private bool eqDataSource(DesignerCommand o1, DesignerCommand o2) {
            string x = o1.getDataSource();
            string y = o2.getDataSource();
            return x == null ? y == null : y != null && com.ms.vjsharp.lang.StringImpl.equals(x, y);
        }
        /// <summary>
        /// Delegates to RSQueryArgs.eq, so parameter equality is whatever that type defines. Nulls
        /// are handled the same way as in the string helpers.
        /// </summary>
        static private bool eqParams(DesignerCommand o1, DesignerCommand o2) {
            genrap.odl.intf.types.query.RSQueryArgs x = o1.getParams();
            genrap.odl.intf.types.query.RSQueryArgs y = o2.getParams();
            return x == null ? y == null : y != null && x.eq(y);
        }
        static private bool eqLanguage(DesignerCommand o1, DesignerCommand o2) {
            string x = o1.getLanguage();
            string y = o2.getLanguage();
            return x == null ? y == null : y != null && com.ms.vjsharp.lang.StringImpl.equals(x, y);
        }
        static private bool eqReadOnlyParamsMode(DesignerCommand o1, DesignerCommand o2) {
            bool x = o1.getReadOnlyParamsMode();
            bool y = o2.getReadOnlyParamsMode();
            return x == y;
        }
        static private bool eqRetrieveWholeSchema(DesignerCommand o1, DesignerCommand o2) {
            bool x = o1.getRetrieveWholeSchema();
            bool y = o2.getRetrieveWholeSchema();
            return x == y;
        }
        static private bool eqEmptyReport(DesignerCommand o1, DesignerCommand o2) {
            bool x = o1.getEmptyReport();
            bool y = o2.getEmptyReport();
            return x == y;
        }
        static private bool eqUserMode(DesignerCommand o1, DesignerCommand o2) {
            bool x = o1.getUserMode();
            bool y = o2.getUserMode();
            return x == y;
        }
        /// <summary>
        /// Builds a brace-wrapped list of name=value pairs in field order, such as
        /// {reportFilePath=r.rpt, ufnFilePath=u, dataSource=ds, params=..., language=en, ...}. The
        /// params value is appended as an object, so its own string form is used.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("{");
            b.append("reportFilePath=");
            b.append(getReportFilePath());
            b.append(", ");
            b.append("ufnFilePath=");
            b.append(getUfnFilePath());
            b.append(", ");
            b.append("dataSource=");
            b.append(getDataSource());
            b.append(", ");
            b.append("params=");
            b.append((object) getParams());
            b.append(", ");
            b.append("language=");
            b.append(getLanguage());
            b.append(", ");
            b.append("readOnlyParamsMode=");
            b.append(getReadOnlyParamsMode());
            b.append(", ");
            b.append("retrieveWholeSchema=");
            b.append(getRetrieveWholeSchema());
            b.append(", ");
            b.append("emptyReport=");
            b.append(getEmptyReport());
            b.append(", ");
            b.append("userMode=");
            b.append(getUserMode());
            b.append("}");
            return b.ToString();
        }

        /// <summary>
        /// The hash is computed once and then cached. Because + binds tighter than ^, each string
        /// line XORs res with (field hash + constant), and params is mixed the same way. Each flag
        /// XORs in one of two constants that are bitwise complements of each other, so true and
        /// false change res differently. Equal commands give equal hashes because the same fields
        /// feed both Equals and this method.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int res = TYPE_HASH;
                res = res ^ com.ms.vjsharp.lang.StringImpl.hashCode(reportFilePath) + 119991909;
                res = res ^ com.ms.vjsharp.lang.StringImpl.hashCode(ufnFilePath) + -785607794;
                res = res ^ com.ms.vjsharp.lang.StringImpl.hashCode(dataSource) + -821985867;
                res = res ^ (@params.GetHashCode() + 1975075542);
                res = res ^ com.ms.vjsharp.lang.StringImpl.hashCode(language) + 1181993128;
                res = res ^ (readOnlyParamsMode ? -1049214565 : 1049214564);
                res = res ^ (retrieveWholeSchema ? 1143611660 : -1143611661);
                res = res ^ (emptyReport ? 636936593 : -636936594);
                res = res ^ (userMode ? -1766067874 : 1766067873);
                // A stored zero would look uncomputed and be recalculated on every call, so a zero
                // result is replaced with TYPE_HASH.
                hash = res != 0 ? res : TYPE_HASH;
            }
            return hash;
        }
    }
}
