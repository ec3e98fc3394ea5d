using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

/*** This file is generated, do not edit ! ***/

namespace ZennoRio.ds
{
	// ------------------------------- Product -------------------------------

	public class Product : SchemaTraverser, schema.runtime.datatypes.ImmObject
	{

		/*** Schema of Product ***/

		public static readonly schema.runtime.types.Schema SCHEMA = MetaSchemaDatasource.SCHEMA;

		public const string TYPE_NAME = "Product";

		private int hash = 0;

		private readonly int id;

		private readonly System.String name;

		private readonly System.String mu;

		private readonly double netPrice;

		private readonly double vatRate;

		private Product(int id, System.String name, System.String mu, double netPrice, double vatRate)
		{
			this.hash = 0;
			this.id = id;
			this.name = name;
			this.mu = mu;
			this.netPrice = netPrice;
			this.vatRate = vatRate;
		}

		public static Product create(int id, System.String name, System.String mu, double netPrice, double vatRate)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(mu != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new Product(id, name, mu, netPrice, vatRate);
		}

		public virtual int getId()
		{
			int r = id;
			return r;
		}

		public virtual System.String getName()
		{
			return name;
		}

		public virtual System.String getMu()
		{
			return mu;
		}

		public virtual double getNetPrice()
		{
			double r = netPrice;
			return r;
		}

		public virtual double getVatRate()
		{
			double r = vatRate;
			return r;
		}

		public virtual Product setId(int id)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Product(id, name, mu, netPrice, vatRate);
		}

		public virtual Product setName(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			return new Product(id, name, mu, netPrice, vatRate);
		}

		public virtual Product setMu(System.String mu)
		{
			schema.runtime.err.SchemaException.ensure(mu != null);
			return new Product(id, name, mu, netPrice, vatRate);
		}

