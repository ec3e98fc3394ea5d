/*
 * Holds one invoice line as an immutable record of three int fields and four double fields, with
 * value equality and a lazily cached hash code. Values enter through Constr: constructor() makes
 * one, asUntyped wraps it in a FieldsConstr, and the schema runtime calls nextFieldConstr once per
 * field in declaration order and then done, after which dispose builds the Item through create.
 * Values leave through schemaStructTrav, whose FieldsTraverser hands out one small traverser per
 * field index that wraps the getter result as a SimpleVal. FieldsConstr keeps no progress of its
 * own: its field counter, pending field constructors and collected values all live in the owning
 * Constr. Setters never modify an instance and instead return a copy with one field replaced.
 */
namespace ZennoRio.ds
{
	#region Used namespaces

	using System;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using schema.runtime.accessors.constructors;

	#endregion

	/// <class>ZennoRio.ds.Item</class>
	/// <interface>schema.runtime.datatypes.ImmObject</interface>
	/// <summary>Datatype Item accepting:<br/>
	///		(StructItem [id: "id"] (FldId id: ^Int)<br/>
	///			[invoice_id: "invoiceId"] (FldInvoiceId invoice_id: ^Int)<br/>
	///			[product_id: "productId"] (FldProductId product_id: ^Int)<br/>
	///			[quantity: "quantity"] (FldQuantity quantity: ^Double)<br/>
	///			[vat_rate: "vatRate"] (FldVatRate vat_rate: ^Double)<br/>
	///			[gross_price: "grossPrice"] (FldGrossPrice gross_price: ^Double)<br/>
	///			[net_price: "netPrice"] (FldNetPrice net_price: ^Double))</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class
		Item
		: schema.runtime.accessors.traversers.SchemaTraverser
		, schema.runtime.datatypes.ImmObject
	{
		#region Methods defined in class SCHEMA

		/// <summary>
		/// Item reuses MetaSchemaDatasource.SCHEMA instead of building a schema of its own, so
		/// SCHEMA below refers to the same object that field held when Item's statics were
		/// initialised.
		/// </summary>
		[JavaFlags(24)]private static schema.runtime.types.Schema  m_SCtor()
		{
			schema.runtime.types.Schema tmp_ret_ = null;
			tmp_ret_ = ZennoRio.ds.MetaSchemaDatasource.SCHEMA;
			return tmp_ret_;
		}
		/// <summary>Schema for Item</summary>
		public static readonly schema.runtime.types.Schema  SCHEMA = m_SCtor();

		#endregion

		/// <summary>Tag name of the type.</summary>
		public const System.String  TYPE_NAME = (System.String)("Item");

		/// <summary>
		/// Seed of every hash computation, and the value stored instead when the mixed result comes
		/// out as 0, so the cached hash is never 0.
		/// </summary>
		private const System.Int32  TYPE_HASH = (System.Int32)(2289459);

		/// <summary>
		/// Cache for GetHashCode, where 0 means not yet computed; it is the only field that is not
		/// readonly because it is filled on first use.
		/// </summary>
		private System.Int32  hash;

		/// <summary>
		/// The seven value fields are readonly, so an Item never changes after construction; every
		/// setX method returns a new instance instead.
		/// </summary>
		private readonly System.Int32  id;

		private readonly System.Int32  invoiceId;

		private readonly System.Int32  productId;

		private readonly System.Double  quantity;

		private readonly System.Double  vatRate;

		private readonly System.Double  grossPrice;

		private readonly System.Double  netPrice;

		/// <summary>
		/// Private, so outside code gets instances only from create, the setters or Constr.dispose;
		/// the hash cache starts empty for every new instance, including copies made by setters.
		/// </summary>
		private Item(System.Int32 id, System.Int32 invoiceId, System.Int32 productId, System.Double quantity, System.Double vatRate, System.Double grossPrice, System.Double netPrice)
		{
			hash = 0;
			this.id = id;
			this.invoiceId = invoiceId;
			this.productId = productId;
			this.quantity = quantity;
			this.vatRate = vatRate;
			this.grossPrice = grossPrice;
			this.netPrice = netPrice;
			return;
		}

		/// <summary>[StructItem [id: "id"] id: ^Int [invoice_id: "invoiceId"] invoice_id: ^Int [product_id: "productId"] product_id: ^Int [quantity: "quantity"] quantity: ^Double [vat_rate: "vatRate"] vat_rate: ^Double [gross_price: "grossPrice"] gross_price: ^Double [net_price: "netPrice"], net_price: ^Double]</summary>
		public static  Item  create(System.Int32 id, System.Int32 invoiceId, System.Int32 productId, System.Double quantity, System.Double vatRate, System.Double grossPrice, System.Double netPrice)
		{
			Item tmp_ret_ = null;
			// All seven checks pass the constant true, so create accepts any values, including
			// negative ids, zero quantities and NaN or infinite doubles; no range is enforced
			// here.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			tmp_ret_ = new Item(id, invoiceId, productId, quantity, vatRate, grossPrice, netPrice);
			return tmp_ret_;
		}

		
		/// <summary>
		/// Getters return the stored fields unchanged; eq, ToString and the field traversers read
		/// values through them, while GetHashCode reads the fields directly.
		/// </summary>
		public virtual System.Int32  getId()
		{
			System.Int32 tmp_ret_ = 0;
			tmp_ret_ = id;
			return tmp_ret_;
		}

		
		public virtual System.Int32  getInvoiceId()
		{
			System.Int32 tmp_ret_ = 0;
			tmp_ret_ = invoiceId;
			return tmp_ret_;
		}

		
		public virtual System.Int32  getProductId()
		{
			System.Int32 tmp_ret_ = 0;
			tmp_ret_ = productId;
			return tmp_ret_;
		}

		
		public virtual System.Double  getQuantity()
		{
			System.Double tmp_ret_ = 0.0;
			tmp_ret_ = quantity;
			return tmp_ret_;
		}

		
		public virtual System.Double  getVatRate()
		{
			System.Double tmp_ret_ = 0.0;
			tmp_ret_ = vatRate;
			return tmp_ret_;
		}

		
		public virtual System.Double  getGrossPrice()
		{
			System.Double tmp_ret_ = 0.0;
			tmp_ret_ = grossPrice;
			return tmp_ret_;
		}

		
		public virtual System.Double  getNetPrice()
		{
			System.Double tmp_ret_ = 0.0;
			tmp_ret_ = netPrice;
			return tmp_ret_;
		}

		/// <summary>[id := ^Int...]</summary>
		/// <pre>(Id id id:^Int)notin{selector}.</pre>
		public virtual Item  setId(System.Int32 id)
		{
			Item tmp_ret_ = null;
			// Each setter copies the other six fields into a new Item and leaves the receiver
			// unchanged, e.g. item.setQuantity(2.0) yields a copy whose quantity is 2.0 while item
			// keeps its old quantity; this check never fails, so any value is accepted.
			schema.runtime.err.SchemaException.ensure(true);
			tmp_ret_ = new Item(id, invoiceId, productId, quantity, vatRate, grossPrice, netPrice);
			return tmp_ret_;
		}

		/// <summary>[invoiceId := ^Int...]</summary>
		/// <pre>(InvoiceId invoice_id invoiceId:^Int)notin{selector}.</pre>
		public virtual Item  setInvoiceId(System.Int32 invoiceId)
		{
			Item tmp_ret_ = null;
			schema.runtime.err.SchemaException.ensure(true);
			tmp_ret_ = new Item(id, invoiceId, productId, quantity, vatRate, grossPrice, netPrice);
			return tmp_ret_;
		}

		/// <summary>[productId := ^Int...]</summary>
		/// <pre>(ProductId product_id productId:^Int)notin{selector}.</pre>
		public virtual Item  setProductId(System.Int32 productId)
		{
			Item tmp_ret_ = null;
			schema.runtime.err.SchemaException.ensure(true);
			tmp_ret_ = new Item(id, invoiceId, productId, quantity, vatRate, grossPrice, netPrice);
			return tmp_ret_;
		}

		/// <summary>[quantity := ^Double...]</summary>
		/// <pre>(Quantity quantity quantity:^Double)notin{selector}.</pre>
		public virtual Item  setQuantity(System.Double quantity)
		{
			Item tmp_ret_ = null;
			schema.runtime.err.SchemaException.ensure(true);
			tmp_ret_ = new Item(id, invoiceId, productId, quantity, vatRate, grossPrice, netPrice);
			return tmp_ret_;
		}

		/// <summary>[vatRate := ^Double...]</summary>
		/// <pre>(VatRate vat_rate vatRate:^Double)notin{selector}.</pre>
		public virtual Item  setVatRate(System.Double vatRate)
		{
			Item tmp_ret_ = null;
			schema.runtime.err.SchemaException.ensure(true);
			tmp_ret_ = new Item(id, invoiceId, productId, quantity, vatRate, grossPrice, netPrice);
			return tmp_ret_;
		}

		/// <summary>[grossPrice := ^Double...]</summary>
		/// <pre>(GrossPrice gross_price grossPrice:^Double)notin{selector}.</pre>
		public virtual Item  setGrossPrice(System.Double grossPrice)
		{
			Item tmp_ret_ = null;
			schema.runtime.err.SchemaException.ensure(true);
			tmp_ret_ = new Item(id, invoiceId, productId, quantity, vatRate, grossPrice, netPrice);
			return tmp_ret_;
		}

		/// <summary>[netPrice := ^Double...]</summary>
		/// <pre>(NetPrice net_price netPrice:^Double)notin{selector}.</pre>
		public virtual Item  setNetPrice(System.Double netPrice)
		{
			Item tmp_ret_ = null;
			schema.runtime.err.SchemaException.ensure(true);
			tmp_ret_ = new Item(id, invoiceId, productId, quantity, vatRate, grossPrice, netPrice);
			return tmp_ret_;
		}

		/// <summary>Reports the equality with <c>obj</c>.</summary>
		public override System.Boolean  Equals(System.Object obj)
		{
			System.Boolean tmp_ret_ = false;
			// The type test also rejects null, since null is not an Item, so Equals(null) returns
			// false before eq is reached.
			tmp_ret_ = (obj is Item) && eq((Item)obj);
			return tmp_ret_;
		}

		/// <summary>Checks equality with <c>obj</c>.</summary>
		public virtual System.Boolean  eq(Item obj)
		{
			System.Boolean tmp_ret_ = false;
			// Explicit null guard, so callers of the typed eq get false rather than an exception
			// when passing null.
			if (((System.Object)obj) == null)
			{
				tmp_ret_ = false;
			}
			else
			{
				// The same reference short-circuits to true without comparing fields; this also
				// makes an item whose double fields hold NaN equal to itself, while two distinct
				// such items compare unequal because NaN == NaN is false.
				if (((System.Object)this) == ((System.Object)obj))
				{
					tmp_ret_ = true;
				}
				else
				{
					// Fields are compared in declaration order and && stops at the first mismatch;
					// the int fields come first, so items with different ids are rejected without
					// touching the doubles.
					tmp_ret_ = eqId(this, obj) && eqInvoiceId(this, obj) && eqProductId(this, obj) && eqQuantity(this, obj) && eqVatRate(this, obj) && eqGrossPrice(this, obj) && eqNetPrice(this, obj);
				}
			}
			return tmp_ret_;
		}

		/// <summary>
		/// Each eqX helper reads one field from both items through its getter and compares the two
		/// values with ==.
		/// </summary>
		private static System.Boolean  eqId(Item o1, Item o2)
		{
			System.Boolean tmp_ret_ = false;
			System.Int32 v1 = 0;
			System.Int32 v2 = 0;
			v1 = o1.getId();
			v2 = o2.getId();
			tmp_ret_ = (v1) == (v2);
			return tmp_ret_;
		}

		private static System.Boolean  eqInvoiceId(Item o1, Item o2)
		{
			System.Boolean tmp_ret_ = false;
			System.Int32 v1 = 0;
			System.Int32 v2 = 0;
			v1 = o1.getInvoiceId();
			v2 = o2.getInvoiceId();
			tmp_ret_ = (v1) == (v2);
			return tmp_ret_;
		}

		private static System.Boolean  eqProductId(Item o1, Item o2)
		{
			System.Boolean tmp_ret_ = false;
			System.Int32 v1 = 0;
			System.Int32 v2 = 0;
			v1 = o1.getProductId();
			v2 = o2.getProductId();
			tmp_ret_ = (v1) == (v2);
			return tmp_ret_;
		}

		private static System.Boolean  eqQuantity(Item o1, Item o2)
		{
			System.Boolean tmp_ret_ = false;
			System.Double v1 = 0.0;
			System.Double v2 = 0.0;
			v1 = o1.getQuantity();
			v2 = o2.getQuantity();
			// Plain == on doubles: 0.0 and -0.0 count as equal, NaN never equals anything, and
			// there is no tolerance, so a quantity computed as 0.1 + 0.2 differs from one stored
			// as 0.3.
			tmp_ret_ = (v1) == (v2);
			return tmp_ret_;
		}

		private static System.Boolean  eqVatRate(Item o1, Item o2)
		{
			System.Boolean tmp_ret_ = false;
			System.Double v1 = 0.0;
			System.Double v2 = 0.0;
			v1 = o1.getVatRate();
			v2 = o2.getVatRate();
			tmp_ret_ = (v1) == (v2);
			return tmp_ret_;
		}

		private static System.Boolean  eqGrossPrice(Item o1, Item o2)
		{
			System.Boolean tmp_ret_ = false;
			System.Double v1 = 0.0;
			System.Double v2 = 0.0;
			v1 = o1.getGrossPrice();
			v2 = o2.getGrossPrice();
			tmp_ret_ = (v1) == (v2);
			return tmp_ret_;
		}

		private static System.Boolean  eqNetPrice(Item o1, Item o2)
		{
			System.Boolean tmp_ret_ = false;
			System.Double v1 = 0.0;
			System.Double v2 = 0.0;
			v1 = o1.getNetPrice();
			v2 = o2.getNetPrice();
			tmp_ret_ = (v1) == (v2);
			return tmp_ret_;
		}

		/// <summary>Returns string form: 
		/// <c>{name1=val1,..., namen=valn}</c></summary>
		public override System.String  ToString()
		{
			// Produces the field names and values in declaration order separated by ", " with no
			// trailing separator; for example an item with id 1, invoiceId 2 and productId 3
			// starts as "{id=1, invoiceId=2, productId=3, ".
			java.lang.StringBuffer tmp_ret_ = null;
			java.lang.StringBuffer sb = null;
			sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("id=");
			sb.append(getId());
			sb.append(", ");
			sb.append("invoiceId=");
			sb.append(getInvoiceId());
			sb.append(", ");
			sb.append("productId=");
			sb.append(getProductId());
			sb.append(", ");
			sb.append("quantity=");
			sb.append(getQuantity());
			sb.append(", ");
			sb.append("vatRate=");
			sb.append(getVatRate());
			sb.append(", ");
			sb.append("grossPrice=");
			sb.append(getGrossPrice());
			sb.append(", ");
			sb.append("netPrice=");
			sb.append(getNetPrice());
			sb.append("}");
			tmp_ret_ = sb;
			return tmp_ret_.ToString();
		}

		///<summary>Returns hashcode combining the type hash and the fields' hashcodes.</summary>
		public override System.Int32  GetHashCode()
		{
			System.Int32 tmp_ret_ = 0;
			// The hash is computed once per instance and then served from the cache; because 0
			// marks an empty cache, a computed 0 is replaced by TYPE_HASH further down.
			if ((hash) == (0))
			{
				System.Int32 res = TYPE_HASH;
				// Each int field is offset by its own constant before being XORed in, so equal
				// values in different fields do not mix identically; e.g. id 5 contributes 5 +
				// -1345880469 = -1345880464, and the addition wraps on overflow in the default
				// unchecked context.
				res = res ^ (((id + -1345880469)));
				res = res ^ (((invoiceId + -975722024)));
				res = res ^ (((productId + -288109798)));
				// Each double is folded into an int from two conversions, one of the value itself
				// and one of the value times -2147483648.0, XORed together, then offset by a
				// per-field constant and XORed into res like the int fields.
				res = res ^ ((System.Int32)(((((System.Int32)(com.ms.vjsharp.util.Utilities.doubleToInt(quantity)) ^ (((System.Int32)(com.ms.vjsharp.util.Utilities.doubleToInt((quantity) * (-2147483648.0))))))) + 1510578651)));
				res = res ^ ((System.Int32)(((((System.Int32)(com.ms.vjsharp.util.Utilities.doubleToInt(vatRate)) ^ (((System.Int32)(com.ms.vjsharp.util.Utilities.doubleToInt((vatRate) * (-2147483648.0))))))) + 2129243225)));
				res = res ^ ((System.Int32)(((((System.Int32)(com.ms.vjsharp.util.Utilities.doubleToInt(grossPrice)) ^ (((System.Int32)(com.ms.vjsharp.util.Utilities.doubleToInt((grossPrice) * (-2147483648.0))))))) + 1779971765)));
				res = res ^ ((System.Int32)(((((System.Int32)(com.ms.vjsharp.util.Utilities.doubleToInt(netPrice)) ^ (((System.Int32)(com.ms.vjsharp.util.Utilities.doubleToInt((netPrice) * (-2147483648.0))))))) + -221853956)));
				// A result of 0 would look like an empty cache and be recomputed on every call, so
				// it is swapped for TYPE_HASH; equal items still get equal hashes because both
				// pass through the same swap.
				hash = (res) != (0) ? res : TYPE_HASH;
			}
			tmp_ret_ = hash;
			return tmp_ret_;
		}

		#region Methods defined in class schema.runtime.accessors.traversers.SchemaTraverser

		/// <summary>Structs are disjoin from simple/arrays/nullary constructors.</summary>
		public override System.Boolean  schemaIsStruct()
		{
			// Returning true marks Item as a struct, which pairs with schemaStructTrav below as
			// the way its contents are read.
			System.Boolean tmp_ret_ = false;
			tmp_ret_ = true;
			return tmp_ret_;
		}

		/// <summary>Returns the structure traverser.</summary>
		public override schema.runtime.accessors.traversers.StructTraverser  schemaStructTrav()
		{
			// A fresh FieldsTraverser is created per call and keeps a reference to this Item;
			// since the fields never change, every traverser over the same item reports the same
			// values.
			schema.runtime.accessors.traversers.StructTraverser tmp_ret_ = null;
			tmp_ret_ = new FieldsTraverser(this);
			return tmp_ret_;
		}

		#endregion

		#region Methods defined in class Constr

		/// <summary>
		/// Each call returns an independent builder; a Constr collects values for one Item and is
		/// not reset after dispose.
		/// </summary>
		[JavaFlags(25)]public static  Constr  constructor()
		{
			Constr tmp_ret_ = null;
			tmp_ret_ = new Constr();
			return tmp_ret_;
		}

		/// <summary>Helper class.</summary>
		[JavaFlags(41)]public  class Constr
		{
			[JavaFlags(2)]public Constr()
			{
				// next counts fields opened so far, from 0 to 7, and every pending field
				// constructor starts null; the Val fields keep their default 0 until the matching
				// field is disposed.
				next = 0;
				isDone = false;
				idConstrOrNull = null;
				invoiceIdConstrOrNull = null;
				productIdConstrOrNull = null;
				quantityConstrOrNull = null;
				vatRateConstrOrNull = null;
				grossPriceConstrOrNull = null;
				netPriceConstrOrNull = null;
				return;
			}

			#region Methods defined in class schema.runtime.accessors.constructors.UntypedConstr

			/// <summary>General interface to all constructors.</summary>
			public virtual UntypedConstr  asUntyped()
			{
				UntypedConstr tmp_ret_ = null;
				// Each call wraps a new FieldsConstr, but every FieldsConstr writes into this
				// Constr's counter and values, so two wrappers obtained from one Constr advance
				// the same field sequence.
				tmp_ret_ = new UntypedConstr(new FieldsConstr(this));
				return tmp_ret_;
			}

			#endregion

			/// <summary>Disposes of the value.</summary>
			public virtual Item  dispose()
			{
				Item tmp_ret_ = null;
				// dispose may only follow done; it can be called repeatedly afterwards and returns
				// a new, equal Item each time, built by create from the collected values.
				schema.runtime.err.SchemaException.ensure(isDone);
				tmp_ret_ = Item.create(idVal, invoiceIdVal, productIdVal, quantityVal, vatRateVal, grossPriceVal, netPriceVal);
				return tmp_ret_;
			}

			/// <summary>
			/// Index of the field the next nextFieldConstr call opens; after k calls it equals k,
			/// and k - 1 is the field whose value is still pending.
			/// </summary>
			private System.Int32  next;

			/// <summary>
			/// Set once by done; done refuses a second call and dispose refuses to run before it is
			/// set.
			/// </summary>
			private System.Boolean  isDone;

			/// <summary>
			/// Each xConstrOrNull holds the field constructor handed out for that field until the
			/// following nextFieldConstr or done disposes it, and is null before and after that
			/// window.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr  idConstrOrNull;

			private schema.runtime.accessors.constructors.SimpleConstr  invoiceIdConstrOrNull;

			private schema.runtime.accessors.constructors.SimpleConstr  productIdConstrOrNull;

			private schema.runtime.accessors.constructors.SimpleConstr  quantityConstrOrNull;

			private schema.runtime.accessors.constructors.SimpleConstr  vatRateConstrOrNull;

			private schema.runtime.accessors.constructors.SimpleConstr  grossPriceConstrOrNull;

			private schema.runtime.accessors.constructors.SimpleConstr  netPriceConstrOrNull;

			/// <summary>
			/// Values collected from the disposed field constructors, passed to create in field
			/// order by dispose.
			/// </summary>
			private System.Int32  idVal;

			private System.Int32  invoiceIdVal;

			private System.Int32  productIdVal;

			private System.Double  quantityVal;

			private System.Double  vatRateVal;

			private System.Double  grossPriceVal;

			private System.Double  netPriceVal;

			#region Methods defined in class System.Object

			/// <summary>
			/// Clone hook for the vjsharp runtime: ObjectImpl.clone is called on this first, then
			/// the memberwise copy is returned, which carries the counter, flag, values and
			/// references to any pending field constructors.
			/// </summary>
			[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public new virtual System.Object  MemberwiseClone()
			{
				System.Object tmp_ret_ = null;
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				tmp_ret_ = base.MemberwiseClone();
				return tmp_ret_;
			}

			/// <summary>
			/// Uses the vjsharp runtime's object string form rather than showing the collected
			/// values.
			/// </summary>
			[JavaFlags(4227073)]public override System.String  ToString()
			{
				System.String tmp_ret_ = null;
				tmp_ret_ = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return tmp_ret_;
			}

			#endregion
			/// <summary>
			/// Adapter through which the schema runtime fills a Constr field by field; apart from
			/// the owner reference it holds no state.
			/// </summary>
			[JavaFlags(32)][InnerAttribute()]public class  FieldsConstr : StructConstr
			{
				#region Methods defined in class schema.runtime.accessors.constructors.StructConstr

				/// <summary><p>Returns constructed value of the <c>i</c>th field.</p>
				/// <p>Available i values: 0: <code>id</code>; 1: <code>invoiceId</code>;
				/// 2: <code>productId</code>; 3: <code>quantity</code>; 4: <code>vatRate</code>;
				/// 5: <code>grossPrice</code>; 6: <code>netPrice</code>.</p></summary>
				public virtual UntypedConstr  nextFieldConstr()
				{
					// Order is fixed: the first call opens id, the second invoiceId, and so on up
					// to netPrice on the seventh, and an eighth call hits the default case and
					// throws. Before opening a new field, disposePrevious reads the value of the
					// field opened by the previous call, so that value must be complete before the
					// next field is requested.
					UntypedConstr tmp_ret_ = null;
					disposePrevious();
					System.Int32 tmpint0;
					// Post-increment: the switch sees the old counter value, e.g. with next at 3
					// this opens quantity and leaves next at 4.
					tmpint0 = owner.next++;
					switch (tmpint0)
					{
						case (int)(0):
							owner.idConstrOrNull = SimpleConstr.create();
							tmp_ret_ = new UntypedConstr(owner.idConstrOrNull);
							break;
						case (int)(1):
							owner.invoiceIdConstrOrNull = SimpleConstr.create();
							tmp_ret_ = new UntypedConstr(owner.invoiceIdConstrOrNull);
							break;
						case (int)(2):
							owner.productIdConstrOrNull = SimpleConstr.create();
							tmp_ret_ = new UntypedConstr(owner.productIdConstrOrNull);
							break;
						case (int)(3):
							owner.quantityConstrOrNull = SimpleConstr.create();
							tmp_ret_ = new UntypedConstr(owner.quantityConstrOrNull);
							break;
						case (int)(4):
							owner.vatRateConstrOrNull = SimpleConstr.create();
							tmp_ret_ = new UntypedConstr(owner.vatRateConstrOrNull);
							break;
						case (int)(5):
							owner.grossPriceConstrOrNull = SimpleConstr.create();
							tmp_ret_ = new UntypedConstr(owner.grossPriceConstrOrNull);
							break;
						case (int)(6):
							owner.netPriceConstrOrNull = SimpleConstr.create();
							tmp_ret_ = new UntypedConstr(owner.netPriceConstrOrNull);
							break;
						default:
							throw schema.runtime.err.SchemaException.err();
					}
					return tmp_ret_;
				}
				/// <summary>
				/// Item has no optional fields; the pending field is still disposed and the counter
				/// advanced, but the call then always throws.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					System.Int32 tmpint1;
					tmpint1 = owner.next++;
					throw schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// No field has a default value, so skipping one is always an error.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// Finishes the struct: requires isDone to be false, since isDone ^ true is its
				/// negation, and exactly seven fields to have been opened, then disposes the last
				/// pending field, netPrice, and marks the owner done so dispose can run.
				/// </summary>
				public virtual void  done()
				{
					System.Boolean tp;
					tp = true;
					schema.runtime.err.SchemaException.ensure(owner.isDone ^ tp);
					// With fewer than seven fields opened, e.g. next at 5, done fails here and the
					// owner stays unfinished.
					schema.runtime.err.SchemaException.ensure((owner.next) == 7);
					disposePrevious();
					owner.isDone = true;
					return;
				}
				#endregion

				/// <summary>
				/// Moves the value of the most recently opened field, index next - 1, from its
				/// SimpleConstr into the owner's matching Val field and clears the pending
				/// reference.
				/// </summary>
				private void  disposePrevious()
				{
					System.Int32 disposeIx;
					disposeIx = (owner.next) - (1);
					// next - 1 is -1 only before the first field is opened, so the first
					// nextFieldConstr call has nothing to dispose.
					if ((disposeIx) != -1)
					{
						switch (disposeIx)
						{
							
							case (int)(0):
								{
									schema.runtime.err.SchemaException.errN(owner.idConstrOrNull);
									// Int fields are read with asInt and double fields with
									// asDouble, matching the ^Int and ^Double field types.
									owner.idVal = owner.idConstrOrNull.dispose().asInt();
									// Dropping the pending constructor once its value is copied
									// restores the null state between fields.
									owner.idConstrOrNull = null;
									break;
								}
							case (int)(1):
								{
									schema.runtime.err.SchemaException.errN(owner.invoiceIdConstrOrNull);
									owner.invoiceIdVal = owner.invoiceIdConstrOrNull.dispose().asInt();
									owner.invoiceIdConstrOrNull = null;
									break;
								}
							case (int)(2):
								{
									schema.runtime.err.SchemaException.errN(owner.productIdConstrOrNull);
									owner.productIdVal = owner.productIdConstrOrNull.dispose().asInt();
									owner.productIdConstrOrNull = null;
									break;
								}
							case (int)(3):
								{
									schema.runtime.err.SchemaException.errN(owner.quantityConstrOrNull);
									owner.quantityVal = owner.quantityConstrOrNull.dispose().asDouble();
									owner.quantityConstrOrNull = null;
									break;
								}
							case (int)(4):
								{
									schema.runtime.err.SchemaException.errN(owner.vatRateConstrOrNull);
									owner.vatRateVal = owner.vatRateConstrOrNull.dispose().asDouble();
									owner.vatRateConstrOrNull = null;
									break;
								}
							case (int)(5):
								{
									schema.runtime.err.SchemaException.errN(owner.grossPriceConstrOrNull);
									owner.grossPriceVal = owner.grossPriceConstrOrNull.dispose().asDouble();
									owner.grossPriceConstrOrNull = null;
									break;
								}
							case (int)(6):
								{
									schema.runtime.err.SchemaException.errN(owner.netPriceConstrOrNull);
									owner.netPriceVal = owner.netPriceConstrOrNull.dispose().asDouble();
									owner.netPriceConstrOrNull = null;
									break;
								}
							// Reached when next is above 7, e.g. after an eighth nextFieldConstr
							// call has already thrown and left next at 8; every later call on the
							// same Constr then throws here too.
							default:
								throw schema.runtime.err.SchemaException.err();
						}
					
					}
					return;
				}

				/// <summary>
				/// The Constr this adapter fills; all progress of the build lives there.
				/// </summary>
				[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]private Item.Constr  owner;

				public FieldsConstr(Constr arg0)
				{
					owner = arg0;
					return;
				}
			}
		}
		#endregion
		/// <summary>
		/// Read side of Item for the schema runtime: maps field indices 0 to 6 to per-field
		/// traversers that each expose one value.
		/// </summary>
		[JavaFlags(32)][InnerAttribute()]public class  FieldsTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			#region Methods defined in class schema.runtime.accessors.traversers.StructTraverser

			/// <summary><p>Throws exception if <c>fieldIndex</c> is out of field index range.</p>
			/// <p>Available fieldIndex values: 0: <code>id</code>; 1: <code>invoiceId</code>;
			/// 2: <code>productId</code>; 3: <code>quantity</code>; 4: <code>vatRate</code>;
			/// 5: <code>grossPrice</code>; 6: <code>netPrice</code>.</p></summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser  tryGetField(System.Int32 fieldIndex)
			{
				schema.runtime.accessors.traversers.SchemaTraverser tmp_ret_ = null;
				System.Int32 tmpint0;
				tmpint0 = fieldIndex;
				// Index order matches nextFieldConstr, so the value read out at index i is the one
				// a builder receives as its i-th field; any index outside 0 to 6 throws.
				switch (tmpint0)
				{
					case (int)(0):
						tmp_ret_ = new IdTraverser(this);
						break;
					case (int)(1):
						tmp_ret_ = new InvoiceIdTraverser(this);
						break;
					case (int)(2):
						tmp_ret_ = new ProductIdTraverser(this);
						break;
					case (int)(3):
						tmp_ret_ = new QuantityTraverser(this);
						break;
					case (int)(4):
						tmp_ret_ = new VatRateTraverser(this);
						break;
					case (int)(5):
						tmp_ret_ = new GrossPriceTraverser(this);
						break;
					case (int)(6):
						tmp_ret_ = new NetPriceTraverser(this);
						break;
					default:
						throw schema.runtime.err.SchemaException.err();
				}
				return tmp_ret_;
			}
			/// <summary>pre: i is Id, InvoiceId, ProductId, Quantity, VatRate, <code>GrossPrice</code>, NetPrice.
			/// <para><p>Tells if field <c>fieldIndex</c> has a default value.</p>
			/// <p>Available fieldIndex values: 0: <code>id</code>; 1: <code>invoiceId</code>;
			/// 2: <code>productId</code>; 3: <code>quantity</code>; 4: <code>vatRate</code>;
			/// 5: <code>grossPrice</code>; 6: <code>netPrice</code>.</p></para>
			/// <pre>(isDefault i) = false.</pre></summary>
			public virtual System.Boolean  isDefault(System.Int32 fieldIndex)
			{
				// No field of Item has a default, which is also why skipNextDefField always
				// throws.
				System.Boolean tmp_ret_ = false;
				tmp_ret_ = false;
				return tmp_ret_;
			}

			#endregion

			/// <summary>
			/// Keeps the Item reference; the per-field traversers reach it through their parent.
			/// </summary>
			public FieldsTraverser(Item arg0)
			{
				item = arg0;
				return;
			}

			/// <summary>
			/// Wraps the id field; the value is read when schemaSimpleTrav is called, not when the
			/// traverser is created.
			/// </summary>
			[JavaFlags(32)][InnerAttribute()]public class  IdTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]private Item.FieldsTraverser  parent;

				#region Methods defined in class schema.runtime.accessors.traversers.SchemaTraverser

				/// <summary><code>schemaSimpleTrav: Id → ^Int</code></summary>
				public override schema.runtime.accessors.types.SimpleVal  schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal tmp_ret_ = null;
					// createInt is used for the three int fields, createDouble for the four double
					// fields in the sibling traversers.
					tmp_ret_ = schema.runtime.accessors.types.SimpleVal.createInt(parent.item.getId());
					return tmp_ret_;
				}
				/// <summary>Simple instance is simple.</summary>
				public override System.Boolean  schemaIsSimple()
				{
					// Returning true marks the field as a simple value, which pairs with
					// schemaSimpleTrav as the way it is read.
					System.Boolean tmp_ret_ = false;
					tmp_ret_ = true;
					return tmp_ret_;
				}
				#endregion

