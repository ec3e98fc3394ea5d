/*
 * Holds an immutable command made of a user id and a new ExprFormat for an expression. create and
 * the two set* methods reject null with SchemaException.ensure before calling the private
 * constructor. Each set* call returns a new instance and leaves the receiver unchanged. Equality
 * compares both fields, and the hash is computed once and cached.
 */
namespace genrap.logic.intf.types {
    using com.ms.vjsharp.lang;
    using genrap.reportschema.document;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using System;

    /// <summary>Komenda zmiany formatowania wyrażenia.</summary>
    public class ChangeExprFormatCmd : ImmObject {
        /// <summary>
        /// Seed and zero fallback for GetHashCode. It differs from the other commands' seeds, so
        /// two commands of different types holding the same userId still start from different
        /// values.
        /// </summary>
        private new const int TYPE_HASH = 611525982;
    
        /// <summary>
        /// Cached hash, where 0 means not yet computed; every new instance starts at 0.
        /// </summary>
        private int hash;
    
        public virtual string getUserId() {
            return this.userId;
        }
    
        /// <summary>Nowe formatowanie wyrażenia.</summary>
        public virtual ExprFormat getFormat() {
            return format;
        }
    
        private readonly string userId;
    
        private readonly ExprFormat format;
    
        /// <summary>
        /// Private, so instances are built only after the null checks in create, setUserId or
        /// setFormat.
        /// </summary>
        private ChangeExprFormatCmd(string userId, ExprFormat format) {
            this.hash = 0;
            this.userId = userId;
            this.format = format;
        }
    
        public static ChangeExprFormatCmd create(string userId, ExprFormat format) {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(format != null);
            return new ChangeExprFormatCmd(userId, format);
        }
    
        /// <summary>
        /// Returns a new command with the new userId; format is carried over from this one.
        /// </summary>
        public virtual ChangeExprFormatCmd setUserId(string userId) {
            SchemaException.ensure(userId != null);
            return new ChangeExprFormatCmd(userId, format);
        }
    
        public virtual ChangeExprFormatCmd setFormat(ExprFormat format) {
            SchemaException.ensure(format != null);
            return new ChangeExprFormatCmd(userId, format);
        }
    
        public override bool Equals(Object obj) {
            return ((obj is ChangeExprFormatCmd) && this.eq((ChangeExprFormatCmd)(obj)));
        }
    
        /// <summary>Porównuje to ChangeExprFormatCmd z zadanym obiektem.</summary>
        /// <param name="obj">- Obiekt <code>ChangeExprFormatCmd</code>, który ma być porównany z tym obiektem.</param>
        /// <returns><code>true</code>, jeżeli przekazany obiekt jest także obiektem <code>ChangeExprFormatCmd</code> i ma takie same wartości składowych.</returns>
        public virtual bool eq(ChangeExprFormatCmd obj) {
            if (obj == null) {
                return false;
            }
            if (((object)this) == obj) {
                return true;
            }
            // userId is compared first; the ExprFormat comparison runs only when the ids match.
            return (eqUserId(this, obj) && eqFormat(this, obj));
        }
    
        private static bool eqUserId(ChangeExprFormatCmd o1, ChangeExprFormatCmd o2) {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            return (v1 == null) ? (v2 == null) : ((v2 != null) && StringImpl.equals(v1, (Object)v2));
        }
    
        private static bool eqFormat(ChangeExprFormatCmd o1, ChangeExprFormatCmd o2) {
            ExprFormat v1 = o1.getFormat();
            ExprFormat v2 = o2.getFormat();
            // Both null counts as equal and one null as unequal; otherwise ExprFormat.eq decides.
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
        }
    
        public override string ToString() {
            StringBuffer t_0 = new StringBuffer();
            t_0.append("{");
            t_0.append("userId=");
            t_0.append(this.getUserId());
            t_0.append(", ");
            t_0.append("format=");
            t_0.append((Object)this.getFormat());
            t_0.append("}");
            return t_0.ToString();
        }
    
        public override int GetHashCode() {
            // The first call computes the hash. The userId hash plus the same offset the other
            // commands use, and the format hash plus its own offset, are both XORed into
            // TYPE_HASH. A zero result is stored as TYPE_HASH so the cache never stays at 0.
            if (this.hash == 0) {
                int v1 = TYPE_HASH;
                v1 ^= (StringImpl.hashCode(userId) + 2134472598);
                v1 ^= (format.GetHashCode() + 1701724487);
                this.hash = ((v1 != 0) ? v1 : TYPE_HASH);
            }
            return this.hash;
        }
    
        public virtual new Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
