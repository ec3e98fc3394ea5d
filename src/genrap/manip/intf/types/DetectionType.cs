/*
 * A tagged union with two cases: expr, carrying ExprData (variant 0), and field, carrying
 * AttrRefExpr (variant 1). mkExpr and mkField build the payload from its parts through that type's
 * create and then wrap it. Callers branch on isExpr or isField before unpacking, because asExpr
 * and asField fail on the wrong case. Equality needs the same tag and equal payloads, and the hash
 * is computed once from the tag and the payload.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.manip.intf.types {
    public class DetectionType: ImmObject {
        const int TYPE_HASH = 453784383;
        /// <summary>
        /// The cached hash; zero means not yet computed.
        /// </summary>
        int hash;

        readonly int variant;
        readonly Object value;

        /// <summary>
        /// Shared by both factories, so a null payload is rejected for either case.
        /// </summary>
        private DetectionType(int variant, Object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static DetectionType createExpr(ExprData value) {
            return new DetectionType(0,value);
        }
        
        public static DetectionType createField(AttrRefExpr value) {
            return new DetectionType(1,value);
        }
        
        /// <summary>
        /// Passes all four arguments straight to ExprData.create, so any checks on them happen
        /// there.
        /// </summary>
        public static DetectionType mkExpr( genrap.odl.intf.types.expr.ValueExpr expr,  String entityName,  genrap.odl.intf.types.query.ExtendedEnv env,  genrap.odl.intf.types.expr.ValueExpr mapedExpr) {
             return createExpr(ExprData.create(expr,entityName,env,mapedExpr));
        }
        
        /// <summary>
        /// Passes its arguments unchanged to AttrRefExpr.create and wraps the result as the field
        /// case.
        /// </summary>
        public static DetectionType mkField( String idOrNull,  AttrExpr attrExpr,  genrap.odl.intf.types.expr.EntityRef entity,  genrap.odl.intf.types.datatypes.DataType type) {
             return createField(AttrRefExpr.create(idOrNull,attrExpr,entity,type));
        }
        
        public virtual bool isExpr() {
            return (this.variant == 0);
        }
        
        /// <summary>
        /// Throws through SchemaException.ensure when the value is a field, before the cast is
        /// tried.
        /// </summary>
        public virtual ExprData asExpr() {
            SchemaException.ensure(this.isExpr());
            return (ExprData)this.value;
        }
        
        public virtual bool isField() {
            return (this.variant == 1);
        }
        
        public virtual AttrRefExpr asField() {
            SchemaException.ensure(this.isField());
            return (AttrRefExpr)this.value;
        }
        
        /// <summary>
        /// Checks only that the tag is expr or field; any other tag throws Err.errM.
        /// </summary>
        public virtual void match() {
            if (this.isExpr()) {
            }
            else if (this.isField()) {
            }
            else {
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Like match, but also runs the accessor for the case it finds.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isExpr()) {
                this.asExpr();
            }
            else if (this.isField()) {
                this.asField();
            }
            else {
                throw Err.errM(this);
            }
        }
        
        public override String ToString() {
            if (this.isExpr()) {
                // Prints expr(...) or field(...) around the payload text. The final throw cannot
                // be reached through the factories, because they set the tag only to 0 or 1.
                return new java.lang.StringBuffer().append("expr(").append((object)this.asExpr()).append(")").ToString();
            }
            else if (this.isField()) {
                return new java.lang.StringBuffer().append("field(").append((object)this.asField()).append(")").ToString();
            }
            else {
                throw SchemaException.err();
            }
        }
        
        /* Metody eq(),Equals(),GetHashCode(),ToString() */
        
        public virtual bool eq(DetectionType obj) {
            if (obj == null) {
                return false;
            }
            else if (this == obj) {
                return true;
            }
            else {
                // Equal only when the tags match and the payloads' Equals returns true.
                return this.variant == obj.variant && (this.value != null? this.value.Equals(obj.value): obj.value == null)? true: false;
            }
        }
        
        public override bool Equals(Object obj) {
            return obj is DetectionType? this.eq((DetectionType)obj): false;
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                // The tag term is 1601 for expr (variant 0) and 1523 for field (variant 1); the
                // payload hash is XORed into it.
                int res = (this.variant * (this.variant - 79) + 1601);
                if (this.value != null) {
                    Object t = this.value;
                    res ^= (t is String? ((String)t).GetHashCode(): t.GetHashCode());
                }
                else {
                    res ^= TYPE_HASH;
                }
                // A zero result becomes TYPE_HASH so that the next call does not recompute.
                this.hash = (res != 0)? res: TYPE_HASH;
            }
            return this.hash;
        }

    }
}
