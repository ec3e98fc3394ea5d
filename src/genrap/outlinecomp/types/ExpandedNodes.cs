/*
 * Defines immutable value types for an outline made of two nested, keyed trees, plus a five-way
 * icon tag. OutlineFullView wraps a top-level SubNodes, which maps ids to ExprsHierarchyNode
 * values. Each of those nodes holds its own SubNodes, so the structure can nest to any depth.
 * ExpandedNodes follows the same keyed-collection pattern for ExpandedNodesElem values, and each
 * element carries a flag and a nested ExpandedNodes. Instances are never modified: create, the
 * set* methods, put and remove return new objects, after SchemaException.ensure rejects null
 * arguments. Equality walks the whole structure, and every class except Icon caches its hash
 * lazily, using 0 to mean "not yet computed".
 */
namespace genrap.outlinecomp.types {
    
    
    /// <summary>
    /// Immutable keyed collection of ExpandedNodesElem values, each stored under the string its
    /// getKey returns and looked up by that string through tryGet and hasKey.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExpandedNodes : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Lazily computed hash; 0 means not yet computed, which is why GetHashCode stores
        /// TYPE_HASH instead when its result is 0.
        /// </summary>
        private int @hash;
        
        /// <summary>
        /// Backing record from key to element; it is readonly, so put and remove wrap the record
        /// they get back in a new instance.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        /// <summary>
        /// Shared empty instance built by the static constructor over ObjectRecord.ZERO; create
        /// hands it out instead of allocating.
        /// </summary>
        public static readonly ExpandedNodes EMPTY;
        
        /// <summary>
        /// Fallback hash stored when the element hashes XOR to 0, which includes the empty
        /// collection.
        /// </summary>
        private const int TYPE_HASH = 1875816792;
        
        /// <summary>
        /// Private, so instances come only from EMPTY, put and remove; the hash cache starts at 0
        /// for each new wrapper.
        /// </summary>
        private ExpandedNodes(schema.runtime.@internal.datatypes.ObjectRecord map) : 
                base() {
            @hash = 0;
            this.map = map;
        }
        
