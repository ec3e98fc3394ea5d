/*
 * Defines Invoice, an immutable record of an id, three strings, three more int ids and an Items
 * value, together with the two ways the schema runtime reads and builds it. Instances come only
 * from create, which rejects null strings and a null items, and every setter returns a new copy
 * with one field replaced. Traverser exposes the eight fields by index 0 to 7, each as a simple
 * value except items, which is handed back as the Items object itself. Constr builds an Invoice
 * field by field in the same order through its untyped view: nextFieldConstr eight times, then
 * done, then dispose.
 */
namespace ZennoRio.ds {
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using System.ComponentModel;
using System.Text;
/// <summary>
/// All data fields are readonly, so the only state that changes after construction is the cached
/// hash.
/// </summary>
public class Invoice : SchemaTraverser, ImmObject {
    /// <summary>
    /// Points at the shared datasource schema rather than at a schema of its own.
    /// </summary>
    public static readonly Schema SCHEMA = MetaSchemaDatasource.SCHEMA;
    public const System.String TYPE_NAME = "Invoice";
    /// <summary>
    /// Seed for GetHashCode, and also the value it falls back to when the mixed hash comes out as
    /// zero.
    /// </summary>
    const int TYPE_HASH = -670115059;
    /// <summary>
    /// Cached hash code, where zero means it has not been computed yet.
    /// </summary>
    private int hash;
    /// <summary>
    /// Private, so every instance passes the checks in create or in a setter first; it stores the
    /// arguments as given and starts the hash cache empty.
    /// </summary>
    private Invoice(int id, System.String fullNumber, System.String issueDate, System.String paymentDate, int salesmanId, int buyerId, int customerId, Items items) {
        hash = 0;
        this.id = id;
        this.fullNumber = fullNumber;
        this.issueDate = issueDate;
        this.paymentDate = paymentDate;
        this.salesmanId = salesmanId;
        this.buyerId = buyerId;
        this.customerId = customerId;
        this.items = items;
    }
    private readonly int id;
    private readonly System.String fullNumber;
    private readonly System.String issueDate;
    private readonly System.String paymentDate;
    private readonly int salesmanId;
    private readonly int buyerId;
    private readonly int customerId;
    /// <summary>
    /// Held by reference, so the invoice and whoever passed it in share one Items instance.
    /// </summary>
    private readonly Items items;
    /// <summary>
    /// Checks each argument before building: the three strings and items must be non-null or
    /// SchemaException.ensure fails, while the int fields are passed the constant true because any
    /// int is accepted.
    /// </summary>
    public static Invoice create(int id, System.String fullNumber, System.String issueDate, System.String paymentDate, int salesmanId, int buyerId, int customerId, Items items) {
        SchemaException.ensure(true /* INT */);
        SchemaException.ensure(fullNumber != null);
        SchemaException.ensure(issueDate != null);
        SchemaException.ensure(paymentDate != null);
        SchemaException.ensure(true /* INT */);
        SchemaException.ensure(true /* INT */);
        SchemaException.ensure(true /* INT */);
        SchemaException.ensure(items != null);
        return new Invoice(id, fullNumber, issueDate, paymentDate, salesmanId, buyerId, customerId, items);
    }
    /// <summary>
    /// Plain accessors: the ints are copied to a local and the references are returned as they are.
    /// </summary>
    virtual public int getId() {
        int res = this.id;
        return res;
    }
    virtual public System.String getFullNumber() {
        return this.fullNumber;
    }
    virtual public System.String getIssueDate() {
        return this.issueDate;
    }
    virtual public System.String getPaymentDate() {
        return this.paymentDate;
    }
    virtual public int getSalesmanId() {
        int res = this.salesmanId;
        return res;
    }
    virtual public int getBuyerId() {
        int res = this.buyerId;
        return res;
    }
    virtual public int getCustomerId() {
        int res = this.customerId;
        return res;
    }
    virtual public Items getItems() {
        return this.items;
    }
    /// <summary>
    /// Each setter leaves this instance unchanged and returns a new one with only that field
    /// replaced, so inv.setId(5).setBuyerId(9) builds two new invoices. Each copy starts with its
    /// own empty hash cache.
    /// </summary>
    virtual public Invoice setId(int id) {
        SchemaException.ensure(true /* INT */);
        return new Invoice(id, this.fullNumber, this.issueDate, this.paymentDate, this.salesmanId, this.buyerId, this.customerId, this.items);
    }
    /// <summary>
    /// Rejects null the same way create does, so no setter can produce an Invoice with a null
    /// string or a null items.
    /// </summary>
    virtual public Invoice setFullNumber(System.String fullNumber) {
        SchemaException.ensure(fullNumber != null);
        return new Invoice(this.id, fullNumber, this.issueDate, this.paymentDate, this.salesmanId, this.buyerId, this.customerId, this.items);
    }
    virtual public Invoice setIssueDate(System.String issueDate) {
        SchemaException.ensure(issueDate != null);
        return new Invoice(this.id, this.fullNumber, issueDate, this.paymentDate, this.salesmanId, this.buyerId, this.customerId, this.items);
    }
    virtual public Invoice setPaymentDate(System.String paymentDate) {
        SchemaException.ensure(paymentDate != null);
        return new Invoice(this.id, this.fullNumber, this.issueDate, paymentDate, this.salesmanId, this.buyerId, this.customerId, this.items);
    }
    virtual public Invoice setSalesmanId(int salesmanId) {
        SchemaException.ensure(true /* INT */);
        return new Invoice(this.id, this.fullNumber, this.issueDate, this.paymentDate, salesmanId, this.buyerId, this.customerId, this.items);
    }
    virtual public Invoice setBuyerId(int buyerId) {
        SchemaException.ensure(true /* INT */);
        return new Invoice(this.id, this.fullNumber, this.issueDate, this.paymentDate, this.salesmanId, buyerId, this.customerId, this.items);
    }
    virtual public Invoice setCustomerId(int customerId) {
        SchemaException.ensure(true /* INT */);
        return new Invoice(this.id, this.fullNumber, this.issueDate, this.paymentDate, this.salesmanId, this.buyerId, customerId, this.items);
    }
    virtual public Invoice setItems(Items items) {
        SchemaException.ensure(items != null);
        return new Invoice(this.id, this.fullNumber, this.issueDate, this.paymentDate, this.salesmanId, this.buyerId, this.customerId, items);
    }
    /// <summary>
    /// Anything that is not an Invoice, null included, is unequal; otherwise the decision is left
    /// to eq.
    /// </summary>
    public override bool Equals(System.Object obj) {
        return obj is Invoice && this.eq((Invoice) obj);
    }
    /// <summary>
    /// Null is unequal and the same reference is equal without looking at any field. Otherwise
    /// fields are compared in declaration order and the chain stops at the first mismatch, so
    /// differing ids end it before any string is compared.
    /// </summary>
    virtual public bool eq(Invoice obj) {
        bool i;
        if (obj == null) {
            i = false;
        }
        else {
            if (this == obj) i = true;
            else i = ((((((eqId(this, obj)
              && eqFullNumber(this, obj))
              && eqIssueDate(this, obj))
              && eqPaymentDate(this, obj))
              && eqSalesmanId(this, obj))
              && eqBuyerId(this, obj))
              && eqCustomerId(this, obj))
              && eqItems(this, obj);
        }
        return i;
    }
    /// <summary>
    /// Int fields compare by value.
    /// </summary>
    private static bool eqId(Invoice o1, Invoice o2) {
        int i1 = o1.getId();
        int i2 = o2.getId();
        return (i1 == i2 ? true : false);
    }
    /// <summary>
    /// Null-aware string comparison: two nulls match and a single null does not. Two strings are
    /// compared with String.Equals, which is ordinal and case-sensitive, so "A-1" and "a-1" differ.
    /// </summary>
    private static bool eqFullNumber(Invoice o1, Invoice o2) {
        System.String i1 = o1.getFullNumber();
        System.String i2 = o2.getFullNumber();
        bool i;
        if (i1 == null) {
            if (i2 != null) i = false;
            else i = true;
        }
        else {
            if (i2 == null) i = false;
            else i = i1.Equals((System.Object) i2);
        }
        return i;
    }
    /// <summary>
    /// Same rule as eqFullNumber, applied to issueDate.
    /// </summary>
    private static bool eqIssueDate(Invoice o1, Invoice o2) {
        System.String i1 = o1.getIssueDate();
        System.String i2 = o2.getIssueDate();
        bool i;
        if (i1 == null) {
            if (i2 != null) i = false;
            else i = true;
        }
        else {
            if (i2 == null) i = false;
            else i = i1.Equals((System.Object) i2);
        }
        return i;
    }
    /// <summary>
    /// Same rule as eqFullNumber, applied to paymentDate.
    /// </summary>
    private static bool eqPaymentDate(Invoice o1, Invoice o2) {
        System.String i1 = o1.getPaymentDate();
        System.String i2 = o2.getPaymentDate();
        bool i;
        if (i1 == null) {
            if (i2 != null) i = false;
            else i = true;
        }
        else {
            if (i2 == null) i = false;
            else i = i1.Equals((System.Object) i2);
        }
        return i;
    }
    private static bool eqSalesmanId(Invoice o1, Invoice o2) {
        int i1 = o1.getSalesmanId();
        int i2 = o2.getSalesmanId();
        return (i1 == i2 ? true : false);
    }
    private static bool eqBuyerId(Invoice o1, Invoice o2) {
        int i1 = o1.getBuyerId();
        int i2 = o2.getBuyerId();
        return (i1 == i2 ? true : false);
    }
    private static bool eqCustomerId(Invoice o1, Invoice o2) {
        int i1 = o1.getCustomerId();
        int i2 = o2.getCustomerId();
        return (i1 == i2 ? true : false);
    }
    /// <summary>
    /// Same null rule, but two non-null Items are compared with Items.eq rather than with Equals.
    /// </summary>
    private static bool eqItems(Invoice o1, Invoice o2) {
        Items i1 = o1.getItems();
        Items i2 = o2.getItems();
        bool i;
        if (i1 == null) {
            if (i2 != null) i = false;
            else i = true;
        }
        else {
            if (i2 == null) i = false;
            else i = i1.eq(i2);
        }
        return i;
    }
    /// <summary>
    /// Builds a brace-wrapped list of name=value pairs in field order; an invoice with id 1 starts
    /// "{id=1, fullNumber=". Items is appended through StringBuilder.Append(object), so its own
    /// ToString supplies that part.
    /// </summary>
    public override System.String ToString() {
        StringBuilder res = new StringBuilder();
        res.Append("{");
        res.Append("id=");
        res.Append(this.getId());
        res.Append(", ");
        res.Append("fullNumber=");
        res.Append(this.getFullNumber());
        res.Append(", ");
        res.Append("issueDate=");
        res.Append(this.getIssueDate());
        res.Append(", ");
        res.Append("paymentDate=");
        res.Append(this.getPaymentDate());
        res.Append(", ");
        res.Append("salesmanId=");
        res.Append(this.getSalesmanId());
        res.Append(", ");
        res.Append("buyerId=");
        res.Append(this.getBuyerId());
        res.Append(", ");
        res.Append("customerId=");
        res.Append(this.getCustomerId());
        res.Append(", ");
        res.Append("items=");
        res.Append(this.getItems());
        res.Append("}");
        return res.ToString();
    }
    /// <summary>
    /// Computed once and then cached in hash. Each field is offset by its own constant and XORed
    /// into the running value, and the int additions wrap on overflow in C#'s default unchecked
    /// context. The string and Items hashes are taken without null checks, relying on create and
    /// the setters having already rejected nulls.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            int h = TYPE_HASH;
            h = h ^ (this.id + -1345880469);
            h = h ^ (this.fullNumber.GetHashCode() + 1267770376);
            h = h ^ (this.issueDate.GetHashCode() + 948006103);
            h = h ^ (this.paymentDate.GetHashCode() + -2044515452);
            h = h ^ (this.salesmanId + -363569191);
            h = h ^ (this.buyerId + 2136820446);
            h = h ^ (this.customerId + 619326185);
            h = h ^ (this.items.GetHashCode() + -1604766608);
            // Zero marks the hash as not computed, so a result of zero is replaced with TYPE_HASH;
            // without this step such an invoice would recompute its hash on every call.
            if (h == 0) h = TYPE_HASH;
            // The write has no lock, but because the fields never change, concurrent callers
            // compute and store the same value.
            this.hash = h;
        }
        int ret = this.hash;
        return ret;
    }
    /// <summary>
    /// Tells the runtime to read this value through schemaStructTrav rather than as a simple value.
    /// </summary>
    public override bool schemaIsStruct() {
        return true;
    }
    /// <summary>
    /// A new Traverser is created on each call, and it holds only a reference to this invoice.
    /// </summary>
    public override StructTraverser schemaStructTrav() {
        return new Traverser(this);
    }
    /// <summary>
    /// Reads an invoice by field index for the schema runtime; indices 0 to 7 follow the same order
    /// Constr builds fields in.
    /// </summary>
    public class Traverser : StructTraverser {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private Invoice __env_param;
        
        /// <summary>
        /// Indices 0 to 6 return a fresh per-field traverser that reads the invoice only when its
        /// value is asked for. Index 7 returns the Items object directly, since Items is itself a
        /// SchemaTraverser. Any other index, such as 8 or -1, throws SchemaException.err().
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex) {
            SchemaTraverser ret;
            switch (fieldIndex) {
                case 0:
                    ret = new IdTraverser(this);
                    break;
                case 1:
                    ret = new FullNumberTraverser(this);
                    break;
                case 2:
                    ret = new IssueDateTraverser(this);
                    break;
                case 3:
                    ret = new PaymentDateTraverser(this);
                    break;
                case 4:
                    ret = new SalesmanIdTraverser(this);
                    break;
                case 5:
                    ret = new BuyerIdTraverser(this);
                    break;
                case 6:
                    ret = new CustomerIdTraverser(this);
                    break;
                case 7:
                    ret = this.__env_param.getItems();
                    break;
                default:
                    throw SchemaException.err();
            }
            return ret;
        }
        /// <summary>
        /// No Invoice field has a default, so this returns false for every index, even out-of-range
        /// ones.
        /// </summary>
        public virtual bool isDefault(int fieldIndex) {
            return false;
        }
        /// <summary>
        /// Stores the argument before checking it, then throws NullReferenceException if it was
        /// null, so no traverser is ever left without an invoice.
        /// </summary>
        public Traverser(Invoice __env_param) {
            this.__env_param = __env_param;
            if (__env_param == null) {
                throw new NullReferenceException("An accessed scope variable is NULL(__env_param)");
            }
        }
        /// <summary>
        /// Wraps id as an int SimpleVal, reaching the invoice through the outer Traverser each time
        /// schemaSimpleTrav is called.
        /// </summary>
        public class IdTraverser : SchemaTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private Traverser __env_param;
            
            public override SimpleVal schemaSimpleTrav() {
                return SimpleVal.createInt(this.__env_param.__env_param.getId());
            }
            public override bool schemaIsSimple() {
                return true;
            }
            public IdTraverser(Traverser __env_param) {
                this.__env_param = __env_param;
                if (__env_param == null) {
                    throw new NullReferenceException("An accessed scope variable is NULL(__env_param)");
                }
            }
        }
        /// <summary>
        /// Same pattern for fullNumber, wrapped as a string SimpleVal.
        /// </summary>
        public class FullNumberTraverser : SchemaTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private Traverser __env_param;
            
            public override SimpleVal schemaSimpleTrav() {
                return SimpleVal.createString(this.__env_param.__env_param.getFullNumber());
            }
            public override bool schemaIsSimple() {
                return true;
            }
            public FullNumberTraverser(Traverser __env_param) {
                this.__env_param = __env_param;
                if (__env_param == null) {
                    throw new NullReferenceException("An accessed scope variable is NULL(__env_param)");
                }
            }
        }
        /// <summary>
        /// Same pattern for issueDate, wrapped as a string SimpleVal.
        /// </summary>
        public class IssueDateTraverser : SchemaTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private Traverser __env_param;
            
            public override SimpleVal schemaSimpleTrav() {
                return SimpleVal.createString(this.__env_param.__env_param.getIssueDate());
            }
            public override bool schemaIsSimple() {
                return true;
            }
            public IssueDateTraverser(Traverser __env_param) {
                this.__env_param = __env_param;
                if (__env_param == null) {
                    throw new NullReferenceException("An accessed scope variable is NULL(__env_param)");
                }
            }
        }
        /// <summary>
        /// Same pattern for paymentDate, wrapped as a string SimpleVal.
        /// </summary>
        public class PaymentDateTraverser : SchemaTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private Traverser __env_param;
            
            public override SimpleVal schemaSimpleTrav() {
                return SimpleVal.createString(this.__env_param.__env_param.getPaymentDate());
            }
            public override bool schemaIsSimple() {
                return true;
            }
            public PaymentDateTraverser(Traverser __env_param) {
                this.__env_param = __env_param;
                if (__env_param == null) {
                    throw new NullReferenceException("An accessed scope variable is NULL(__env_param)");
                }
            }
        }
        /// <summary>
        /// Same pattern for salesmanId, wrapped as an int SimpleVal.
        /// </summary>
        public class SalesmanIdTraverser : SchemaTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private Traverser __env_param;
            
            public override SimpleVal schemaSimpleTrav() {
                return SimpleVal.createInt(this.__env_param.__env_param.getSalesmanId());
            }
            public override bool schemaIsSimple() {
                return true;
            }
            public SalesmanIdTraverser(Traverser __env_param) {
                this.__env_param = __env_param;
                if (__env_param == null) {
                    throw new NullReferenceException("An accessed scope variable is NULL(__env_param)");
                }
            }
        }
        /// <summary>
        /// Same pattern for buyerId, wrapped as an int SimpleVal.
        /// </summary>
        public class BuyerIdTraverser : SchemaTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private Traverser __env_param;
            
            public override SimpleVal schemaSimpleTrav() {
                return SimpleVal.createInt(this.__env_param.__env_param.getBuyerId());
            }
            public override bool schemaIsSimple() {
                return true;
            }
            public BuyerIdTraverser(Traverser __env_param) {
                this.__env_param = __env_param;
                if (__env_param == null) {
                    throw new NullReferenceException("An accessed scope variable is NULL(__env_param)");
                }
            }
        }
        /// <summary>
        /// Same pattern for customerId, wrapped as an int SimpleVal.
        /// </summary>
        public class CustomerIdTraverser : SchemaTraverser {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private Traverser __env_param;
            
            public override SimpleVal schemaSimpleTrav() {
                return SimpleVal.createInt(this.__env_param.__env_param.getCustomerId());
            }
            public override bool schemaIsSimple() {
                return true;
            }
            public CustomerIdTraverser(Traverser __env_param) {
                this.__env_param = __env_param;
                if (__env_param == null) {
                    throw new NullReferenceException("An accessed scope variable is NULL(__env_param)");
                }
            }
        }
    }
    /// <summary>
    /// Returns a fresh builder, and each builder yields one sequence of field values.
    /// </summary>
    public static Constr constructor() {
        return new Constr();
    }
    /// <summary>
    /// Holds the build state. next counts the fields started so far. Each xConstrOrNull is non-null
    /// only while its field is being filled, and each xVal receives the finished value once the
    /// builder moves past that field.
    /// </summary>
    public class Constr {
        private int next;
        /// <summary>
        /// Set by done. dispose refuses to run until it is true, and done refuses to run a second
        /// time.
        /// </summary>
        private bool isDone;
        
        private SimpleConstr idConstrOrNull;
        private SimpleConstr fullNumberConstrOrNull;
        private SimpleConstr issueDateConstrOrNull;
        private SimpleConstr paymentDateConstrOrNull;
        private SimpleConstr salesmanIdConstrOrNull;
        private SimpleConstr buyerIdConstrOrNull;
        private SimpleConstr customerIdConstrOrNull;
        private Items.Constr itemsConstrOrNull;
        /// <summary>
        /// Collected by disposePrevious; each keeps its default value until its field is closed.
        /// </summary>
        private int idVal;
        private System.String fullNumberVal;
        private System.String issueDateVal;
        private System.String paymentDateVal;
        private int salesmanIdVal;
        private int buyerIdVal;
        private int customerIdVal;
        private Items itemsVal;
        
        public Constr() {
            next = 0;
            isDone = false;
            idConstrOrNull = null;
            fullNumberConstrOrNull = null;
            issueDateConstrOrNull = null;
            paymentDateConstrOrNull = null;
            salesmanIdConstrOrNull = null;
            buyerIdConstrOrNull = null;
            customerIdConstrOrNull = null;
            itemsConstrOrNull = null;
        }
        /// <summary>
        /// Every wrapper made here shares this Constr's state, so fields have to be driven through
        /// one sequence of calls whichever wrapper is used.
        /// </summary>
        virtual public UntypedConstr asUntyped() {
            UntypedStructConstr i = new UntypedStructConstr(this);
            return new UntypedConstr(i);
        }
        public class UntypedStructConstr : StructConstr {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private Constr __env_param;
            
            /// <summary>
            /// Closes the field started last, at index next-1, by disposing its constructor into
            /// the matching xVal and clearing the constructor. With next at 0 the index is -1 and
            /// nothing is closed; with next at 3 it closes issueDate at index 2; an index above 7
            /// throws.
            /// </summary>
            private void disposePrevious() {
                int t_next_5 = __env_param.next - 1;
                switch (t_next_5) {
                    case -1:
                        break;
                    case 0:
                        SchemaException.errN(this.__env_param.idConstrOrNull);
                        this.__env_param.idVal = (int) this.__env_param.idConstrOrNull.dispose().asInt();
                        // Clearing it keeps the rule that only the field in progress holds a
                        // constructor.
                        this.__env_param.idConstrOrNull = null;
                        break;
                    case 1:
                        SchemaException.errN(this.__env_param.fullNumberConstrOrNull);
                        this.__env_param.fullNumberVal = (System.String) this.__env_param.fullNumberConstrOrNull.dispose().asString();
                        this.__env_param.fullNumberConstrOrNull = null;
                        break;
                    case 2:
                        SchemaException.errN(this.__env_param.issueDateConstrOrNull);
                        this.__env_param.issueDateVal = (System.String) this.__env_param.issueDateConstrOrNull.dispose().asString();
                        this.__env_param.issueDateConstrOrNull = null;
                        break;
                    case 3:
                        SchemaException.errN(this.__env_param.paymentDateConstrOrNull);
                        this.__env_param.paymentDateVal = (System.String) this.__env_param.paymentDateConstrOrNull.dispose().asString();
                        this.__env_param.paymentDateConstrOrNull = null;
                        break;
                    case 4:
                        SchemaException.errN(this.__env_param.salesmanIdConstrOrNull);
                        this.__env_param.salesmanIdVal = (int) this.__env_param.salesmanIdConstrOrNull.dispose().asInt();
                        this.__env_param.salesmanIdConstrOrNull = null;
                        break;
                    case 5:
                        SchemaException.errN(this.__env_param.buyerIdConstrOrNull);
                        this.__env_param.buyerIdVal = (int) this.__env_param.buyerIdConstrOrNull.dispose().asInt();
                        this.__env_param.buyerIdConstrOrNull = null;
                        break;
                    case 6:
                        SchemaException.errN(this.__env_param.customerIdConstrOrNull);
                        this.__env_param.customerIdVal = (int) this.__env_param.customerIdConstrOrNull.dispose().asInt();
                        this.__env_param.customerIdConstrOrNull = null;
                        break;
                    case 7:
                        SchemaException.errN(this.__env_param.itemsConstrOrNull);
                        this.__env_param.itemsVal = (Items) this.__env_param.itemsConstrOrNull.dispose();
                        this.__env_param.itemsConstrOrNull = null;
                        break;
                    default:
                        throw SchemaException.err();
                }
            }
            /// <summary>
            /// Closes the previous field, then opens the field at the old value of next and
            /// advances next. In a trace, the first call sees next at 0, closes nothing, sets next
            /// to 1 and returns an id constructor. The second call closes id into idVal and returns
            /// a fullNumber constructor, and the eighth returns the Items constructor. A ninth call
            /// closes items and then throws, because no field has index 8.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr() {
                this.disposePrevious();
                int t_next_6 = __env_param.next;
                __env_param.next = __env_param.next + 1;
                UntypedConstr ret;
                switch (t_next_6) {
                    case 0:
                        this.__env_param.idConstrOrNull = SimpleConstr.create();
                        ret = new UntypedConstr(this.__env_param.idConstrOrNull);
                        break;
                    case 1:
                        this.__env_param.fullNumberConstrOrNull = SimpleConstr.create();
                        ret = new UntypedConstr(this.__env_param.fullNumberConstrOrNull);
                        break;
                    case 2:
                        this.__env_param.issueDateConstrOrNull = SimpleConstr.create();
                        ret = new UntypedConstr(this.__env_param.issueDateConstrOrNull);
                        break;
                    case 3:
                        this.__env_param.paymentDateConstrOrNull = SimpleConstr.create();
                        ret = new UntypedConstr(this.__env_param.paymentDateConstrOrNull);
                        break;
                    case 4:
                        this.__env_param.salesmanIdConstrOrNull = SimpleConstr.create();
                        ret = new UntypedConstr(this.__env_param.salesmanIdConstrOrNull);
                        break;
                    case 5:
                        this.__env_param.buyerIdConstrOrNull = SimpleConstr.create();
                        ret = new UntypedConstr(this.__env_param.buyerIdConstrOrNull);
                        break;
                    case 6:
                        this.__env_param.customerIdConstrOrNull = SimpleConstr.create();
                        ret = new UntypedConstr(this.__env_param.customerIdConstrOrNull);
                        break;
                    case 7:
                        // Items is built by its own structured constructor, exposed in untyped
                        // form, rather than by a SimpleConstr.
                        this.__env_param.itemsConstrOrNull = Items.constructor();
                        ret = this.__env_param.itemsConstrOrNull.asUntyped();
                        break;
                    default:
                        throw SchemaException.err();
                }
                return ret;
            }
            /// <summary>
            /// Invoice has no optional field, so after closing the previous field and advancing
            /// next this always throws.
            /// </summary>
            public virtual void skipNextOptField() {
                this.disposePrevious();
                __env_param.next = __env_param.next + 1;
                throw SchemaException.err();
            }
            /// <summary>
            /// No field has a default, so this always throws without touching any state.
            /// </summary>
            public virtual void skipNextDefField() {
                throw SchemaException.err();
            }
            /// <summary>
            /// Requires that done has not run yet and that all eight fields were started, with next
            /// at 8; only then is items, the last open field, closed and the build marked done.
            /// Calling done after only seven fields fails the second check and leaves the state
            /// unchanged.
            /// </summary>
            public virtual void done() {
                // x ^ true is the negation of x, so this demands that isDone is still false.
                SchemaException.ensure(__env_param.isDone ^ true);
                SchemaException.ensure(__env_param.next == 8);
                this.disposePrevious();
                __env_param.isDone = true;
            }
            public UntypedStructConstr(Constr __env_param) {
                this.__env_param = __env_param;
                if (__env_param == null) {
                    throw new NullReferenceException("An accessed scope variable is NULL(__env_param)");
                }
            }
        }
        /// <summary>
        /// Requires done; the collected values then pass through create, so a string that ended up
        /// null still fails there. Each call builds a new Invoice from the same stored values.
        /// </summary>
        virtual public Invoice dispose() {
            SchemaException.ensure(this.isDone);
            return Invoice.create(this.idVal, this.fullNumberVal, this.issueDateVal, this.paymentDateVal, this.salesmanIdVal, this.buyerIdVal, this.customerIdVal, this.itemsVal);
        }
    }
}
}
