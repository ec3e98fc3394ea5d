/*
 * Describes what one node of the filter tree stands for, as an immutable tagged value with eight
 * cases numbered 0 to 7. Four cases (entity, relToMany, aggregations, expr) carry no data and are
 * served as shared singletons. The other four (refExpr, baseRef, aggregation, entityRef) wrap a
 * non-null ValueRefExpr, BaseRefExpr, AggregationNode or EntityRefNode. mkBaseRef and mkEntityRef
 * build such a payload from raw parts and then pass it to the matching create method. Callers test
 * the case with an is method and read a payload with that case's as method, while eq, GetHashCode
 * and ToString branch on the same tag.
 */
namespace genrap.ui.appLogic.filter.types {
    /// <summary>
    /// Immutable implementation of variant (tagged union, sum type) <c>FilterTreeNode</c>
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FilterTreeNode : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// XORed into GetHashCode for the four payload-free cases, and stored when the mixed hash
        /// is 0.
        /// </summary>
        private const int TYPE_HASH = 182426232;

        /// <summary>
        /// Lazily cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// The payload-free cases use tags 0, 3, 4 and 7, interleaved with the payload tags 1, 2, 5
        /// and 6, so the tag numbers do not group by kind.
        /// </summary>
        private static readonly genrap.ui.appLogic.filter.types.FilterTreeNode CONST_ENTITY = new genrap.ui.appLogic.filter.types.FilterTreeNode(0);
        
        private static readonly genrap.ui.appLogic.filter.types.FilterTreeNode CONST_RELTOMANY = new genrap.ui.appLogic.filter.types.FilterTreeNode(3);
        
        private static readonly genrap.ui.appLogic.filter.types.FilterTreeNode CONST_AGGREGATIONS = new genrap.ui.appLogic.filter.types.FilterTreeNode(4);
        
        private static readonly genrap.ui.appLogic.filter.types.FilterTreeNode CONST_EXPR = new genrap.ui.appLogic.filter.types.FilterTreeNode(7);
        