        private ExpandedNodes() : 
                this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }
        
        /// <summary>
        /// Every call returns the same EMPTY instance; content is built by chaining put, as in
        /// create().put(a).put(b).
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static ExpandedNodes create() {
            return ExpandedNodes.EMPTY;
        }
        
        /// <summary>
        /// Structural equality: null gives false and the same reference gives true. Otherwise the
        /// sizes must match, and every entry here needs an entry under the same key in obj that
        /// eqElem accepts. Because matching goes by key, iteration order does not matter.
        /// </summary>
        public virtual bool eq(ExpandedNodes obj) {
            ExpandedNodes this0 = this;
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Size check comes first; without it, a smaller collection whose entries all appear in
            // a larger obj would pass the loop and compare equal.
            if ((this.map.size() != obj.map.size())) {
                return false;
            }
            java.util.Iterator it = this.map.iterator();
            for (; it.hasNext(); ) {
                object x = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next())).value;
                ExpandedNodesElem v1 = ExpandedNodes.castElem(x);
                // Looks the other side up by this side's key; a null result is treated as an
                // absent key and ends the comparison with false.
                ExpandedNodesElem v2 = obj.tryGet(this0.getKey(v1));
                if ((v2 == null)) {
                    return false;
                }
                if (ExpandedNodes.eqElem(v1, v2)) {
                    continue;
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Null-tolerant comparison: two nulls are equal and one null is not. Otherwise it defers
        /// to ExpandedNodesElem.eq, which recurses into nested collections.
        /// </summary>
        private static bool eqElem(ExpandedNodesElem o1, ExpandedNodesElem o2) {
            if ((o1 == null)) {
                return (o2 == null);
            }
            return ((o2 != null) 
                        && o1.eq(o2));
        }
        
        /// <summary>
        /// Bridges object equality to eq; null or any object that is not an ExpandedNodes gives
        /// false.
        /// </summary>
        public override bool Equals(object obj) {
            if (((!(obj is ExpandedNodes)) 
                        || !this.eq(((ExpandedNodes)(obj))))) {
                return false;
            }
            return true;
        }
        
        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }
        
        private static ExpandedNodesElem castElem(object obj) {
            return ((ExpandedNodesElem)(obj));
        }
        
        /// <summary>
        /// Casts whatever the record holds under key back to ExpandedNodesElem; eq relies on a null
        /// result meaning the key is absent.
        /// </summary>
        public virtual ExpandedNodesElem tryGet(string key) {
            return ((ExpandedNodesElem)(this.map.get(key)));
        }
        
        /// <summary>
        /// Copies the values into a fresh array sized from map.size(), in the record's iteration
        /// order; an empty collection yields a zero-length array.
        /// </summary>
        public virtual ExpandedNodesElem[] getAll() {
            int ni = this.map.size();
            // Follows Java's array-creation rule: a negative size raises
            // NegativeArraySizeException before anything is allocated.
            if ((ni >= 0)) {
            }
            else {
                throw new java.lang.NegativeArraySizeException();
            }
            ExpandedNodesElem[] arr = new ExpandedNodesElem[ni];
            int nj = 0;
            java.util.Iterator it = this.map.iterator();
            for (; it.hasNext(); ) {
                object x = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next())).value;
                // nj advances once per entry, so the array is filled exactly when the iterator
                // yields size() entries.
                arr[nj++] = ExpandedNodes.castElem(x);
            }
            return arr;
        }
        
        public virtual int size() {
            return this.map.size();
        }
        
        /// <summary>
        /// Requires a non-null element with a non-null key, otherwise ensure throws. The element is
        /// stored under getKey(elem) in the record that map.put returns, and a new instance wraps
        /// that record; this instance keeps its own map reference.
        /// </summary>
        public virtual ExpandedNodes put(ExpandedNodesElem elem) {
            ExpandedNodes this0 = this;
            schema.runtime.err.SchemaException.ensure(((elem != null) 
                            && (this0.getKey(elem) != null)));
            return new ExpandedNodes(this.map.put(this0.getKey(elem), elem));
        }
        
        /// <summary>
        /// The single place the key is derived; put, eq and tryGet lookups all depend on it
        /// agreeing with ExpandedNodesElem.getKey.
        /// </summary>
        private string getKey(ExpandedNodesElem elem) {
            return elem.getKey();
        }
        
        /// <summary>
        /// Rejects a null key via ensure, then wraps the record returned by removeKey in a new
        /// instance.
        /// </summary>
        public virtual ExpandedNodes remove(string key) {
            schema.runtime.err.SchemaException.ensure((key != null));
            return new ExpandedNodes(this.map.removeKey(key));
        }
        
        /// <summary>
        /// Renders the elements in getAll order between brackets, separated by ", "; two elements
        /// give "[e1, e2]" and an empty collection gives "[]".
        /// </summary>
        public override string ToString() {
            ExpandedNodesElem[] valueArray = this.getAll();
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            int i = 0;
            for (; (i < valueArray.Length); i = (i + 1)) {
                buf.append(valueArray[i]);
                // Adds the separator after every element but the last; size() equals
                // valueArray.Length here, so i = size()-1 is the final element.
                if ((i < (this.size() - 1))) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        
        /// <summary>
        /// Computed once, then cached. Element hashes are combined with XOR, which ignores order
        /// and so matches eq ignoring iteration order. Values with equal hashes cancel out, and a
        /// total of 0 is stored as TYPE_HASH so the cache test sees it as computed.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // h starts from the cached field, which is 0 inside this branch.
                int h = this.hash;
                java.util.Iterator it = this.map.iterator();
                for (; it.hasNext(); ) {
                    object x = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next())).value;
                    // String values use the string hash, and other values use the runtime's object
                    // hash.
                    h = (h ^ ((x is string) 
                                    ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(x))) 
                                    : com.ms.vjsharp.lang.ObjectImpl.hashCode(x)));
                }
                this.hash = ((h != 0) 
                            ? h 
                            : ExpandedNodes.TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Runs the runtime's clone step on this, then returns a shallow field copy that shares the
        /// map reference and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builds the EMPTY instance that create returns.
        /// </summary>
        static ExpandedNodes() {
            ExpandedNodes.EMPTY = new ExpandedNodes();
        }
    }
    
    /// <summary>
    /// Immutable record of a key, a containsThis flag and a nested ExpandedNodes, so expanded
    /// entries can nest to any depth; ExpandedNodes stores each element under its key.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExpandedNodesElem : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Lazily cached hash, with 0 meaning not yet computed.
        /// </summary>
        private int @hash;
        
        private readonly string @key;
        
        private readonly bool @containsThis;
        
        /// <summary>
        /// Child collection; create and setVal reject null, so GetHashCode calls val.GetHashCode
        /// without a null check.
        /// </summary>
        private readonly ExpandedNodes @val;
        
        private const int TYPE_HASH = -1677245177;
        
        private ExpandedNodesElem(string key, bool containsThis, ExpandedNodes val) : 
                base() {
            @hash = 0;
            this.key = key;
            this.containsThis = containsThis;
            this.val = val;
        }
        
        /// <summary>
        /// Checks that key and val are non-null via ensure, which throws otherwise; the flag takes
        /// any value, so its check is ensure(true).
        /// </summary>
        public static ExpandedNodesElem create(string key, bool containsThis, ExpandedNodes val) {
            schema.runtime.err.SchemaException.ensure((key != null));
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure((val != null));
            return new ExpandedNodesElem(key, containsThis, val);
        }
        
        public virtual string getKey() {
            return this.key;
        }
        
        public virtual bool getContainsThis() {
            return this.containsThis;
        }
        
        public virtual ExpandedNodes getVal() {
            return this.val;
        }
        
        /// <summary>
        /// Returns a copy with a new key and leaves this element unchanged. A collection that holds
        /// the original still has it under the old key.
        /// </summary>
        public virtual ExpandedNodesElem setKey(string key) {
            schema.runtime.err.SchemaException.ensure((key != null));
            return new ExpandedNodesElem(key, this.containsThis, this.val);
        }
        
        /// <summary>
        /// Copy with the flag replaced; any boolean is accepted.
        /// </summary>
        public virtual ExpandedNodesElem setContainsThis(bool containsThis) {
            schema.runtime.err.SchemaException.ensure(true);
            return new ExpandedNodesElem(this.key, containsThis, this.val);
        }
        
        /// <summary>
        /// Copy with a new child collection; null is rejected.
        /// </summary>
        public virtual ExpandedNodesElem setVal(ExpandedNodes val) {
            schema.runtime.err.SchemaException.ensure((val != null));
            return new ExpandedNodesElem(this.key, this.containsThis, val);
        }
        
        public override bool Equals(object obj) {
            if (((!(obj is ExpandedNodesElem)) 
                        || !this.eq(((ExpandedNodesElem)(obj))))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Field-by-field equality that stops at the first mismatch, in the order key,
        /// containsThis, val. The val step recurses through ExpandedNodes.eq, so the cost grows
        /// with the whole subtree.
        /// </summary>
        public virtual bool eq(ExpandedNodesElem obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((!ExpandedNodesElem.eqKey(this, obj) 
                        || (!ExpandedNodesElem.eqContainsThis(this, obj) 
                        || !ExpandedNodesElem.eqVal(this, obj)))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Null-tolerant string comparison by content, not by reference.
        /// </summary>
        private static bool eqKey(ExpandedNodesElem o1, ExpandedNodesElem o2) {
            string v1 = o1.getKey();
            string v2 = o2.getKey();
            if ((v1 == null)) {
                return (v2 == null);
            }
            return ((v2 != null) 
                        && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
        }
        
        private static bool eqContainsThis(ExpandedNodesElem o1, ExpandedNodesElem o2) {
            bool v1 = o1.getContainsThis();
            bool v2 = o2.getContainsThis();
            return (v1 == v2);
        }
        
        /// <summary>
        /// Null-tolerant, then delegates to ExpandedNodes.eq for a deep comparison of the child
        /// collections.
        /// </summary>
        private static bool eqVal(ExpandedNodesElem o1, ExpandedNodesElem o2) {
            ExpandedNodes v1 = o1.getVal();
            ExpandedNodes v2 = o2.getVal();
            if ((v1 == null)) {
                return (v2 == null);
            }
            return ((v2 != null) 
                        && v1.eq(v2));
        }
        
        /// <summary>
        /// Formats as {key=k, containsThis=true, val=[...]}, where val is rendered by
        /// ExpandedNodes.ToString and so recursively.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("key=");
            buf.append(this.getKey());
            buf.append(", ");
            buf.append("containsThis=");
            buf.append(this.getContainsThis());
            buf.append(", ");
            buf.append("val=");
            buf.append(this.getVal());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Each field's hash, offset by its own constant, is XORed into TYPE_HASH; the flag adds
        /// one of two fixed values. val's hash recurses into the child collection, which caches its
        /// own hash. A result of 0 is replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = ExpandedNodesElem.TYPE_HASH;
                h = (h 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.key) 
                            + 1227380495));
                h = (h 
                            ^ (this.containsThis ? -574284115 : 574284114));
                h = (h ^ (this.val.GetHashCode() + 1227390929));
                this.hash = ((h != 0) 
                            ? h 
                            : ExpandedNodesElem.TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Shallow copy after the runtime clone step; it shares key and val and keeps the cached
        /// hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable node holding an id, an EnvStack, a NamedExprKind, an ExprOrigin and child
    /// SubNodes. SubNodes keys nodes by id, so a node and its children form a tree.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprsHierarchyNode : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Lazily cached hash, with 0 meaning not yet computed.
        /// </summary>
        private int @hash;
        
        private readonly string @id;
        
        private readonly genrap.odl.intf.types.query.EnvStack @env;
        
        private readonly genrap.odl.intf.types.query.NamedExprKind @kind;
        
        private readonly genrap.odl.intf.types.query.ExprOrigin @origin;
        
        /// <summary>
        /// Children keyed by id; create and setSubNodes reject null, so a leaf holds an empty
        /// SubNodes.
        /// </summary>
        private readonly SubNodes @subNodes;
        
        private const int TYPE_HASH = 1447213433;
        
        private ExprsHierarchyNode(string id, 
                genrap.odl.intf.types.query.EnvStack env, 
                genrap.odl.intf.types.query.NamedExprKind kind, 
                genrap.odl.intf.types.query.ExprOrigin origin, 
                SubNodes subNodes) : 
                base() {
            @hash = 0;
            this.id = id;
            this.env = env;
            this.kind = kind;
            this.origin = origin;
            this.subNodes = subNodes;
        }
        
        /// <summary>
        /// Checks all five arguments are non-null via ensure before building. GetHashCode relies on
        /// this and dereferences every field without a null test.
        /// </summary>
        public static ExprsHierarchyNode create(string id, 
                genrap.odl.intf.types.query.EnvStack env, 
                genrap.odl.intf.types.query.NamedExprKind kind, 
                genrap.odl.intf.types.query.ExprOrigin origin, 
                SubNodes subNodes) {
            schema.runtime.err.SchemaException.ensure((id != null));
            schema.runtime.err.SchemaException.ensure((env != null));
            schema.runtime.err.SchemaException.ensure((kind != null));
            schema.runtime.err.SchemaException.ensure((origin != null));
            schema.runtime.err.SchemaException.ensure((subNodes != null));
            return new ExprsHierarchyNode(id, env, kind, origin, subNodes);
        }
        
        public virtual string getId() {
            return this.id;
        }
        
        public virtual genrap.odl.intf.types.query.EnvStack getEnv() {
            return this.env;
        }
        
        public virtual genrap.odl.intf.types.query.NamedExprKind getKind() {
            return this.kind;
        }
        
        public virtual genrap.odl.intf.types.query.ExprOrigin getOrigin() {
            return this.origin;
        }
        
        public virtual SubNodes getSubNodes() {
            return this.subNodes;
        }
        
        /// <summary>
        /// Copy with a new id. A SubNodes that already holds the original still files it under the
        /// old id, because SubNodes keys by getId.
        /// </summary>
        public virtual ExprsHierarchyNode setId(string id) {
            schema.runtime.err.SchemaException.ensure((id != null));
            return new ExprsHierarchyNode(id, this.env, this.kind, this.origin, this.subNodes);
        }
        
        public virtual ExprsHierarchyNode setEnv(genrap.odl.intf.types.query.EnvStack env) {
            schema.runtime.err.SchemaException.ensure((env != null));
            return new ExprsHierarchyNode(this.id, env, this.kind, this.origin, this.subNodes);
        }
        
        public virtual ExprsHierarchyNode setKind(genrap.odl.intf.types.query.NamedExprKind kind) {
            schema.runtime.err.SchemaException.ensure((kind != null));
            return new ExprsHierarchyNode(this.id, this.env, kind, this.origin, this.subNodes);
        }
        
        public virtual ExprsHierarchyNode setOrigin(genrap.odl.intf.types.query.ExprOrigin origin) {
            schema.runtime.err.SchemaException.ensure((origin != null));
            return new ExprsHierarchyNode(this.id, this.env, this.kind, origin, this.subNodes);
        }
        
        /// <summary>
        /// Returns a new node with new children. Nothing is updated in place, so a parent SubNodes
        /// sees the change only after the copy is put into it.
        /// </summary>
        public virtual ExprsHierarchyNode setSubNodes(SubNodes subNodes) {
            schema.runtime.err.SchemaException.ensure((subNodes != null));
            return new ExprsHierarchyNode(this.id, this.env, this.kind, this.origin, subNodes);
        }
        
        public override bool Equals(object obj) {
            if (((!(obj is ExprsHierarchyNode)) 
                        || !this.eq(((ExprsHierarchyNode)(obj))))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Compares id, env, kind, origin and subNodes in that order and stops at the first
        /// mismatch. subNodes recurses through the whole subtree, so it is checked last.
        /// </summary>
        public virtual bool eq(ExprsHierarchyNode obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((!ExprsHierarchyNode.eqId(this, obj) 
                        || (!ExprsHierarchyNode.eqEnv(this, obj) 
                        || (!ExprsHierarchyNode.eqKind(this, obj) 
                        || (!ExprsHierarchyNode.eqOrigin(this, obj) 
                        || !ExprsHierarchyNode.eqSubNodes(this, obj)))))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Null-tolerant string comparison by content.
        /// </summary>
        private static bool eqId(ExprsHierarchyNode o1, ExprsHierarchyNode o2) {
            string v1 = o1.getId();
            string v2 = o2.getId();
            if ((v1 == null)) {
                return (v2 == null);
            }
            return ((v2 != null) 
                        && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
        }
        
        /// <summary>
        /// Null-tolerant, then delegates to EnvStack.eq; eqKind and eqOrigin follow the same
        /// pattern with their own types' eq.
        /// </summary>
        private static bool eqEnv(ExprsHierarchyNode o1, ExprsHierarchyNode o2) {
            genrap.odl.intf.types.query.EnvStack v1 = o1.getEnv();
            genrap.odl.intf.types.query.EnvStack v2 = o2.getEnv();
            if ((v1 == null)) {
                return (v2 == null);
            }
            return ((v2 != null) 
                        && v1.eq(v2));
        }
        
        private static bool eqKind(ExprsHierarchyNode o1, ExprsHierarchyNode o2) {
            genrap.odl.intf.types.query.NamedExprKind v1 = o1.getKind();
            genrap.odl.intf.types.query.NamedExprKind v2 = o2.getKind();
            if ((v1 == null)) {
                return (v2 == null);
            }
            return ((v2 != null) 
                        && v1.eq(v2));
        }
        
        private static bool eqOrigin(ExprsHierarchyNode o1, ExprsHierarchyNode o2) {
            genrap.odl.intf.types.query.ExprOrigin v1 = o1.getOrigin();
            genrap.odl.intf.types.query.ExprOrigin v2 = o2.getOrigin();
            if ((v1 == null)) {
                return (v2 == null);
            }
            return ((v2 != null) 
                        && v1.eq(v2));
        }
        
        /// <summary>
        /// Deep comparison of the child collections through SubNodes.eq.
        /// </summary>
        private static bool eqSubNodes(ExprsHierarchyNode o1, ExprsHierarchyNode o2) {
            SubNodes v1 = o1.getSubNodes();
            SubNodes v2 = o2.getSubNodes();
            if ((v1 == null)) {
                return (v2 == null);
            }
            return ((v2 != null) 
                        && v1.eq(v2));
        }
        
        /// <summary>
        /// Formats as {id=..., env=..., kind=..., origin=..., subNodes=[...]}, rendering each field
        /// with its own ToString; subNodes recurses into the children.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("id=");
            buf.append(this.getId());
            buf.append(", ");
            buf.append("env=");
            buf.append(this.getEnv());
            buf.append(", ");
            buf.append("kind=");
            buf.append(this.getKind());
            buf.append(", ");
            buf.append("origin=");
            buf.append(this.getOrigin());
            buf.append(", ");
            buf.append("subNodes=");
            buf.append(this.getSubNodes());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Each field's hash plus its own constant is XORed into TYPE_HASH. The subNodes hash
        /// recurses into the subtree but is cached at every level. A 0 result is stored as
        /// TYPE_HASH so it counts as computed.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = ExprsHierarchyNode.TYPE_HASH;
                h = (h 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.id) 
                            + -1345880469));
                h = (h ^ (this.env.GetHashCode() + 1227375005));
                h = (h ^ (this.kind.GetHashCode() + -605906716));
                h = (h ^ (this.origin.GetHashCode() + 1961883766));
                h = (h ^ (this.subNodes.GetHashCode() + 700154273));
                this.hash = ((h != 0) 
                            ? h 
                            : ExprsHierarchyNode.TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Shallow copy after the runtime clone step; it shares every field and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Closed set of five icon variants, each a single shared instance made in the static
    /// constructor and returned by its create method.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Icon : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Tag read by eq and the is* predicates: entity 0, chart 1, reportExpr 2,
        /// unsupportedReportExpr 3, internalExpr 4.
        /// </summary>
        private readonly int @variant;
        
        private const int TYPE_HASH = 2273433;
        
        private static readonly Icon CONST_ENTITY;
        
        private static readonly Icon CONST_CHART;
        
        private static readonly Icon CONST_REPORTEXPR;
        
        private static readonly Icon CONST_UNSUPPORTEDREPORTEXPR;
        
        private static readonly Icon CONST_INTERNALEXPR;
        
        /// <summary>
        /// Called only by the static constructor, so the five CONST_ fields are the only Icon
        /// instances.
        /// </summary>
        private Icon(int variant) : 
                base() {
            this.variant = variant;
        }
        
        /// <summary>
        /// Returns the shared instance, so repeated calls give the same object and reference
        /// comparison agrees with eq.
        /// </summary>
        public static Icon createEntity() {
            return Icon.CONST_ENTITY;
        }
        
        public static Icon createChart() {
            return Icon.CONST_CHART;
        }
        
        public static Icon createReportExpr() {
            return Icon.CONST_REPORTEXPR;
        }
        
        public static Icon createUnsupportedReportExpr() {
            return Icon.CONST_UNSUPPORTEDREPORTEXPR;
        }
        
        public static Icon createInternalExpr() {
            return Icon.CONST_INTERNALEXPR;
        }
        
        /// <summary>
        /// Walks the five predicates in order and does nothing for a recognised variant; if none
        /// matches, it throws the error built by Err.errM.
        /// </summary>
        public virtual void match() {
            if (this.isEntity()) {
            }
            else {
                if (this.isChart()) {
                }
                else {
                    if (this.isReportExpr()) {
                    }
                    else {
                        if (this.isUnsupportedReportExpr()) {
                        }
                        else {
                            if (this.isInternalExpr()) {
                            }
                            else {
                                throw ocean.common.Err.errM(this);
                            }
                        }
                    }
                }
            }
        }
        
        public virtual bool isEntity() {
            return (this.variant == 0);
        }
        
        public virtual bool isChart() {
            return (this.variant == 1);
        }
        
        public virtual bool isReportExpr() {
            return (this.variant == 2);
        }
        
        public virtual bool isUnsupportedReportExpr() {
            return (this.variant == 3);
        }
        
        public virtual bool isInternalExpr() {
            return (this.variant == 4);
        }
        
        /// <summary>
        /// Maps each variant to its name, for example variant 2 to "reportExpr"; a variant outside
        /// 0 to 4 throws SchemaException.err().
        /// </summary>
        public override string ToString() {
            if (this.isEntity()) {
                return "entity";
            }
            if (this.isChart()) {
                return "chart";
            }
            if (this.isReportExpr()) {
                return "reportExpr";
            }
            if (this.isUnsupportedReportExpr()) {
                return "unsupportedReportExpr";
            }
            if (this.isInternalExpr()) {
                return "internalExpr";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Equality is by variant tag alone; null compares unequal.
        /// </summary>
        public virtual bool eq(Icon obj) {
            if ((obj == null)) {
                return false;
            }
            return (this.variant == obj.variant);
        }
        
        public override bool Equals(object obj) {
            if (((!(obj is Icon)) 
                        || !this.eq(((Icon)(obj))))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Not cached; computed as v*(v-79)+1601, then XORed with TYPE_HASH. Before the XOR the
        /// variants 0 to 4 give 1601, 1523, 1447, 1373 and 1301, for example 2*(2-79)+1601 = 1447,
        /// so the five hashes differ.
        /// </summary>
        public override int GetHashCode() {
            return (((this.variant * (this.variant - 79)) + 1601) 
                        ^ Icon.TYPE_HASH);
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates the five shared instances, whose tags match the is* predicates.
        /// </summary>
        static Icon() {
            Icon.CONST_ENTITY = new Icon(0);
            Icon.CONST_CHART = new Icon(1);
            Icon.CONST_REPORTEXPR = new Icon(2);
            Icon.CONST_UNSUPPORTEDREPORTEXPR = new Icon(3);
            Icon.CONST_INTERNALEXPR = new Icon(4);
        }
    }
    
    /// <summary>
    /// Immutable wrapper around the top-level SubNodes; changing the content means building a new
    /// view through setSubNodes.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OutlineFullView : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Lazily cached hash, with 0 meaning not yet computed.
        /// </summary>
        private int @hash;
        
        private readonly SubNodes @subNodes;
        
        private const int TYPE_HASH = 586200086;
        
        private OutlineFullView(SubNodes subNodes) : 
                base() {
            @hash = 0;
            this.subNodes = subNodes;
        }
        
        /// <summary>
        /// Rejects null via ensure, so getSubNodes never returns null.
        /// </summary>
        public static OutlineFullView create(SubNodes subNodes) {
            schema.runtime.err.SchemaException.ensure((subNodes != null));
            return new OutlineFullView(subNodes);
        }
        
        public virtual SubNodes getSubNodes() {
            return this.subNodes;
        }
        
        /// <summary>
        /// Returns a new view, whose hash cache starts again at 0; this view is unchanged.
        /// </summary>
        public virtual OutlineFullView setSubNodes(SubNodes subNodes) {
            schema.runtime.err.SchemaException.ensure((subNodes != null));
            return new OutlineFullView(subNodes);
        }
        
        public override bool Equals(object obj) {
            if (((!(obj is OutlineFullView)) 
                        || !this.eq(((OutlineFullView)(obj))))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true; otherwise two views are equal when
        /// their subNodes compare equal, which checks the whole tree.
        /// </summary>
        public virtual bool eq(OutlineFullView obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return OutlineFullView.eqSubNodes(this, obj);
        }
        
        private static bool eqSubNodes(OutlineFullView o1, OutlineFullView o2) {
            SubNodes v1 = o1.getSubNodes();
            SubNodes v2 = o2.getSubNodes();
            if ((v1 == null)) {
                return (v2 == null);
            }
            return ((v2 != null) 
                        && v1.eq(v2));
        }
        
        /// <summary>
        /// Renders as {subNodes=[...]}, with the children formatted by SubNodes.ToString.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("subNodes=");
            buf.append(this.getSubNodes());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// XORs the subNodes hash plus a constant into TYPE_HASH; a 0 result is stored as
        /// TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = OutlineFullView.TYPE_HASH;
                h = (h ^ (this.subNodes.GetHashCode() + 700154273));
                this.hash = ((h != 0) 
                            ? h 
                            : OutlineFullView.TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Shallow copy after the runtime clone step; it shares subNodes and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Same keyed-collection scheme as ExpandedNodes, but it holds ExprsHierarchyNode values keyed
    /// by getId.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SubNodes : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Lazily cached hash; 0 means not yet computed.
        /// </summary>
        private int @hash;
        
        /// <summary>
        /// Backing record from id to node; it is readonly, so put and remove build new wrappers.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        /// <summary>
        /// Shared empty instance over ObjectRecord.ZERO, built by the static constructor and
        /// returned by create.
        /// </summary>
        public static readonly SubNodes EMPTY;
        
        private const int TYPE_HASH = -2030784399;
        
        private SubNodes(schema.runtime.@internal.datatypes.ObjectRecord map) : 
                base() {
            @hash = 0;
            this.map = map;
        }
        
        private SubNodes() : 
                this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static SubNodes create() {
            return SubNodes.EMPTY;
        }
        
        /// <summary>
        /// Structural equality keyed by id: the sizes must match, and each node here needs an
        /// eq-equal node under the same id in obj. Order does not matter, and each comparison
        /// recurses into that node's subtree.
        /// </summary>
        public virtual bool eq(SubNodes obj) {
            SubNodes this0 = this;
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Size check first, so a subset of a larger obj cannot compare equal.
            if ((this.map.size() != obj.map.size())) {
                return false;
            }
            java.util.Iterator it = this.map.iterator();
            for (; it.hasNext(); ) {
                object x = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next())).value;
                ExprsHierarchyNode v1 = SubNodes.castElem(x);
                ExprsHierarchyNode v2 = obj.tryGet(this0.getKey(v1));
                if ((v2 == null)) {
                    return false;
                }
                if (SubNodes.eqElem(v1, v2)) {
                    continue;
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Null-tolerant, then defers to ExprsHierarchyNode.eq.
        /// </summary>
        private static bool eqElem(ExprsHierarchyNode o1, ExprsHierarchyNode o2) {
            if ((o1 == null)) {
                return (o2 == null);
            }
            return ((o2 != null) 
                        && o1.eq(o2));
        }
        
        public override bool Equals(object obj) {
            if (((!(obj is SubNodes)) 
                        || !this.eq(((SubNodes)(obj))))) {
                return false;
            }
            return true;
        }
        
        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }
        
        private static ExprsHierarchyNode castElem(object obj) {
            return ((ExprsHierarchyNode)(obj));
        }
        
        /// <summary>
        /// Casts the value stored under key; eq treats a null result as an absent id.
        /// </summary>
        public virtual ExprsHierarchyNode tryGet(string key) {
            return ((ExprsHierarchyNode)(this.map.get(key)));
        }
        
        /// <summary>
        /// Copies the nodes into a fresh array in the record's iteration order; an empty set gives
        /// a zero-length array.
        /// </summary>
        public virtual ExprsHierarchyNode[] getAll() {
            int ni = this.map.size();
            if ((ni >= 0)) {
            }
            else {
                throw new java.lang.NegativeArraySizeException();
            }
            ExprsHierarchyNode[] arr = new ExprsHierarchyNode[ni];
            int nj = 0;
            java.util.Iterator it = this.map.iterator();
            for (; it.hasNext(); ) {
                object x = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next())).value;
                arr[nj++] = SubNodes.castElem(x);
            }
            return arr;
        }
        
        public virtual int size() {
            return this.map.size();
        }
        
        /// <summary>
        /// Stores the node under its id; ensure rejects a null node or a null id. A new wrapper is
        /// returned around the record that map.put produces.
        /// </summary>
        public virtual SubNodes put(ExprsHierarchyNode elem) {
            SubNodes this0 = this;
            schema.runtime.err.SchemaException.ensure(((elem != null) 
                            && (this0.getKey(elem) != null)));
            return new SubNodes(this.map.put(this0.getKey(elem), elem));
        }
        
        /// <summary>
        /// Key for a node is its id; eq and put both go through here, so any change to it affects
        /// lookup and equality together.
        /// </summary>
        private string getKey(ExprsHierarchyNode elem) {
            return elem.getId();
        }
        
        /// <summary>
        /// Rejects a null id via ensure, then wraps the record returned by removeKey in a new
        /// instance.
        /// </summary>
        public virtual SubNodes remove(string key) {
            schema.runtime.err.SchemaException.ensure((key != null));
            return new SubNodes(this.map.removeKey(key));
        }
        
        /// <summary>
        /// Formats the nodes between brackets, separated by ", ", for example "[n1, n2]", or "[]"
        /// when empty.
        /// </summary>
        public override string ToString() {
            ExprsHierarchyNode[] valueArray = this.getAll();
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            int i = 0;
            for (; (i < valueArray.Length); i = (i + 1)) {
                buf.append(valueArray[i]);
                if ((i < (this.size() - 1))) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        
        /// <summary>
        /// Computed once, by XORing each node's hash in any order, matching the order-free eq. An
        /// empty set, or a total that cancels to 0, is stored as TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = this.hash;
                java.util.Iterator it = this.map.iterator();
                for (; it.hasNext(); ) {
                    object x = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next())).value;
                    h = (h ^ ((x is string) 
                                    ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(x))) 
                                    : com.ms.vjsharp.lang.ObjectImpl.hashCode(x)));
                }
                this.hash = ((h != 0) 
                            ? h 
                            : SubNodes.TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Shallow copy after the runtime clone step; it shares the map and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builds the EMPTY instance that create returns.
        /// </summary>
        static SubNodes() {
            SubNodes.EMPTY = new SubNodes();
        }
    }
}