		public virtual Product setNetPrice(double netPrice)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Product(id, name, mu, netPrice, vatRate);
		}

		public virtual Product setVatRate(double vatRate)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Product(id, name, mu, netPrice, vatRate);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is Product ? eq((Product)obj) : false;
		}

		public virtual bool eq(Product obj)
		{
			bool r;
			if (obj == null)
			{
				r = false;
			}
			else if ((object)this == obj)
			{
				r = true;
			}
			else
			{
				r = eqId(this, obj) && eqName(this, obj) && eqMu(this, obj) && eqNetPrice(this, obj) && eqVatRate(this, obj);
			}
			return r;
		}

		private static bool eqId(Product o1, Product o2)
		{
			int v1 = o1.getId();
			int v2 = o2.getId();
			return v1 == v2;
		}

		private static bool eqName(Product o1, Product o2)
		{
			System.String v1 = o1.getName();
			System.String v2 = o2.getName();
			return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, v2);
		}

		private static bool eqMu(Product o1, Product o2)
		{
			System.String v1 = o1.getMu();
			System.String v2 = o2.getMu();
			return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, v2);
		}

		private static bool eqNetPrice(Product o1, Product o2)
		{
			double v1 = o1.getNetPrice();
			double v2 = o2.getNetPrice();
			return v1 == v2;
		}

		private static bool eqVatRate(Product o1, Product o2)
		{
			double v1 = o1.getVatRate();
			double v2 = o2.getVatRate();
			return v1 == v2;
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("{");
			b.Append("id=");
			b.Append(Convert.ToString(getId()));
			b.Append(", ");
			b.Append("name=");
			b.Append(getName());
			b.Append(", ");
			b.Append("mu=");
			b.Append(getMu());
			b.Append(", ");
			b.Append("netPrice=");
			b.Append(java.lang.Double.toString(getNetPrice()));
			b.Append(", ");
			b.Append("vatRate=");
			b.Append(java.lang.Double.toString(getVatRate()));
			b.Append("}");
			return b.ToString();
		}
		private const int TYPE_HASH = 1355179215;

		public override int GetHashCode()
		{

			if (this.hash == 0)
			{
				int tmp = TYPE_HASH;
				tmp = tmp ^ (id + -1345880469);
				tmp = tmp ^ (StringImpl.hashCode(name) + -605825061);
				tmp = tmp ^ (StringImpl.hashCode(mu) + -1345880328);
				tmp = tmp ^ ((Utilities.doubleToInt(netPrice) ^ Utilities.doubleToInt(netPrice * -2.147483648e+09)) + -221853956);
				tmp = tmp ^ ((Utilities.doubleToInt(vatRate) ^ Utilities.doubleToInt(vatRate * -2.147483648e+09)) + 2129243225);
				this.hash = tmp != 0 ? tmp : TYPE_HASH;
			}

			int result = this.hash;
			return result;
		}

		
		public override bool schemaIsStruct()
		{
			return true;
		}

		public override StructTraverser schemaStructTrav()
		{
			return new Traverser(this);
		}

		/*** Internal Constructor of Product ***/

		public static Product.Constr constructor()
		{
			return new Product.Constr();
		}

		public class Constr
		{
			private int next;

			private bool isDone;

			private SimpleConstr idConstrOrNull;

			private SimpleConstr nameConstrOrNull;

			private SimpleConstr muConstrOrNull;

			private SimpleConstr netPriceConstrOrNull;

			private SimpleConstr vatRateConstrOrNull;

			private int idVal;

			private System.String nameVal;

			private System.String muVal;

			private double netPriceVal;

			private double vatRateVal;

			public Constr()
			{
				next = 0;
				isDone = false;
				idConstrOrNull = null;
				nameConstrOrNull = null;
				muConstrOrNull = null;
				netPriceConstrOrNull = null;
				vatRateConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new UntypedStructConstr(this));
			}



			/*** Disposer ***/

			public virtual Product dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return Product.create(idVal, nameVal, muVal, netPriceVal, vatRateVal);
			}

			public class UntypedStructConstr : StructConstr
			{
				private Product.Constr owner;

				public UntypedStructConstr(Product.Constr owner)
				{
					this.owner = owner;
				}

				private void disposePrevious()
				{
					int i = owner.next - 1;
					switch (i)
					{
						case -1:  {
							break;
						}
						case 0: 
						{
							schema.runtime.err.SchemaException.errN(owner.idConstrOrNull);
							owner.idVal = owner.idConstrOrNull.dispose().asInt();
							owner.idConstrOrNull = null;
							break;
						}
						case 1: 
						{
							schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
							owner.nameVal = owner.nameConstrOrNull.dispose().asString();
							owner.nameConstrOrNull = null;
							break;
						}
						case 2: 
						{
							schema.runtime.err.SchemaException.errN(owner.muConstrOrNull);
							owner.muVal = owner.muConstrOrNull.dispose().asString();
							owner.muConstrOrNull = null;
							break;
						}
						case 3: 
						{
							schema.runtime.err.SchemaException.errN(owner.netPriceConstrOrNull);
							owner.netPriceVal = owner.netPriceConstrOrNull.dispose().asDouble();
							owner.netPriceConstrOrNull = null;
							break;
						}
						case 4: 
						{
							schema.runtime.err.SchemaException.errN(owner.vatRateConstrOrNull);
							owner.vatRateVal = owner.vatRateConstrOrNull.dispose().asDouble();
							owner.vatRateConstrOrNull = null;
							break;
						}
						default: 
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int 
					_sT_switch_expr_114
					 = owner.next++
					;
					switch(
					_sT_switch_expr_114

					)
					{
						case 0:
						{
							owner.idConstrOrNull = SimpleConstr.create();
							UntypedConstr result;
							result = new UntypedConstr(owner.idConstrOrNull);
							return result;
						}
						case 1:
						{
							owner.nameConstrOrNull = SimpleConstr.create();
							UntypedConstr result;
							result = new UntypedConstr(owner.nameConstrOrNull);
							return result;
						}
						case 2:
						{
							owner.muConstrOrNull = SimpleConstr.create();
							UntypedConstr result;
							result = new UntypedConstr(owner.muConstrOrNull);
							return result;
						}
						case 3:
						{
							owner.netPriceConstrOrNull = SimpleConstr.create();
							UntypedConstr result;
							result = new UntypedConstr(owner.netPriceConstrOrNull);
							return result;
						}
						case 4:
						{
							owner.vatRateConstrOrNull = SimpleConstr.create();
							UntypedConstr result;
							result = new UntypedConstr(owner.vatRateConstrOrNull);
							return result;
						}
					}
					throw schema.runtime.err.SchemaException.err();
				}

				public virtual void skipNextOptField()
				{
					disposePrevious();
					int 
					_sT_switch_expr_57
					 = owner.next++
					;
					switch(
					_sT_switch_expr_57

					)
					{
						case 0:
						{
							throw schema.runtime.err.SchemaException.err();
						}
						case 1:
						{
							throw schema.runtime.err.SchemaException.err();
						}
						case 2:
						{
							throw schema.runtime.err.SchemaException.err();
						}
						case 3:
						{
							throw schema.runtime.err.SchemaException.err();
						}
						case 4:
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
					throw schema.runtime.err.SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}

				
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(owner.isDone == false);
					schema.runtime.err.SchemaException.ensure(owner.next == 5);
					disposePrevious();
					owner.isDone = true;
				}
			}
		}

		/*** For internal use ***/

		public class Traverser : StructTraverser
		{
			private Product product;

			public Traverser(Product product)
			{
				this.product = product;
			}

			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int 
				_sT_select_expr
				 = fieldIndex
				;
				switch(
				_sT_select_expr

				)
				{
					case 0:
					{
						SchemaTraverser result;
						result = new IdTraverser(this);
						return result;
					}
					case 1:
					{
						SchemaTraverser result;
						result = new NameTraverser(this);
						return result;
					}
					case 2:
					{
						SchemaTraverser result;
						result = new MuTraverser(this);
						return result;
					}
					case 3:
					{
						SchemaTraverser result;
						result = new NetPriceTraverser(this);
						return result;
					}
					case 4:
					{
						SchemaTraverser result;
						result = new VatRateTraverser(this);
						return result;
					}
				}
				throw schema.runtime.err.SchemaException.err();
			}

			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public class IdTraverser : SchemaTraverser
			{
				private Product.Traverser parent;

				public IdTraverser(Product.Traverser parent)
				{
					this.parent = parent;
				}

				public override SimpleVal schemaSimpleTrav()
				{
					return SimpleVal.createInt(parent.product.getId());
				}

				public override bool schemaIsSimple()
				{
					return true;
				}
			}

			public class NameTraverser : SchemaTraverser
			{
				private Product.Traverser parent;

				public NameTraverser(Product.Traverser parent)
				{
					this.parent = parent;
				}

				public override SimpleVal schemaSimpleTrav()
				{
					return SimpleVal.createString(parent.product.getName());
				}

				public override bool schemaIsSimple()
				{
					return true;
				}
			}

			public class MuTraverser : SchemaTraverser
			{
				private Product.Traverser parent;

				public MuTraverser(Product.Traverser parent)
				{
					this.parent = parent;
				}

				public override SimpleVal schemaSimpleTrav()
				{
					return SimpleVal.createString(parent.product.getMu());
				}

				public override bool schemaIsSimple()
				{
					return true;
				}
			}

			public class NetPriceTraverser : SchemaTraverser
			{
				private Product.Traverser parent;

				public NetPriceTraverser(Product.Traverser parent)
				{
					this.parent = parent;
				}

				public override SimpleVal schemaSimpleTrav()
				{
					return SimpleVal.createDouble(parent.product.getNetPrice());
				}

				public override bool schemaIsSimple()
				{
					return true;
				}
			}

			public class VatRateTraverser : SchemaTraverser
			{
				private Product.Traverser parent;

				public VatRateTraverser(Product.Traverser parent)
				{
					this.parent = parent;
				}

				public override SimpleVal schemaSimpleTrav()
				{
					return SimpleVal.createDouble(parent.product.getVatRate());
				}

				public override bool schemaIsSimple()
				{
					return true;
				}
			}
		}

	} // Product <datatype>

}