				public IdTraverser(FieldsTraverser arg0)
				{
					parent = arg0;
					return;
				}
			}
			/// <summary>
			/// Same pattern as IdTraverser, reading invoiceId.
			/// </summary>
			[JavaFlags(32)][InnerAttribute()]public class  InvoiceIdTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]private Item.FieldsTraverser  parent;

				#region Methods defined in class schema.runtime.accessors.traversers.SchemaTraverser

				/// <summary><code>schemaSimpleTrav: InvoiceId → ^Int</code></summary>
				public override schema.runtime.accessors.types.SimpleVal  schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal tmp_ret_ = null;
					tmp_ret_ = schema.runtime.accessors.types.SimpleVal.createInt(parent.item.getInvoiceId());
					return tmp_ret_;
				}
				/// <summary>Simple instance is simple.</summary>
				public override System.Boolean  schemaIsSimple()
				{
					System.Boolean tmp_ret_ = false;
					tmp_ret_ = true;
					return tmp_ret_;
				}
				#endregion

				public InvoiceIdTraverser(FieldsTraverser arg0)
				{
					parent = arg0;
					return;
				}
			}
			[JavaFlags(32)][InnerAttribute()]public class  ProductIdTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]private Item.FieldsTraverser  parent;

				#region Methods defined in class schema.runtime.accessors.traversers.SchemaTraverser

				/// <summary><code>schemaSimpleTrav: ProductId → ^Int</code></summary>
				public override schema.runtime.accessors.types.SimpleVal  schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal tmp_ret_ = null;
					tmp_ret_ = schema.runtime.accessors.types.SimpleVal.createInt(parent.item.getProductId());
					return tmp_ret_;
				}
				/// <summary>Simple instance is simple.</summary>
				public override System.Boolean  schemaIsSimple()
				{
					System.Boolean tmp_ret_ = false;
					tmp_ret_ = true;
					return tmp_ret_;
				}
				#endregion

				public ProductIdTraverser(FieldsTraverser arg0)
				{
					parent = arg0;
					return;
				}
			}
			/// <summary>
			/// Same pattern for quantity, wrapped with createDouble as are vatRate, grossPrice and
			/// netPrice below.
			/// </summary>
			[JavaFlags(32)][InnerAttribute()]public class  QuantityTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]private Item.FieldsTraverser  parent;

				#region Methods defined in class schema.runtime.accessors.traversers.SchemaTraverser

				/// <summary><code>schemaSimpleTrav: Quantity → ^Double</code></summary>
				public override schema.runtime.accessors.types.SimpleVal  schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal tmp_ret_ = null;
					tmp_ret_ = schema.runtime.accessors.types.SimpleVal.createDouble(parent.item.getQuantity());
					return tmp_ret_;
				}
				/// <summary>Simple instance is simple.</summary>
				public override System.Boolean  schemaIsSimple()
				{
					System.Boolean tmp_ret_ = false;
					tmp_ret_ = true;
					return tmp_ret_;
				}
				#endregion

				public QuantityTraverser(FieldsTraverser arg0)
				{
					parent = arg0;
					return;
				}
			}
			[JavaFlags(32)][InnerAttribute()]public class  VatRateTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]private Item.FieldsTraverser  parent;

				#region Methods defined in class schema.runtime.accessors.traversers.SchemaTraverser

				/// <summary><code>schemaSimpleTrav: VatRate → ^Double</code></summary>
				public override schema.runtime.accessors.types.SimpleVal  schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal tmp_ret_ = null;
					tmp_ret_ = schema.runtime.accessors.types.SimpleVal.createDouble(parent.item.getVatRate());
					return tmp_ret_;
				}
				/// <summary>Simple instance is simple.</summary>
				public override System.Boolean  schemaIsSimple()
				{
					System.Boolean tmp_ret_ = false;
					tmp_ret_ = true;
					return tmp_ret_;
				}
				#endregion

				public VatRateTraverser(FieldsTraverser arg0)
				{
					parent = arg0;
					return;
				}
			}
			[JavaFlags(32)][InnerAttribute()]public class  GrossPriceTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]private Item.FieldsTraverser  parent;

				#region Methods defined in class schema.runtime.accessors.traversers.SchemaTraverser

				/// <summary><code>schemaSimpleTrav: GrossPrice → ^Double</code></summary>
				public override schema.runtime.accessors.types.SimpleVal  schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal tmp_ret_ = null;
					tmp_ret_ = schema.runtime.accessors.types.SimpleVal.createDouble(parent.item.getGrossPrice());
					return tmp_ret_;
				}
				/// <summary>Simple instance is simple.</summary>
				public override System.Boolean  schemaIsSimple()
				{
					System.Boolean tmp_ret_ = false;
					tmp_ret_ = true;
					return tmp_ret_;
				}
				#endregion

				public GrossPriceTraverser(FieldsTraverser arg0)
				{
					parent = arg0;
					return;
				}
			}
			[JavaFlags(32)][InnerAttribute()]public class  NetPriceTraverser : schema.runtime.accessors.traversers.SchemaTraverser
			{
				[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]private Item.FieldsTraverser  parent;

				#region Methods defined in class schema.runtime.accessors.traversers.SchemaTraverser

				/// <summary><code>schemaSimpleTrav: NetPrice → ^Double</code></summary>
				public override schema.runtime.accessors.types.SimpleVal  schemaSimpleTrav()
				{
					schema.runtime.accessors.types.SimpleVal tmp_ret_ = null;
					tmp_ret_ = schema.runtime.accessors.types.SimpleVal.createDouble(parent.item.getNetPrice());
					return tmp_ret_;
				}
				/// <summary>Simple instance is simple.</summary>
				public override System.Boolean  schemaIsSimple()
				{
					System.Boolean tmp_ret_ = false;
					tmp_ret_ = true;
					return tmp_ret_;
				}
				#endregion

				public NetPriceTraverser(FieldsTraverser arg0)
				{
					parent = arg0;
					return;
				}
			}
			/// <summary>
			/// The item whose fields the per-field traversers read through their parent reference.
			/// </summary>
			[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]private Item  item;
		}
	}
}
