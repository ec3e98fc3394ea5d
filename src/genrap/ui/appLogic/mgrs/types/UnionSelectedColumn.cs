/*
 * Defines immutable value types: two null-checked records (UnionSelectedColumn, UserQueryInputs),
 * a keyed collection of UnionSelectedColumn, three tagged unions that store an integer variant
 * (UnionSelectedEntity, UnionStep, UnionStepOption), and an indexed list of StringInput values
 * (ValueArray). No instance is changed after construction; every set, put, add, remove or move
 * returns a new wrapper around the updated data. Equals checks the runtime type and then calls the
 * type-specific eq, which compares field by field and treats two nulls as equal. Most types
 * compute their hash code once and cache it in a field where zero means "not yet computed".
 */
namespace genrap.ui.appLogic.mgrs.types {
    
    
    /// <summary>
    /// Record of five non-null values for one selected column. The only public entry points are
    /// create and the setters, and each of them checks every value it is given.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnionSelectedColumn : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seeds GetHashCode and stands in for any mixed hash that comes out as zero, so the cache
        /// field never ends up holding zero after a computation.
        /// </summary>
        private const int TYPE_HASH = 1477273184;
        
        /// <summary>
        /// Hash cache: zero means not computed yet. Fields never change, so computing the hash
        /// again would give the same value.
        /// </summary>
        private int hash;
        
        private readonly string key;
        
        private readonly string entName;
        
        private readonly string colName;
        
        private readonly genrap.odl.intf.types.datatypes.DataType colType;
        
        private readonly string colSqlType;

	  
        /// <summary>
        /// Does no null checks of its own; create and every setter check their inputs before
        /// calling it.
        /// </summary>
        private UnionSelectedColumn(string key, string entName, string colName, genrap.odl.intf.types.datatypes.DataType colType, string colSqlType) {
            this.key = key;
            this.entName = entName;
            this.colName = colName;
            this.colType = colType;
            this.colSqlType = colSqlType;
        }
        
        /// <summary>
        /// Each ensure stops construction when a value is null, so any instance built through here
        /// has all five fields set.
        /// </summary>
        public static UnionSelectedColumn create(string key, string entName, string colName, genrap.odl.intf.types.datatypes.DataType colType, string colSqlType) {
            schema.runtime.err.SchemaException.ensure(key != null);
            schema.runtime.err.SchemaException.ensure(entName != null);
            schema.runtime.err.SchemaException.ensure(colName != null);
            schema.runtime.err.SchemaException.ensure(colType != null);
            schema.runtime.err.SchemaException.ensure(colSqlType != null);
            return new UnionSelectedColumn(key, entName, colName, colType, colSqlType);
        }
        
        public virtual string getKey() {
            return key;
        }
        
        public virtual string getEntName() {
            return entName;
        }
        
        public virtual string getColName() {
            return colName;
        }
        
        public virtual genrap.odl.intf.types.datatypes.DataType getColType() {
            return colType;
        }
        
        public virtual string getColSqlType() {
            return colSqlType;
        }
        
        /// <summary>
        /// Returns a copy with only the key replaced and the other four fields shared; this
        /// instance is left unchanged. The four setters below follow the same pattern.
        /// </summary>
        public virtual UnionSelectedColumn setKey(string key) {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new UnionSelectedColumn(key, entName, colName, colType, colSqlType);
        }
        
        public virtual UnionSelectedColumn setEntName(string entName) {
            schema.runtime.err.SchemaException.ensure(entName != null);
            return new UnionSelectedColumn(key, entName, colName, colType, colSqlType);
        }
        
        public virtual UnionSelectedColumn setColName(string colName) {
            schema.runtime.err.SchemaException.ensure(colName != null);
            return new UnionSelectedColumn(key, entName, colName, colType, colSqlType);
        }
        
        public virtual UnionSelectedColumn setColType(genrap.odl.intf.types.datatypes.DataType colType) {
            schema.runtime.err.SchemaException.ensure(colType != null);
            return new UnionSelectedColumn(key, entName, colName, colType, colSqlType);
        }
        
