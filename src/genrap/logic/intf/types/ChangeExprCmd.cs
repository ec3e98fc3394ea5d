/*
 * Holds an immutable command that carries a user id, an ER schema, the URI ids of an existing and
 * a new expression, the expression text and a UFNames value, each read through a getter. Instances
 * come only from create or the set* methods. Each of them rejects null through
 * SchemaException.ensure before calling the private constructor, so no field is null in a built
 * object. A set* call returns a fresh copy with one field replaced and leaves the receiver
 * unchanged. Equality compares all six fields, and the hash is computed on first use and cached.
 */
namespace genrap.logic.intf.types {
    using com.ms.vjsharp.lang;
    using genrap.odl.intf.types.erschema;
    using genrap.ufn.intf.types;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using System;

    /// <summary>Komenda przeniesienia wyrażenia w dziedzinie w inne miejsce.</summary>
    public class ChangeExprCmd : ImmObject {
        /// <summary>
        /// Seed of the hash in GetHashCode and the value stored when the mixed hash comes out zero;
        /// the new modifier keeps it apart from any TYPE_HASH declared in a base type.
        /// </summary>
        private new const int TYPE_HASH = -1489093355;
    
        /// <summary>
        /// Cached hash code, where 0 means not yet computed. The constructor sets it to 0, so a
        /// copy made by a set* method computes its own value.
        /// </summary>
        private int hash;
    
        public virtual string getUserId() {
            return this.userId;
        }
    
        /// <summary>Schemat na którym wykonujemy operację.</summary>
        public virtual ERSchema getSchema() {
            return this.schema;
        }
    
        /// <summary>Id URI dotychczasowego wyrażenia w dziedzinie.</summary>
        public virtual string getBaseExprId() {
            return this.baseExprId;
        }
    
        /// <summary>Wyrażenie w dziedzinie.</summary>
        public virtual string getExpr() {
            return this.expr;
        }
    
        /// <summary>Id URI nowego wyrażenia w dziedzinie.</summary>
        public virtual string getNewExprId() {
            return this.newExprId;
        }
    
        public virtual UFNames getUfn() {
            return this.ufn;
        }
    
        /// <summary>
        /// These fields are readonly and set only in the private constructor; create and the set*
        /// methods ensure none of them is null.
        /// </summary>
        private readonly string userId;
    
        private readonly ERSchema schema;
    
        private readonly string baseExprId;
    
        private readonly string expr;
    
        private readonly string newExprId;
    
        private readonly UFNames ufn;
    
        /// <summary>
        /// Private, so every instance passes through the null checks in create or a set* method;
        /// the constructor itself checks nothing.
        /// </summary>
        private ChangeExprCmd(string userId, ERSchema schema, string baseExprId, string expr, string newExprId, UFNames ufn) {
            this.hash = 0;
            this.userId = userId;
            this.schema = schema;
            this.baseExprId = baseExprId;
            this.expr = expr;
            this.newExprId = newExprId;
            this.ufn = ufn;
        }
    
        /// <summary>
        /// Checks the arguments in parameter order and fails on the first null one via
        /// SchemaException.ensure, before any object is made.
        /// </summary>
        public static ChangeExprCmd create(string userId, ERSchema schema, string baseExprId, string expr, string newExprId, UFNames ufn) {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(schema != null);
            SchemaException.ensure(baseExprId != null);
            SchemaException.ensure(expr != null);
            SchemaException.ensure(newExprId != null);
            SchemaException.ensure(ufn != null);
            return new ChangeExprCmd(userId, schema, baseExprId, expr, newExprId, ufn);
        }
    
        /// <summary>
        /// Like the other set* methods, returns a new command with only this field replaced. The
        /// receiver keeps its old value, so callers must use the returned object.
        /// </summary>
        public virtual ChangeExprCmd setUserId(string userId) {
            SchemaException.ensure(userId != null);
            return new ChangeExprCmd(userId, this.schema, baseExprId, expr, newExprId, this.ufn);
        }
    
        public virtual ChangeExprCmd setSchema(ERSchema schema) {
            SchemaException.ensure(schema != null);
            return new ChangeExprCmd(userId, schema, baseExprId, expr, newExprId, this.ufn);
        }
    
        public virtual ChangeExprCmd setBaseExprId(string baseExprId) {
            SchemaException.ensure(baseExprId != null);
            return new ChangeExprCmd(userId, this.schema, baseExprId, expr, newExprId, this.ufn);
        }
    
        public virtual ChangeExprCmd setExpr(string expr) {
            SchemaException.ensure(expr != null);
            return new ChangeExprCmd(userId, this.schema, baseExprId, expr, newExprId, this.ufn);
        }
    
        public virtual ChangeExprCmd setNewExprId(string newExprId) {
            SchemaException.ensure(newExprId != null);
            return new ChangeExprCmd(userId, this.schema, baseExprId, expr, newExprId, this.ufn);
        }
    
        public virtual ChangeExprCmd setUfn(UFNames ufn) {
            SchemaException.ensure(ufn != null);
            return new ChangeExprCmd(userId, this.schema, baseExprId, expr, newExprId, ufn);
        }
    
