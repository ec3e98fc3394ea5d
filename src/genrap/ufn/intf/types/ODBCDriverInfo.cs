/*
 * Immutable description of an ODBC driver entry: a name, a parameter collection and a driver kind,
 * all required to be non-null. create checks all three arguments. Each set method checks its
 * replacement and returns a new instance, leaving the receiver as it was. Equality delegates to
 * ODBCParameters.eq and ODBCDriverKind.eq for the nested values, and the hash mixes their hash
 * codes. Two infos built from equal parts therefore compare and hash alike.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufn.intf.types {
    public class ODBCDriverInfo : ImmObject {
        private readonly string name;
        private readonly ODBCParameters parameters;
        private readonly ODBCDriverKind kind;

        private const int TYPE_HASH = -1675667860;
        /// <summary>
        /// Hash cache where 0 means not computed. Every new instance starts in that state,
        /// including those made by the setters.
        /// </summary>
        private int hash;

        private ODBCDriverInfo(string name, ODBCParameters parameters, ODBCDriverKind kind) {
            this.hash = 0;
            this.name = name;
            this.parameters = parameters;
            this.kind = kind;
        }

        public static ODBCDriverInfo create(string name, ODBCParameters parameters, ODBCDriverKind kind) {
            SchemaException.ensure(name != null);
            SchemaException.ensure(parameters != null);
            // Only the kind reference is checked here; which variant it holds does not matter.
            SchemaException.ensure(kind != null);
            return new ODBCDriverInfo(name, parameters, kind);
        }

        public virtual string getName() {
            return this.name;
        }

        public virtual ODBCParameters getParameters() {
            return this.parameters;
        }

        public virtual ODBCDriverKind getKind() {
            return this.kind;
        }

        public virtual ODBCDriverInfo setName(string name) {
            SchemaException.ensure(name != null);
            return new ODBCDriverInfo(name, this.parameters, this.kind);
        }

        public virtual ODBCDriverInfo setParameters(ODBCParameters parameters) {
            SchemaException.ensure(parameters != null);
            return new ODBCDriverInfo(this.name, parameters, this.kind);
        }

        public virtual ODBCDriverInfo setKind(ODBCDriverKind kind) {
            SchemaException.ensure(kind != null);
            return new ODBCDriverInfo(this.name, this.parameters, kind);
        }

        #region Standard value object implementation - Equals, ToString, GetHashCode

        public override bool Equals(object obj) {
            return obj is ODBCDriverInfo && eq((ODBCDriverInfo)obj);
        }

        public virtual bool eq(ODBCDriverInfo obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                // shortcut
                return true;
            }

            // Evaluation short-circuits left to right: the name check runs before the parameter
            // map comparison, and kind is checked last.
            return eqName(this, obj) && eqParameters(this, obj) && eqKind(this, obj);
        }

        private static bool eqName(ODBCDriverInfo o1, ODBCDriverInfo o2) {
            String o1x = o1.getName();
            String o2x = o2.getName();
            return (o1x == null ? (o2x == null) : o2x != null && o1x.Equals(o2x));
        }

        private static bool eqParameters(ODBCDriverInfo o1, ODBCDriverInfo o2) {
            ODBCParameters o1x = o1.getParameters();
            ODBCParameters o2x = o2.getParameters();
            // ODBCParameters.eq compares entries by key, so parameter insertion order does not
            // affect equality.
            return (o1x == null ? (o2x == null) : o2x != null && o1x.eq(o2x));
        }

        private static bool eqKind(ODBCDriverInfo o1, ODBCDriverInfo o2) {
            ODBCDriverKind o1x = o1.getKind();
            ODBCDriverKind o2x = o2.getKind();
            return (o1x == null ? (o2x == null) : o2x != null && o1x.eq(o2x));
        }

        public override String ToString() {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("name=");
            buf.Append(this.getName());
            buf.Append(", ");
            buf.Append("parameters=");
            // Appending the parameters object calls its ToString, which gives a bracketed list
            // such as [{key=a, value=1}].
            buf.Append(this.getParameters());
            buf.Append(", ");
            buf.Append("kind=");
            // The kind prints as its variant name, for example dsn.
            buf.Append(this.getKind());
            buf.Append("}");
            return buf.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int value = TYPE_HASH;
                value = value ^ ((this.name != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.name) : 0) + -605825061);
                // Nested values contribute their own GetHashCode; for the parameters that value is
                // itself cached.
                value = value ^ ((this.parameters != null ? this.parameters.GetHashCode() : 0) + -1635720390);
                value = value ^ ((this.kind != null ? this.kind.GetHashCode() : 0) + -605906716);
                // A zero mix falls back to TYPE_HASH so the cache marker 0 is never stored.
                this.hash = value != 0 ? value : TYPE_HASH;
            }
            return this.hash;
        }

        #endregion

    }
}