        public virtual UnionSelectedColumn setColSqlType(string colSqlType) {
            schema.runtime.err.SchemaException.ensure(colSqlType != null);
            return new UnionSelectedColumn(key, entName, colName, colType, colSqlType);
        }
        
        /// <summary>
        /// Any non-UnionSelectedColumn, including null, is unequal; otherwise field comparison is
        /// delegated to eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is UnionSelectedColumn) 
                        && this.eq(((UnionSelectedColumn)(obj))));
        }
        
        /// <summary>
        /// The identity check skips field work when both references are the same object. The
        /// &amp;&amp; chain stops at the first field that differs, in the order key, entName,
        /// colName, colType, colSqlType.
        /// </summary>
        public virtual bool eq(UnionSelectedColumn obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((((eqKey(this, obj) 
                        && eqEntName(this, obj)) 
                        && eqColName(this, obj)) 
                        && eqColType(this, obj)) 
                        && eqColSqlType(this, obj));
        }
        
        /// <summary>
        /// Null-aware comparison: two nulls are equal, one null is unequal, and two strings are
        /// compared with StringImpl.equals. Instances built through create cannot hold nulls, so in
        /// practice only the last branch decides.
        /// </summary>
        private static bool eqKey(UnionSelectedColumn o1, UnionSelectedColumn o2) {
            string v1 = o1.getKey();
            string v2 = o2.getKey();
            return (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && (com.ms.vjsharp.lang.StringImpl.equals(v1, v2) == true))));
        }
        
        private static bool eqEntName(UnionSelectedColumn o1, UnionSelectedColumn o2) {
            string v3 = o1.getEntName();
            string v4 = o2.getEntName();
            return (((v3 == null) 
                        && (v4 == null)) 
                        || ((v3 != null) 
                        && ((v4 != null) 
                        && (com.ms.vjsharp.lang.StringImpl.equals(v3, v4) == true))));
        }
        
        private static bool eqColName(UnionSelectedColumn o1, UnionSelectedColumn o2) {
            string v5 = o1.getColName();
            string v6 = o2.getColName();
            return (((v5 == null) 
                        && (v6 == null)) 
                        || ((v5 != null) 
                        && ((v6 != null) 
                        && (com.ms.vjsharp.lang.StringImpl.equals(v5, v6) == true))));
        }
        
        /// <summary>
        /// Compares types with DataType.eq rather than Equals, so equality follows whatever eq
        /// defines for DataType.
        /// </summary>
        private static bool eqColType(UnionSelectedColumn o1, UnionSelectedColumn o2) {
            genrap.odl.intf.types.datatypes.DataType v7 = o1.getColType();
            genrap.odl.intf.types.datatypes.DataType v8 = o2.getColType();
            return (((v7 == null) 
                        && (v8 == null)) 
                        || ((v7 != null) 
                        && ((v8 != null) 
                        && (v7.eq(v8) == true))));
        }
        
        private static bool eqColSqlType(UnionSelectedColumn o1, UnionSelectedColumn o2) {
            string v9 = o1.getColSqlType();
            string v10 = o2.getColSqlType();
            return (((v9 == null) 
                        && (v10 == null)) 
                        || ((v9 != null) 
                        && ((v10 != null) 
                        && (com.ms.vjsharp.lang.StringImpl.equals(v9, v10) == true))));
        }
        
        /// <summary>
        /// Gives a form such as {key=k1, entName=E, colName=c, colType=..., colSqlType=...}, where
        /// colType is written in its own string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("key=");
            result.append(this.getKey());
            result.append(", ");
            result.append("entName=");
            result.append(this.getEntName());
            result.append(", ");
            result.append("colName=");
            result.append(this.getColName());
            result.append(", ");
            result.append("colType=");
            result.append(this.getColType());
            result.append(", ");
            result.append("colSqlType=");
            result.append(this.getColSqlType());
            result.append("}");
            return result.ToString();
        }
        
        /// <summary>
        /// XORs each field's hash into TYPE_HASH, after adding a different constant to each field's
        /// hash. Without those offsets, two fields holding the same string would cancel each other
        /// out (x ^ x = 0). A result of zero is replaced with TYPE_HASH so the cache still counts
        /// as filled.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.key) + 1227380495));
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.entName) + 298642118));
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.colName) + -1455124261));
                // colType is dereferenced without a null check; create and setColType keep it
                // non-null.
                h = (h ^ (this.colType.GetHashCode() + -1454922358));
                h = (h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.colSqlType) + 97366488));
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// The return value of ObjectImpl.clone is ignored; the object returned is the one from
        /// base.MemberwiseClone. The same pattern is repeated in every type below.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable map from a string key to a UnionSelectedColumn, where the key is read from the
    /// element itself through getKey. Start from create or EMPTY and build up with put and remove.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnionSelectedColumns : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Assigned in the static constructor; create hands out this shared instance instead of
        /// building a new empty one.
        /// </summary>
        public static readonly UnionSelectedColumns EMPTY;
        
        private const int TYPE_HASH = -1449171437;
        
        /// <summary>
        /// Backing record of key to element. Every put and remove wraps the updated record in a new
        /// UnionSelectedColumns.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        /// <summary>
        /// Hash cache, zero meaning not yet computed.
        /// </summary>
        private int hash;
        
        private UnionSelectedColumns(schema.runtime.@internal.datatypes.ObjectRecord map) {
            this.map = map;
        }
        
        /// <summary>
        /// Only the static constructor calls this, to build EMPTY on ObjectRecord.ZERO.
        /// </summary>
        private UnionSelectedColumns()
                : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static UnionSelectedColumns create() {
            return EMPTY;
        }
        
        /// <summary>
        /// Comparison does not depend on order. Sizes must match, and then each element of this
        /// must be found in obj under its own key and be equal there. For example, {a, b} and {b,
        /// a} compare equal: both have size 2, and a and b are each found in the other collection.
        /// </summary>
        public virtual bool eq(UnionSelectedColumns obj) {
            UnionSelectedColumns thiz = this;
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Checking size first keeps a larger obj from passing: without it, every element of
            // this could be found in obj even though obj holds extra entries.
            if ((this.map.size() != obj.map.size())) {
                return false;
            }
            java.util.Iterator i = this.map.iterator();
            while (i.hasNext()) {
                object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(i.next())).value;
                genrap.ui.appLogic.mgrs.types.UnionSelectedColumn e1 = castElem(value);
                // Looks the element up in obj by the element's own key, not by the key of the map
                // entry; put stores each element under that same key.
                genrap.ui.appLogic.mgrs.types.UnionSelectedColumn e2 = obj.tryGet(thiz.getKey(e1));
                // A null from tryGet is taken to mean the key is missing from obj.
                if ((e2 == null)) {
                    return false;
                }
                if ((eqElem(e1, e2) == false)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Null-aware element comparison that uses UnionSelectedColumn.eq when both elements are
        /// present.
        /// </summary>
        private static bool eqElem(UnionSelectedColumn o1, UnionSelectedColumn o2) {
            return (((o1 == null) 
                        && (o2 == null)) 
                        || ((o1 != null) 
                        && ((o2 != null) 
                        && (o1.eq(o2) == true))));
        }
        
        public override bool Equals(object obj) {
            return ((obj is UnionSelectedColumns) 
                        && this.eq(((UnionSelectedColumns)(obj))));
        }
        
        /// <summary>
        /// Checks whether the backing record has an entry for key.
        /// </summary>
        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }
        
        private static UnionSelectedColumn castElem(object obj) {
            return ((UnionSelectedColumn)(obj));
        }
        
        /// <summary>
        /// The result of ObjectRecord.get is cast to UnionSelectedColumn; eq expects null when the
        /// key is absent.
        /// </summary>
        public virtual UnionSelectedColumn tryGet(string key) {
            return ((UnionSelectedColumn)(this.map.get(key)));
        }
        
        /// <summary>
        /// Copies the elements into an array sized by map.size, in the order the map's iterator
        /// returns them. The negative-count branch throws NegativeArraySizeException before any
        /// allocation.
        /// </summary>
        public virtual UnionSelectedColumn[] getAll() {
            UnionSelectedColumn[] arr = default(UnionSelectedColumn[]);
            int ix = default(int);
            java.util.Iterator i = default(java.util.Iterator);
            object value = default(object);
            int count = this.map.size();
            if ((count >= 0)) {
            }
            else {
                throw new java.lang.NegativeArraySizeException();
            }
            arr = new UnionSelectedColumn[count];
            ix = 0;
            i = this.map.iterator();
            while (i.hasNext()) {
                value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(i.next())).value;
                arr[ix++] = UnionSelectedColumns.castElem(value);
            }
            return arr;
        }
        
        public virtual int size() {
            int result = this.map.size();
            return result;
        }
        
        /// <summary>
        /// Both the element and its key must be non-null. The element is stored under
        /// elem.getKey(), and the result is a new collection; this one is unchanged.
        /// </summary>
        public virtual UnionSelectedColumns put(UnionSelectedColumn elem) {
            UnionSelectedColumns thiz = this;
            schema.runtime.err.SchemaException.ensure(((elem != null) 
                            && (thiz.getKey(elem) != null)));
            return new UnionSelectedColumns(this.map.put(thiz.getKey(elem), elem));
        }
        
        /// <summary>
        /// The single place that takes the map key from an element; put and eq both go through it.
        /// </summary>
        private string getKey(UnionSelectedColumn elem) {
            return elem.getKey();
        }
        
        /// <summary>
        /// Rejects a null key, then wraps the record returned by removeKey in a new collection.
        /// </summary>
        public virtual UnionSelectedColumns remove(string key) {
            schema.runtime.err.SchemaException.ensure((key != null));
            return new UnionSelectedColumns(this.map.@removeKey(key));
        }
        
        /// <summary>
        /// Writes the elements from getAll with ", " between them but not after the last. For
        /// example, two elements give [{key=a, ...}, {key=b, ...}], and an empty collection gives
        /// [].
        /// </summary>
        public override string ToString() {
            UnionSelectedColumn[] arr = this.getAll();
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("[");
            for (int i = 0; (i < arr.Length); i++) {
                result.append(arr[i]);
                if ((i < (this.size() - 1))) {
                    result.append(", ");
                }
            }
            result.append("]");
            return result.ToString();
        }
        
        /// <summary>
        /// Inside this branch h starts at zero because hash is still zero. Each element's hash is
        /// XORed in; since XOR does not depend on order, this agrees with eq, which also ignores
        /// order. Only values are hashed, not keys. An empty collection gives zero, which is
        /// replaced with TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = this.hash;
                java.util.Iterator i = this.map.iterator();
                while (i.hasNext()) {
                    object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(i.next())).value;
                    int previous = h;
                    object current = value;
                    h = (previous ^ ((current is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(current))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(current)));
                }
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builds the shared empty collection once, before first use of the type.
        /// </summary>
        static UnionSelectedColumns() {
            EMPTY = new UnionSelectedColumns();
        }
    }
    
    /// <summary>
    /// Tagged union with variant 0 (dataSet, which carries a UnionEntity) and variant 1 (none,
    /// which carries no payload). Test with isDataSet or isNone before calling asDataSet.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnionSelectedEntity : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1533834989;
        
        private int hash;
        
        /// <summary>
        /// The shared instance of this payload-free variant.
        /// </summary>
        private static readonly UnionSelectedEntity CONST_NONE = new UnionSelectedEntity(1);
        
        /// <summary>
        /// 0 for dataSet, 1 for none. Only the constructors set it.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Holds the UnionEntity for variant 0. It stays null for none, because the constructor
        /// without a payload never assigns it.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// Used only to build CONST_NONE.
        /// </summary>
        private UnionSelectedEntity(int variant) {
            this.variant = variant;
        }
        
        /// <summary>
        /// Requires a non-null payload, so a dataSet always carries a value.
        /// </summary>
        private UnionSelectedEntity(int variant, object value) {
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// Returns a new instance on each call. A null value fails the ensure in the constructor.
        /// </summary>
        public static UnionSelectedEntity createDataSet(UnionEntity value) {
            return new UnionSelectedEntity(0, value);
        }
        
        public static UnionSelectedEntity createNone() {
            return CONST_NONE;
        }
        
        /// <summary>
        /// Builds the UnionEntity from its parts through UnionEntity.create, then wraps it as a
        /// dataSet.
        /// </summary>
        public static UnionSelectedEntity mkDataSet(string key, string entName, UnionEntityColumns cols) {
            return UnionSelectedEntity.createDataSet(UnionEntity.create(key, entName, cols));
        }
        
        public virtual bool isDataSet() {
            return (this.variant == 0);
        }
        
        /// <summary>
        /// Fails through ensure when called on none; otherwise casts the stored payload.
        /// </summary>
        public virtual UnionEntity asDataSet() {
            schema.runtime.err.SchemaException.ensure(this.isDataSet());
            return ((UnionEntity)(this.value));
        }
        
        public virtual bool isNone() {
            return (this.variant == 1);
        }
        
        /// <summary>
        /// Does nothing for either known variant and throws Err.errM for any other variant value.
        /// </summary>
        public virtual void match() {
            if (this.isDataSet()) {
            }
            else {
                if (this.isNone()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Same check as match, but for dataSet it also calls asDataSet, whose result is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isDataSet()) {
                this.asDataSet();
            }
            else {
                if (this.isNone()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Gives dataSet(&lt;entity&gt;) or none. Any other variant throws SchemaException.err().
        /// </summary>
        public override string ToString() {
            if (this.isDataSet()) {
                return (new java.lang.StringBuffer()).append("dataSet(").append(this.asDataSet()).append(")").ToString();
            }
            if (this.isNone()) {
                return "none";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Requires the same variant. Payloads are then compared with Equals, not eq. Two none
        /// values are equal because both payloads are null.
        /// </summary>
        public virtual bool eq(UnionSelectedEntity obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((this.variant == obj.variant)) {
                if (((this.value == null) 
                            && (obj.value == null))) {
                    return true;
                }
                if (((this.value != null) 
                            && ((obj.value != null) 
                            && (this.value.Equals(obj.value) == true)))) {
                    return true;
                }
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            return ((obj is UnionSelectedEntity) 
                        && this.eq(((UnionSelectedEntity)(obj))));
        }
        
        /// <summary>
        /// Mixes variant*(variant-79)+1601 with the payload hash: variant 0 gives 1601 and variant
        /// 1 gives 1*(-78)+1601 = 1523. A none value has no payload, so it XORs 1523 with TYPE_HASH
        /// instead. Zero is replaced with TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = ((this.variant * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null)) {
                    int previous = h;
                    object current = this.value;
                    h = (previous ^ ((current is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(current))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(current)));
                }
                else {
                    h = (h ^ TYPE_HASH);
                }
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Two-valued enum-like type (first, second) with no payload. Its only instances are the two
    /// shared constants, and each is handed out by its factory.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnionStep : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1401418267;
        
        /// <summary>
        /// Together with CONST_SECOND, assigned in the static constructor with variants 0 and 1.
        /// </summary>
        private static readonly UnionStep CONST_FIRST;
        
        private static readonly UnionStep CONST_SECOND;
        
        /// <summary>
        /// 0 for first, 1 for second.
        /// </summary>
        private readonly int variant;
        
        private UnionStep(int variant) {
            this.variant = variant;
        }
        
        public static UnionStep createFirst() {
            return CONST_FIRST;
        }
        
        public static UnionStep createSecond() {
            return CONST_SECOND;
        }
        
        /// <summary>
        /// Does nothing for first or second and throws Err.errM for any other variant value.
        /// </summary>
        public virtual void match() {
            if (this.isFirst()) {
            }
            else {
                if (this.isSecond()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        public virtual bool isFirst() {
            return (this.variant == 0);
        }
        
        public virtual bool isSecond() {
            return (this.variant == 1);
        }
        
        /// <summary>
        /// Gives "first" or "second". Any other variant throws SchemaException.err().
        /// </summary>
        public override string ToString() {
            if (this.isFirst()) {
                return "first";
            }
            if (this.isSecond()) {
                return "second";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Equality depends only on variant, so a copy made by MemberwiseClone still equals its
        /// constant.
        /// </summary>
        public virtual bool eq(UnionStep obj) {
            if ((obj == null)) {
                return false;
            }
            return (this.variant == obj.variant);
        }
        
        public override bool Equals(object obj) {
            return ((obj is UnionStep) 
                        && this.eq(((UnionStep)(obj))));
        }
        
        /// <summary>
        /// Computed on every call instead of cached, because it involves no fields other than
        /// variant. first gives 1601 ^ TYPE_HASH and second gives (1*(-78)+1601) = 1523 ^
        /// TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            int result = (((this.variant * (this.variant - 79)) 
                        + 1601) 
                        ^ TYPE_HASH);
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates the two shared instances before any factory can return them.
        /// </summary>
        static UnionStep() {
            CONST_FIRST = new UnionStep(0);
            CONST_SECOND = new UnionStep(1);
        }
    }
    
    /// <summary>
    /// Optional UnionStep: variant 0 (step) carries a UnionStep, and variant 1 (none) is the shared
    /// CONST_NONE with no payload.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnionStepOption : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 398599792;
        
        private int hash;
        
        /// <summary>
        /// The shared instance of this payload-free variant.
        /// </summary>
        private static readonly UnionStepOption CONST_NONE = new UnionStepOption(1);
        
        /// <summary>
        /// 0 for step, 1 for none.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Holds the UnionStep for variant 0 and stays null for none.
        /// </summary>
        private readonly object value;
        
        private UnionStepOption(int variant) {
            this.variant = variant;
        }
        
        /// <summary>
        /// Requires a non-null payload, so a step always carries a UnionStep.
        /// </summary>
        private UnionStepOption(int variant, object value) {
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// Returns a new wrapper on each call; a null step fails the constructor's ensure.
        /// </summary>
        public static UnionStepOption createStep(UnionStep value) {
            return new UnionStepOption(0, value);
        }
        
        public static UnionStepOption createNone() {
            return CONST_NONE;
        }
        
        public virtual bool isStep() {
            return (this.variant == 0);
        }
        
        /// <summary>
        /// Fails through ensure when called on none.
        /// </summary>
        public virtual UnionStep asStep() {
            schema.runtime.err.SchemaException.ensure(this.isStep());
            return ((UnionStep)(this.value));
        }
        
        public virtual bool isNone() {
            return (this.variant == 1);
        }
        
        public virtual void match() {
            if (this.isStep()) {
            }
            else {
                if (this.isNone()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// For step, calls asStep and discards the result. For none, does nothing. Any other
        /// variant throws Err.errM.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isStep()) {
                this.asStep();
            }
            else {
                if (this.isNone()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Gives step(first), step(second) or none. Any other variant throws SchemaException.err().
        /// </summary>
        public override string ToString() {
            if (this.isStep()) {
                return (new java.lang.StringBuffer()).append("step(").append(this.asStep()).append(")").ToString();
            }
            if (this.isNone()) {
                return "none";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Requires the same variant and then compares payloads with Equals. Because UnionStep
        /// equality depends only on variant, two separately created step(first) options are equal.
        /// </summary>
        public virtual bool eq(UnionStepOption obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((this.variant == obj.variant)) {
                if (((this.value == null) 
                            && (obj.value == null))) {
                    return true;
                }
                if (((this.value != null) 
                            && ((obj.value != null) 
                            && (this.value.Equals(obj.value) == true)))) {
                    return true;
                }
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            return ((obj is UnionStepOption) 
                        && this.eq(((UnionStepOption)(obj))));
        }
        
        /// <summary>
        /// Same scheme as UnionSelectedEntity: step starts from 1601 and XORs in the payload hash,
        /// while none XORs 1523 with TYPE_HASH. Zero is replaced with TYPE_HASH, and the result is
        /// cached.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = ((this.variant * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null)) {
                    int previous = h;
                    object current = this.value;
                    h = (previous ^ ((current is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(current))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(current)));
                }
                else {
                    h = (h ^ TYPE_HASH);
                }
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Record of two StringInput values, id and query, both required to be non-null.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UserQueryInputs : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed for GetHashCode, also used in place of a mixed hash that comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -635263002;
        
        private int hash;
        
        private readonly genrap.ui.appLogic.dialog.types.StringInput id;
        
        private readonly genrap.ui.appLogic.dialog.types.StringInput query;
        
        private UserQueryInputs(genrap.ui.appLogic.dialog.types.StringInput id, genrap.ui.appLogic.dialog.types.StringInput query) {
            this.id = id;
            this.query = query;
        }
        
        /// <summary>
        /// Rejects a null id or query before construction.
        /// </summary>
        public static UserQueryInputs create(genrap.ui.appLogic.dialog.types.StringInput id, genrap.ui.appLogic.dialog.types.StringInput query) {
            schema.runtime.err.SchemaException.ensure((id != null));
            schema.runtime.err.SchemaException.ensure((query != null));
            return new UserQueryInputs(id, query);
        }
        
        public virtual genrap.ui.appLogic.dialog.types.StringInput getId() {
            return id;
        }
        
        public virtual genrap.ui.appLogic.dialog.types.StringInput getQuery() {
            return query;
        }
        
        /// <summary>
        /// Returns a copy with the new id and the same query, after checking the new id.
        /// </summary>
        public virtual UserQueryInputs setId(genrap.ui.appLogic.dialog.types.StringInput id) {
            schema.runtime.err.SchemaException.ensure((id != null));
            return new UserQueryInputs(id, query);
        }
        
        /// <summary>
        /// Returns a copy with the new query and the same id, after checking the new query.
        /// </summary>
        public virtual UserQueryInputs setQuery(genrap.ui.appLogic.dialog.types.StringInput query) {
            schema.runtime.err.SchemaException.ensure((query != null));
            return new UserQueryInputs(id, query);
        }
        
        public override bool Equals(object obj) {
            return ((obj is UserQueryInputs) 
                        && this.eq(((UserQueryInputs)(obj))));
        }
        
        /// <summary>
        /// Identity shortcut first; then id and query are compared in that order, stopping at the
        /// first mismatch.
        /// </summary>
        public virtual bool eq(UserQueryInputs obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (eqId(this, obj) 
                        && eqQuery(this, obj));
        }
        
        /// <summary>
        /// Compares through StringInput.eq, treating two nulls as equal and a single null as
        /// unequal.
        /// </summary>
        private static bool eqId(UserQueryInputs o1, UserQueryInputs o2) {
            genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getId();
            genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getId();
            return (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && (v1.eq(v2) == true))));
        }
        
        private static bool eqQuery(UserQueryInputs o1, UserQueryInputs o2) {
            genrap.ui.appLogic.dialog.types.StringInput v3 = o1.getQuery();
            genrap.ui.appLogic.dialog.types.StringInput v4 = o2.getQuery();
            return (((v3 == null) 
                        && (v4 == null)) 
                        || ((v3 != null) 
                        && ((v4 != null) 
                        && (v3.eq(v4) == true))));
        }
        
        /// <summary>
        /// Gives the form {id=..., query=...}, with each StringInput written in its own string
        /// form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("id=");
            result.append(this.getId());
            result.append(", ");
            result.append("query=");
            result.append(this.getQuery());
            result.append("}");
            return result.ToString();
        }
        
        /// <summary>
        /// XORs each field's hash, offset by its own constant, into TYPE_HASH so that two equal
        /// inputs do not cancel each other out. Both fields are non-null by construction.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h = (h ^ (this.id.GetHashCode() + -1345880469));
                h = (h ^ (this.query.GetHashCode() + -1597348488));
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable list of StringInput backed by ObjectArray; every change returns a new ValueArray.
    /// Index ranges are not checked here and are left to ObjectArray.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValueArray : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty list assigned in the static constructor. The public constructor builds
        /// further empty lists that are separate objects.
        /// </summary>
        public static readonly ValueArray EMPTY;
        
        /// <summary>
        /// Backing array. It is never changed in place through this class; each operation wraps the
        /// ObjectArray it gets back.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private ValueArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        public ValueArray()
                : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Equality is whatever ObjectArray.Equals decides for the two backing arrays.
        /// </summary>
        public virtual bool eq(ValueArray obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            return ((obj is ValueArray) 
                        && this.eq(((ValueArray)(obj))));
        }
        
        public virtual int size() {
            int result = this.arr.size();
            return result;
        }
        
        /// <summary>
        /// Rejects a null element, then wraps the ObjectArray returned by add.
        /// </summary>
        public virtual ValueArray add(genrap.ui.appLogic.dialog.types.StringInput elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new ValueArray(this.arr.@add(elem));
        }
        
        /// <summary>
        /// Stores elem at index i in a new list; a null element fails the ensure.
        /// </summary>
        public virtual ValueArray put(int i, genrap.ui.appLogic.dialog.types.StringInput elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new ValueArray(this.arr.put(i, elem));
        }
        
        /// <summary>
        /// Inserts elem at pos in a new list; a null element fails the ensure.
        /// </summary>
        public virtual ValueArray insert(int pos, genrap.ui.appLogic.dialog.types.StringInput elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new ValueArray(this.arr.insert(pos, elem));
        }
        
        /// <summary>
        /// No index check here; the range rules come from ObjectArray.remove.
        /// </summary>
        public virtual ValueArray remove(int index) {
            return new ValueArray(this.arr.@remove(index));
        }
        
        /// <summary>
        /// Moves the element at oldpos to newpos in a new list, with the range rules coming from
        /// ObjectArray.move.
        /// </summary>
        public virtual ValueArray move(int oldpos, int newpos) {
            return new ValueArray(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one at a time in index order, making a new list on each add. For
        /// example, if obj has 3 elements, add is called 3 times and 3 intermediate lists are
        /// created. If obj is empty, this same instance is returned.
        /// </summary>
        public virtual ValueArray concat(ValueArray obj) {
            ValueArray result = this;
            for (int ix = 0; (ix < obj.size()); ix++) {
                result = result.@add(obj.@get(ix));
            }
            return result;
        }
        
        /// <summary>
        /// Casts the stored object back to StringInput.
        /// </summary>
        public virtual genrap.ui.appLogic.dialog.types.StringInput @get(int ix) {
            return ((genrap.ui.appLogic.dialog.types.StringInput)(this.arr.@get(ix)));
        }
        
        /// <summary>
        /// Returns whatever ObjectArray.find reports for elem.
        /// </summary>
        public virtual int find(genrap.ui.appLogic.dialog.types.StringInput elem) {
            int result = this.arr.find(elem);
            return result;
        }
        
        /// <summary>
        /// Writes the elements with ", " between them but not after the last, giving [] for an
        /// empty list.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("[");
            for (int i = 0; (i < this.size()); i++) {
                result.append(this.@get(i));
                if ((i < (this.size() - 1))) {
                    result.append(", ");
                }
            }
            result.append("]");
            return result.ToString();
        }
        
        /// <summary>
        /// Not cached; delegates to the backing array so that it agrees with eq, which also
        /// delegates.
        /// </summary>
        public override int GetHashCode() {
            int result = this.arr.GetHashCode();
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builds EMPTY once, on first use of the type.
        /// </summary>
        static ValueArray() {
            EMPTY = new ValueArray();
        }
    }
}