        /// <summary>
        /// Case tag: 0 entity, 1 refExpr, 2 baseRef, 3 relToMany, 4 aggregations, 5 aggregation, 6
        /// entityRef, 7 expr.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Null exactly for the four singleton cases and non-null for the rest, as set by the two
        /// constructors.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Used only to build the four static singletons.
        /// </summary>
        private FilterTreeNode(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private FilterTreeNode(int variant, object value) {
            this.hash = 0;
            // Rejects a null payload, so createRefExpr, createBaseRef, createAggregation and
            // createEntityRef all fail on null input.
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Returns the shared instance, so all entity nodes obtained here are one reference and eq
        /// settles them at its reference check.
        /// </summary>
        public static genrap.ui.appLogic.filter.types.FilterTreeNode createEntity() {
            return CONST_ENTITY;
        }

        public static genrap.ui.appLogic.filter.types.FilterTreeNode createRefExpr(genrap.logic.intf.types.ValueRefExpr value) {
            return new genrap.ui.appLogic.filter.types.FilterTreeNode(1, value);
        }

        public static genrap.ui.appLogic.filter.types.FilterTreeNode createBaseRef(genrap.ui.appLogic.filter.types.BaseRefExpr value) {
            return new genrap.ui.appLogic.filter.types.FilterTreeNode(2, value);
        }

        public static genrap.ui.appLogic.filter.types.FilterTreeNode createRelToMany() {
            return CONST_RELTOMANY;
        }

        public static genrap.ui.appLogic.filter.types.FilterTreeNode createAggregations() {
            return CONST_AGGREGATIONS;
        }

        public static genrap.ui.appLogic.filter.types.FilterTreeNode createAggregation(genrap.ui.appLogic.filter.types.AggregationNode value) {
            return new genrap.ui.appLogic.filter.types.FilterTreeNode(5, value);
        }

        public static genrap.ui.appLogic.filter.types.FilterTreeNode createEntityRef(genrap.ui.appLogic.filter.types.EntityRefNode value) {
            return new genrap.ui.appLogic.filter.types.FilterTreeNode(6, value);
        }

        public static genrap.ui.appLogic.filter.types.FilterTreeNode createExpr() {
            return CONST_EXPR;
        }

        /// <summary>
        /// Builds a BaseRefExpr from the id with BaseRefExpr.create and wraps it under tag 2; any
        /// checks on id are those of BaseRefExpr.create.
        /// </summary>
        public static genrap.ui.appLogic.filter.types.FilterTreeNode mkBaseRef(string id) {
            return genrap.ui.appLogic.filter.types.FilterTreeNode.createBaseRef(genrap.ui.appLogic.filter.types.BaseRefExpr.create(id));
        }

        /// <summary>
        /// Combines type, envRef and link into an EntityRefNode through EntityRefNode.create, then
        /// wraps that node under tag 6.
        /// </summary>
        public static genrap.ui.appLogic.filter.types.FilterTreeNode mkEntityRef(genrap.odl.intf.types.expr.EntityRef type, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath link) {
            return genrap.ui.appLogic.filter.types.FilterTreeNode.createEntityRef(genrap.ui.appLogic.filter.types.EntityRefNode.create(type, envRef, link));
        }

        public virtual bool isEntity() {
            return (this.variant == 0);
        }

        public virtual bool isRefExpr() {
            return (this.variant == 1);
        }

        public virtual genrap.logic.intf.types.ValueRefExpr asRefExpr() {
            // Fails through ensure unless the tag is 1; asBaseRef, asAggregation and asEntityRef
            // guard their own tags the same way.
            schema.runtime.err.SchemaException.ensure(this.isRefExpr());
            return ((genrap.logic.intf.types.ValueRefExpr)(this.value));
        }

        public virtual bool isBaseRef() {
            return (this.variant == 2);
        }

        public virtual genrap.ui.appLogic.filter.types.BaseRefExpr asBaseRef() {
            schema.runtime.err.SchemaException.ensure(this.isBaseRef());
            return ((genrap.ui.appLogic.filter.types.BaseRefExpr)(this.value));
        }

        public virtual bool isRelToMany() {
            return (this.variant == 3);
        }

        /// <summary>
        /// isAggregations (tag 4, no payload) and isAggregation (tag 5, which wraps an
        /// AggregationNode) differ only by the final s.
        /// </summary>
        public virtual bool isAggregations() {
            return (this.variant == 4);
        }

        public virtual bool isAggregation() {
            return (this.variant == 5);
        }

        public virtual genrap.ui.appLogic.filter.types.AggregationNode asAggregation() {
            schema.runtime.err.SchemaException.ensure(this.isAggregation());
            return ((genrap.ui.appLogic.filter.types.AggregationNode)(this.value));
        }

        public virtual bool isEntityRef() {
            return (this.variant == 6);
        }

        public virtual genrap.ui.appLogic.filter.types.EntityRefNode asEntityRef() {
            schema.runtime.err.SchemaException.ensure(this.isEntityRef());
            return ((genrap.ui.appLogic.filter.types.EntityRefNode)(this.value));
        }

        public virtual bool isExpr() {
            return (this.variant == 7);
        }

        /// <summary>
        /// Pattern-matches object for <c>FilterTreeNode</c> type.
        /// </summary>
        /// <remarks>
        /// NOTE: This methods does not return any value to the caller.
        /// In case when all elements are enumerated this method simply does nothing.
        /// Otherwise it throws an exception.
        /// </remarks>
        public virtual void match() {
            // Entity falls through the empty block and ends the method, and each other known tag
            // returns early. This leaves the throw for any tag outside 0 to 7.
            if (this.isEntity()) {
            }
            else {
                if (this.isRefExpr()) {
                    return;
                }
                
                if (this.isBaseRef()) {
                    return;
                }
                
                if (this.isRelToMany()) {
                    return;
                }
                
                if (this.isAggregations()) {
                    return;
                }
                
                if (this.isAggregation()) {
                    return;
                }
                
                if (this.isEntityRef()) {
                    return;
                }
                
                if (this.isExpr()) {
                    return;
                }
                
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Pattern-matches and unpacks object for <c>FilterTreeNode</c> type.
        /// </summary>
        /// <remarks>
        /// NOTE: This methods does not return any value to the caller.
        /// In case when all elements are enumerated this method only validates
        /// inner objects.
        /// Otherwise it throws an exception.
        /// </remarks>
        public virtual void matchUnpack() {
            // The payload cases call their as method so the tag check and the cast run. The
            // payload-free cases return without touching value.
            if (this.isEntity()) {
            }
            else {
                if (this.isRefExpr()) {
                    this.asRefExpr();
                }
                else {
                    if (this.isBaseRef()) {
                        this.asBaseRef();
                    }
                    else {
                        if (this.isRelToMany()) {
                            return;
                        }
                        
                        if (this.isAggregations()) {
                            return;
                        }
                        
                        if (this.isAggregation()) {
                            this.asAggregation();
                        }
                        else {
                            if (this.isEntityRef()) {
                                this.asEntityRef();
                            }
                            else {
                                if (this.isExpr()) {
                                    return;
                                }
                                
                                // Reached only when the tag matches none of the eight cases.
                                throw ocean.common.Err.errM(this);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Payload-free cases print their bare name, such as "relToMany". Payload cases wrap the
        /// payload's text; for example, a baseRef whose expression prints as X gives "baseRef(X)".
        /// </summary>
        public override string ToString() {
            if (this.isEntity()) {
                return "entity";
            }
            
            if (this.isRefExpr()) {
                return new java.lang.StringBuffer().append("refExpr(").append(this.asRefExpr()).append(")").ToString();
            }
            
            if (this.isBaseRef()) {
                return new java.lang.StringBuffer().append("baseRef(").append(this.asBaseRef()).append(")").ToString();
            }
            
            if (this.isRelToMany()) {
                return "relToMany";
            }
            
            if (this.isAggregations()) {
                return "aggregations";
            }
            
            if (this.isAggregation()) {
                return new java.lang.StringBuffer().append("aggregation(").append(this.asAggregation()).append(")").ToString();
            }
            
            if (this.isEntityRef()) {
                return new java.lang.StringBuffer().append("entityRef(").append(this.asEntityRef()).append(")").ToString();
            }
            
            if (this.isExpr()) {
                return "expr";
            }
            
            throw schema.runtime.err.SchemaException.err();
        }

        public new virtual bool eq(genrap.ui.appLogic.filter.types.FilterTreeNode obj) {
            if ((obj == null)) {
                return false;
            }
            
            if ((this == obj)) {
                return true;
            }
            
            // The tags must match and the payloads must be equal by Equals. For the payload-free
            // cases both payloads are null, so two entity nodes compare equal even when they are
            // distinct objects.
            if (((this.variant == obj.variant) 
                        && ((this.value == null) ? (obj.value == null) : ((obj.value != null) 
                        && this.value.Equals(obj.value))))) {
                return true;
            }
            else {
                return false;
            }
        }

        public override bool Equals(object obj) {
            return ((obj is genrap.ui.appLogic.filter.types.FilterTreeNode) 
                        && eq(((genrap.ui.appLogic.filter.types.FilterTreeNode)(obj))));
        }

        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // The tag term variant*(variant-79)+1601 gives 1601 for entity and 1523, 1447,
                // 1373, 1301, 1231, 1163 and 1097 for tags 1 to 7; for example, tag 5 gives
                // 5*(-74)+1601 = 1231. Payload-free cases XOR this term with TYPE_HASH, and
                // payload cases XOR it with the payload's hash.
                int local = (((this.variant * (this.variant - 79)) + 1601) 
                            ^ ((this.value == null) ? TYPE_HASH : ((this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(this.value))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value))));
                // A mixed hash of 0 is stored as TYPE_HASH, so the zero check does not trigger a
                // recompute on every call.
                this.hash = ((local == 0) ? TYPE_HASH : local);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // Returns base.MemberwiseClone's shallow copy, which shares the payload and the cached
            // hash; the result of ObjectImpl.clone is not used.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
