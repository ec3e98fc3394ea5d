namespace genrap.reportschema.document
{
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.odl.intf.types.expr;

//documentation start(**)

/// <summary>
///Prompt for Data Browser opened for complex-typed select macro parameter (value help)
///
///@param type
///routes to the "root" type of data-browser window.
///If it is TreeType then the root is the Tree;
///if it is ClassType then the root is the class;
///if it is TableType then the root is the table;
///if it is EnumerationType then the root is the enumeration;
///if it is RecordType then the root is the record.
///@param displayValueFilter
///specifies condition on the values of the browser's root value.
///The current root value is accessible via CurrentValueExpr.
///It rather can be used in few scenarios only. For instance, it can be used in filtering tree nodes by their type and value.
///@param displayExpr
///specifies the current value that the browser opened with. For instance, displayExpr can come from a parameter's attribute.
/// </summary>

//documentation end(value-prompt)
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EntityParamPrompt : schema.runtime.datatypes.ImmObject {
    ///
    ///Internal null hash value.
    ///
    private const  int TYPE_HASH = 1263323214;
    ///
    ///Internal hash value.
    ///
    private  int hash;

    ///
    /// Routes to the *root* type of the Data Browser window; in other words, 
    /// on which to open the Data Browser. The root can be a: 
    ///  * Table, represented by TableType
    ///  * Class, represented by ClassType
    ///  * View, represented by ViewType
    ///  * Tree, represented by TreeType, in which case the root is the Tree itself.
    ///  * EntityTypeEnumeration, represented by EnumerationType.
    ///  * EntityTypeRecord, represented by RecordType.
    ///
    private readonly EntityRef type;

    ///
    /// Specifies additional evaluation-time condition on the browsed (root) type. 
    /// This expression is applied to the type given in the type field.
    /// This filter depends on **CurrentValueExpr**:
    /// if **CurrentValueExpr** is specified, the filter is applied on each particular instance
    /// of the returned instances (where the corresponding **CurrentValueExpr** is specified).
    /// If no **CurrentValueExpr** is specified, the filter is applied on the entire returned data set.
    /// 
    /// 
    /// A typical example of expected **CurrentValueExpr** is when the prompt is Tree: 
    /// this **CurrentValueExpr** is then used to filter tree nodes by their type and value.
    /// 
    ///
    private readonly ValueExpr displayValueFilter;

    ///
    /// Lets you specify the currently selected value in the browser. For example, the browser can open on attribute value from the parameter. 
    /// This value is then marked as "selected" in the browser when the browser opens.
    /// 
    /// 
    /// In case of Tree data browser, **displayExpr** is evaluated for a node:
    /// if the name of the node time is equal to that node, it is marked as selected.
    /// In all other cases, we assume that TreeRef is the kind of an expression that is resolved to the node key, and "TID keys are equal".
    /// 
    ///
    private readonly ValueExpr displayExpr;

    ///
    ///Internal constructor for dumb instances.
    ///
    private EntityParamPrompt(EntityRef type, ValueExpr displayValueFilter, ValueExpr displayExpr) {
        // A hash of 0 means "not yet computed"; GetHashCode fills it lazily, and an instance never
        // mutates otherwise, so the cached value stays valid.
        this.hash = 0;
        this.type = type;
        this.displayValueFilter = displayValueFilter;
        this.displayExpr = displayExpr;
    } //EntityParamPrompt
    /// <param name="type">Routes to the *root* type of the Data Browser window; in other words, 
    ///on which to open the Data Browser. The root can be a: 
    /// * Table, represented by TableType
    /// * Class, represented by ClassType
    /// * View, represented by ViewType
    /// * Tree, represented by TreeType, in which case the root is the Tree itself.
    /// * EntityTypeEnumeration, represented by EnumerationType.
    /// * EntityTypeRecord, represented by RecordType.
    ///</param>
    /// <param name="displayValueFilterOrNull">Specifies additional evaluation-time condition on the browsed (root) type. 
    ///This expression is applied to the type given in the type field.
    ///This filter depends on **CurrentValueExpr**:
    ///if **CurrentValueExpr** is specified, the filter is applied on each particular instance
    ///of the returned instances (where the corresponding **CurrentValueExpr** is specified).
    ///If no **CurrentValueExpr** is specified, the filter is applied on the entire returned data set.
    ///
    ///A typical example of expected **CurrentValueExpr** is when the prompt is Tree: 
    ///this **CurrentValueExpr** is then used to filter tree nodes by their type and value.
    ///</param>
    /// <param name="displayExprOrNull">Lets you specify the currently selected value in the browser. For example, the browser can open on attribute value from the parameter. 
    ///This value is then marked as "selected" in the browser when the browser opens.
    ///
    ///In case of Tree data browser, **displayExpr** is evaluated for a node:
    ///if the name of the node time is equal to that node, it is marked as selected.
    ///In all other cases, we assume that TreeRef is the kind of an expression that is resolved to the node key, and "TID keys are equal".
    ///</param>
    //already documented: type, displayValueFilter, displayExpr

    //documentation start(EntityParamPrompt.create)

    /// <summary>
    ///Factory for non-dumb instances.
    /// </summary>

    //documentation end(EntityParamPrompt.create)
    public static EntityParamPrompt create(EntityRef type, ValueExpr displayValueFilterOrNull, ValueExpr displayExprOrNull) {
        // Only type is mandatory; the filter and display expression may stay null, and equality
        // and hashing treat null as a distinct value.
        SchemaException.ensure(type != null);
        return new EntityParamPrompt(type, displayValueFilterOrNull, displayExprOrNull);
    } //create

    //documentation start(EntityParamPrompt.getType)

    /// <summary>
    /// Getter for type field.
    /// </summary>

    //documentation end(EntityParamPrompt.getType)
    public virtual EntityRef getType() {
        return this.type;
    } //getType

    //documentation start(EntityParamPrompt.tryGetDisplayValueFilter)

    /// <summary>
    /// Getter for displayValueFilter field. 
    /// </summary>

    //documentation end(EntityParamPrompt.tryGetDisplayValueFilter)
    public virtual ValueExpr tryGetDisplayValueFilter() {
        return this.displayValueFilter;
    } //tryGetDisplayValueFilter

    //documentation start(EntityParamPrompt.tryGetDisplayExpr)

    /// <summary>
    /// Getter for displayExpr field. 
    /// </summary>

    //documentation end(EntityParamPrompt.tryGetDisplayExpr)
    public virtual ValueExpr tryGetDisplayExpr() {
        return this.displayExpr;
    } //tryGetDisplayExpr

    //documentation start(EntityParamPrompt.setType)

    /// <summary>
    /// Setter for type field.
    /// </summary>

    //documentation end(EntityParamPrompt.setType)
    public virtual EntityParamPrompt setType(EntityRef type) {
        // The non-null rule on type is kept on every copy, so GetHashCode can call
        // type.GetHashCode() without a null check.
        SchemaException.ensure(type != null);
        return new EntityParamPrompt(type, this.displayValueFilter, this.displayExpr);
    } //setType

    //documentation start(EntityParamPrompt.setDisplayValueFilter)

    /// <summary>
    /// Setter for displayValueFilter field.
    /// </summary>

    //documentation end(EntityParamPrompt.setDisplayValueFilter)
    public virtual EntityParamPrompt setDisplayValueFilter(ValueExpr displayValueFilterOrNull) {
        // Each setter returns a new instance with a fresh zero hash; the receiver is left
        // unchanged, so shared references never observe the update.
        return new EntityParamPrompt(this.type, displayValueFilterOrNull, this.displayExpr);
    } //setDisplayValueFilter

    //documentation start(EntityParamPrompt.setDisplayExpr)

    /// <summary>
    /// Setter for displayExpr field.
    /// </summary>

    //documentation end(EntityParamPrompt.setDisplayExpr)
    public virtual EntityParamPrompt setDisplayExpr(ValueExpr displayExprOrNull) {
        return new EntityParamPrompt(this.type, this.displayValueFilter, displayExprOrNull);
    } //setDisplayExpr

    //documentation start(EntityParamPrompt.equals)

    /// <summary>
    /// Returns true if obj is an instance of same type and has equal field values.
    /// </summary>

    //documentation end(EntityParamPrompt.equals)
    public override bool Equals(object obj) {
        return (obj is EntityParamPrompt && this.eq((EntityParamPrompt)obj));
    } //equals

    //documentation start(EntityParamPrompt.eq)

    /// <summary>
    /// Returns true if obj is not null and has equal field values.
    /// </summary>

    //documentation end(EntityParamPrompt.eq)
    public virtual bool eq(EntityParamPrompt obj) {
        if (obj == null) {
            return false;
        }
        // Same reference is equal by definition; the shortcut skips the field-by-field comparison.
        if (this == obj) {
            return true;
        }
        // Fields are compared in declaration order and the first mismatch stops the check.
        return eqType(this, obj) && eqDisplayValueFilter(this, obj) && eqDisplayExpr(this, obj);
    } //eq

    private static bool eqType(EntityParamPrompt o1, EntityParamPrompt o2) {
        EntityRef f1 = o1.getType();
        EntityRef f2 = o2.getType();
        // Two nulls count as equal; null and non-null never do. Field equality is delegated to eq,
        // not Equals.
        return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    } //eqType

    private static bool eqDisplayValueFilter(EntityParamPrompt o1, EntityParamPrompt o2) {
        ValueExpr f1 = o1.tryGetDisplayValueFilter();
        ValueExpr f2 = o2.tryGetDisplayValueFilter();
        return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    } //eqDisplayValueFilter

    private static bool eqDisplayExpr(EntityParamPrompt o1, EntityParamPrompt o2) {
        ValueExpr f1 = o1.tryGetDisplayExpr();
        ValueExpr f2 = o2.tryGetDisplayExpr();
        return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
    } //eqDisplayExpr

    //documentation start(EntityParamPrompt.toString)

    /// <summary>
    /// Returns string representation.
    /// </summary>

    //documentation end(EntityParamPrompt.toString)
    public override string ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("type=");
        // Null optional fields print as "null" through StringBuffer.append.
        buf.append(this.getType());
        buf.append(", ");
        buf.append("displayValueFilter=");
        buf.append(this.tryGetDisplayValueFilter());
        buf.append(", ");
        buf.append("displayExpr=");
        buf.append(this.tryGetDisplayExpr());
        buf.append("}");
        return buf.ToString();
    } //toString

    //documentation start(EntityParamPrompt.hashCode)

    /// <summary>
    /// Returns hashValue.
    /// </summary>

    //documentation end(EntityParamPrompt.hashCode)
    public override int GetHashCode() {
        // The computed hash is cached; a result that is exactly 0 would look uncomputed, so line
        // 280 maps it to TYPE_HASH to keep the cache effective.
        if (this.hash == 0) {
            int h = TYPE_HASH;
            // Each field adds its own constant before the XOR, so swapping equal values between
            // fields changes the hash.
            h ^= (this.type.GetHashCode() + -605623158);
            // A null field still contributes its constant, so null and a value hashing to 0 yield
            // the same contribution here.
            h ^= (this.displayValueFilter != null ? (this.displayValueFilter.GetHashCode() + 954819447) : 954819447);
            h ^= (this.displayExpr != null ? (this.displayExpr.GetHashCode() + 1210261127) : 1210261127);
            // Example: if the XORs happen to cancel to 0, the stored hash becomes TYPE_HASH
            // instead.
            this.hash = h != 0 ? h : TYPE_HASH;
        }
        return this.hash;
    } //hashCode

    //documentation start(EntityParamPrompt.clone)

    /// <summary>
    /// Returns a clone.
    /// </summary>

    //documentation end(EntityParamPrompt.clone)
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual /* @Override */ object MemberwiseClone() {
        // Runs the runtime clone check first, which can throw CloneNotSupportedException, before
        // the shallow copy.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    } //MemberwiseClone
} //EntityParamPrompt
} //namespace genrap.reportschema.document
