/*
 * Holds an immutable element entry made of a string key, an XSDDef and an ElemQty, with value
 * equality, a cached hash and a readable ToString. create and the set* methods run non-null checks
 * through SchemaException.ensure and always build a new instance. The schema runtime reads fields
 * by index through FieldTraverser, with 0 as key, 1 as def and 2 as quantity. It rebuilds an
 * instance through Constr and FieldConstr, which collect the three fields in that same order
 * before dispose calls create.
 */
using System;
using System.ComponentModel;
using System.Text;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.xml
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XSDElem : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(XSDElem));

		public const string TYPE_NAME = "XSDElem";

		/// <summary>
		/// Seed for GetHashCode and the fallback stored when the mixed hash is zero.
		/// </summary>
		private const int TYPE_HASH = -1062873128;

		/// <summary>
		/// Lazy hash cache in which zero means not yet computed. It is the only field that changes
		/// after construction.
		/// </summary>
		private int hash;

		private readonly string key;

		private readonly XSDDef def;

		private readonly ElemQty quantity;

		private XSDElem(string key, XSDDef def, ElemQty quantity)
		{
			hash = 0;
			this.key = key;
			this.def = def;
			this.quantity = quantity;
		}

		/// <summary>
		/// Rejects null for each of the three fields. GetHashCode and ToString rely on this, since
		/// they use the fields without null checks.
		/// </summary>
		public static XSDElem create(string key, XSDDef def, ElemQty quantity)
		{
			SchemaException.ensure(key != null);
			SchemaException.ensure(def != null);
			SchemaException.ensure(quantity != null);
			return new XSDElem(key, def, quantity);
		}

		public virtual string getKey()
		{
			return key;
		}

		public virtual XSDDef getDef()
		{
			return def;
		}

		public virtual ElemQty getQuantity()
		{
			return quantity;
		}

		/// <summary>
		/// Copy-on-write: returns a new instance with only key replaced and leaves the receiver
		/// untouched.
		/// </summary>
		public virtual XSDElem setKey(string key)
		{
			SchemaException.ensure(key != null);
			return new XSDElem(key, def, quantity);
		}

		public virtual XSDElem setDef(XSDDef def)
		{
			SchemaException.ensure(def != null);
			return new XSDElem(key, def, quantity);
		}

		public virtual XSDElem setQuantity(ElemQty quantity)
		{
			SchemaException.ensure(quantity != null);
			return new XSDElem(key, def, quantity);
		}

		public override bool Equals(object obj)
		{
			return obj is XSDElem && eq((XSDElem)obj);
		}

		/// <summary>
		/// Null yields false and the same reference yields true. Otherwise key, def and quantity
		/// are compared in that order, and the first mismatch stops the chain.
		/// </summary>
		public virtual bool eq(XSDElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqKey(this, obj) && eqDef(this, obj) && eqQuantity(this, obj);
		}

		private static bool eqKey(XSDElem o1, XSDElem o2)
		{
			string @this = o1.getKey();
			string that = o2.getKey();
			return @this == null ? that == null : (that != null && @this.Equals(that));
		}

		/// <summary>
		/// Uses XSDDef.eq, so equality of definitions follows that type's own comparison.
		/// </summary>
		private static bool eqDef(XSDElem o1, XSDElem o2)
		{
			XSDDef @this = o1.getDef();
			XSDDef that = o2.getDef();
			return @this == null ? that == null : (that != null && @this.eq(that));
		}

		/// <summary>
		/// Uses ElemQty.eq for the same reason.
		/// </summary>
		private static bool eqQuantity(XSDElem o1, XSDElem o2)
		{
			ElemQty @this = o1.getQuantity();
			ElemQty that = o2.getQuantity();
			return @this == null ? that == null : (that != null && @this.eq(that));
		}

		/// <summary>
		/// Yields text such as {key=k, def=..., quantity=...}, with def and quantity rendered by
		/// their own ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("key=");
			sb.Append(getKey());
			sb.Append(", ");
			sb.Append("def=");
			sb.Append(getDef());
			sb.Append(", ");
			sb.Append("quantity=");
			sb.Append(getQuantity());
			sb.Append("}");
			return sb.ToString();
		}

		/// <summary>
		/// XORs TYPE_HASH with each field's hash plus a per-field constant. A result of exactly 0
		/// is replaced by TYPE_HASH so the cache check does not keep recomputing.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int value = TYPE_HASH;
				value ^= (key.GetHashCode() + 1227380495);
				value ^= (def.GetHashCode() + 1227373749);
				value ^= (quantity.GetHashCode() + 1510578651);
				this.hash = ((value != 0) ? value : TYPE_HASH);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		[JavaFlags(25)]
		public static XSDElem.Constr constructor()
		{
			return new XSDElem.Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builder for the schema runtime. Take a StructConstr from asUntyped, call nextFieldConstr
		/// for key, def and quantity in that order, call done, then dispose.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Next field index to hand out. next minus one is the field whose sub-constructor is
			/// still open.
			/// </summary>
			private int next;

			private bool isDone;

			private SimpleConstr keyConstrOrNull;

			private XSDDef.Constr defConstrOrNull;

			private ElemQty.Constr quantityConstrOrNull;

			private string keyVal;

			private XSDDef defVal;

			private ElemQty quantityVal;

			[JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				keyConstrOrNull = null;
				defConstrOrNull = null;
				quantityConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Works only after done has set isDone, and passes the collected values through
			/// create, so any null value fails there.
			/// </summary>
			public virtual XSDElem dispose()
			{
				SchemaException.ensure(isDone);
				return XSDElem.create(keyVal, defVal, quantityVal);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[Inner]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;

				/// <summary>
				/// Moves the value of the most recently handed-out sub-constructor into its slot
				/// and clears it. For example, at next 2, case 1 disposes the XSDDef constructor
				/// into defVal. At next 0, case -1 does nothing, and other values throw.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
					case 0:
						SchemaException.ensure(owner.keyConstrOrNull != null);
						owner.keyVal = owner.keyConstrOrNull.dispose().asString();
						owner.keyConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(owner.defConstrOrNull != null);
						owner.defVal = owner.defConstrOrNull.dispose();
						owner.defConstrOrNull = null;
						break;
					case 2:
						SchemaException.ensure(owner.quantityConstrOrNull != null);
						owner.quantityVal = owner.quantityConstrOrNull.dispose();
						owner.quantityConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					case -1:
						break;
					}
				}

				/// <summary>
				/// Closes the previous field, advances next, then opens the sub-constructor for the
				/// index it had. A fourth call throws after next has moved on.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int index = owner.next;
					owner.next = index + 1;
					switch (index)
					{
					case 0:
						owner.keyConstrOrNull = SimpleConstr.create();
						return new UntypedConstr(owner.keyConstrOrNull);
					case 1:
						owner.defConstrOrNull = XSDDef.constructor();
						return owner.defConstrOrNull.asUntyped();
					case 2:
						owner.quantityConstrOrNull = ElemQty.constructor();
						return owner.quantityConstrOrNull.asUntyped();
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// None of the three fields is optional, so this always ends in
				/// SchemaException.err() after closing the previous field and advancing next.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next = owner.next + 1;
					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires that all three fields were handed out and that done was not called
				/// before. Closing the quantity sub-constructor here fills quantityVal before
				/// dispose is allowed.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 3);
					disposePrevious();
					owner.isDone = true;
				}

				public FieldConstr(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[Inner]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private XSDElem owner;

			/// <summary>
			/// Index 0 wraps the key as a string SimpleVal, while def and quantity return their own
			/// traversers. Any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return new SchemaTraverser(SimpleVal.createString(owner.getKey()));
				case 1:
					return owner.getDef().traverser();
				case 2:
					return owner.getQuantity().traverser();
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field has a default, so this reports false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(XSDElem owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