        /// <summary>
        /// Accepts only ChangeExprCmd instances, including subclasses because is is used, and hands
        /// the field comparison to eq; null or any other type gives false.
        /// </summary>
        public override bool Equals(Object obj) {
            return ((obj is ChangeExprCmd) && this.eq((ChangeExprCmd)(obj)));
        }
    
        /// <summary>Porównuje to ChangeExprCmd z zadanym obiektem.</summary>
        /// <param name="obj">- Obiekt <code>ChangeExprCmd</code>, który ma być porównany z tym obiektem.</param>
        /// <returns><code>true</code>, jeżeli przekazany obiekt jest także obiektem <code>ChangeExprCmd</code> i ma takie same wartości składowych.</returns>
        public virtual bool eq(ChangeExprCmd obj) {
            if (obj == null) {
                return false;
            }
            // The same reference is equal without comparing any field.
            if (((object)this) == obj) {
                return true;
            }
            // Fields are compared in declaration order, and && stops at the first one that
            // differs.
            return (((((eqUserId(this, obj) && eqSchema(this, obj)) && eqBaseExprId(this, obj)) && eqExpr(this, obj)) && eqNewExprId(this, obj)) && eqUfn(this, obj));
        }
    
        private static bool eqUserId(ChangeExprCmd o1, ChangeExprCmd o2) {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            // Two nulls count as equal and one null as different; otherwise StringImpl.equals
            // decides.
            return (v1 == null) ? (v2 == null) : ((v2 != null) && StringImpl.equals(v1, (Object)v2));
        }
    
        private static bool eqSchema(ChangeExprCmd o1, ChangeExprCmd o2) {
            ERSchema v1 = o1.getSchema();
            ERSchema v2 = o2.getSchema();
            // Schemas are compared with ERSchema.eq rather than by reference, wrapped in the same
            // null rules as the string fields.
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
        }
    
        private static bool eqBaseExprId(ChangeExprCmd o1, ChangeExprCmd o2) {
            string v1 = o1.getBaseExprId();
            string v2 = o2.getBaseExprId();
            return (v1 == null) ? (v2 == null) : ((v2 != null) && StringImpl.equals(v1, (Object)v2));
        }
    
        private static bool eqExpr(ChangeExprCmd o1, ChangeExprCmd o2) {
            string v1 = o1.getExpr();
            string v2 = o2.getExpr();
            return (v1 == null) ? (v2 == null) : ((v2 != null) && StringImpl.equals(v1, (Object)v2));
        }
    
        private static bool eqNewExprId(ChangeExprCmd o1, ChangeExprCmd o2) {
            string v1 = o1.getNewExprId();
            string v2 = o2.getNewExprId();
            return (v1 == null) ? (v2 == null) : ((v2 != null) && StringImpl.equals(v1, (Object)v2));
        }
    
        private static bool eqUfn(ChangeExprCmd o1, ChangeExprCmd o2) {
            UFNames v1 = o1.getUfn();
            UFNames v2 = o2.getUfn();
            // UFNames values are compared through their own eq method.
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
        }
    
        /// <summary>
        /// Builds text of the form {userId=..., schema=..., baseExprId=..., expr=...,
        /// newExprId=..., ufn=...}; schema and ufn are appended as objects, so their own string
        /// form appears.
        /// </summary>
        public override string ToString() {
            StringBuffer t_0 = new StringBuffer();
            t_0.append("{");
            t_0.append("userId=");
            t_0.append(this.getUserId());
            t_0.append(", ");
            t_0.append("schema=");
            t_0.append((Object)this.getSchema());
            t_0.append(", ");
            t_0.append("baseExprId=");
            t_0.append(this.getBaseExprId());
            t_0.append(", ");
            t_0.append("expr=");
            t_0.append(this.getExpr());
            t_0.append(", ");
            t_0.append("newExprId=");
            t_0.append(this.getNewExprId());
            t_0.append(", ");
            t_0.append("ufn=");
            t_0.append((Object)this.getUfn());
            t_0.append("}");
            return t_0.ToString();
        }
    
        public override int GetHashCode() {
            // Computes the hash only while the cache still holds 0. Each field hash is added to a
            // fixed offset and XORed into TYPE_HASH. The schema and ufn GetHashCode calls rely on
            // those fields being non-null, which the factory methods ensure.
            if (this.hash == 0) {
                int v1 = TYPE_HASH;
                v1 ^= (StringImpl.hashCode(userId) + 2134472598);
                v1 ^= (schema.GetHashCode() + 2062515953);
                v1 ^= (StringImpl.hashCode(baseExprId) + 985599345);
                v1 ^= (StringImpl.hashCode(expr) + -606070971);
                v1 ^= (StringImpl.hashCode(newExprId) + -229151648);
                v1 ^= (ufn.GetHashCode() + 1227390125);
                // A zero result is replaced by TYPE_HASH, because storing 0 would make every later
                // call recompute. For example, if the six XORs cancel to 0, the cached and
                // returned hash is TYPE_HASH.
                this.hash = ((v1 != 0) ? v1 : TYPE_HASH);
            }
            return this.hash;
        }
    
        /// <summary>
        /// Public copy method that hides the inherited one: it first calls ObjectImpl.clone on this
        /// object, then returns the copy produced by the base MemberwiseClone.
        /// </summary>
        public virtual new Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
