/*
 * Defines ActionDef, an immutable tagged union whose value is a normal ActionType, a DynamicItem,
 * or a payload-free unknown variant. Factory methods build instances, and the is/as pairs let
 * callers test the variant and then read its payload. Equality and hashing combine the variant
 * number with the payload. The nested Constr lets a generic schema reader build a value step by
 * step: pick one variant, fill the child constructor, call done, then dispose.
 * VariantTraverserImpl gives the reverse path, reporting the variant name and a traverser for the
 * payload.
 */
namespace genrap.fileformat.ui
{
	
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ActionDef : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ActionDef));
		
		public const System.String TYPE_NAME = "ActionDef";
		
		private const int TYPE_HASH = - 2092729905;
		
		/// <summary>
		/// Cached hash code; zero means it has not been computed yet, so GetHashCode never stores
		/// zero as a result.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Shared instance returned by every createUnknownVariant call, because that variant
		/// carries no payload.
		/// </summary>
		private static readonly ActionDef CONST_UNKNOWNVARIANT = new ActionDef(2);
		
		/// <summary>
		/// Variant number: 0 is normal, 1 is dynamic and 2 is unknownVariant; the is, as, match,
		/// ToString, done and traverser methods all branch on these numbers.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Payload for variants 0 and 1, and null only for the unknown variant, because the payload
		/// constructor rejects null.
		/// </summary>
		private readonly System.Object value_Renamed;
		
		private ActionDef(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value_Renamed = null;
		}
		
		private ActionDef(int variant, System.Object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value_Renamed = value;
		}
		
		public static ActionDef createNormal(ActionType value)
		{
			return new ActionDef(0, value);
		}
		
		public static ActionDef createDynamic(DynamicItem value)
		{
			return new ActionDef(1, value);
		}
		
		public static ActionDef createUnknownVariant()
		{
			return ActionDef.CONST_UNKNOWNVARIANT;
		}
		
		public virtual bool isNormal()
		{
			return this.variant == 0?true:false;
		}
		
		/// <summary>
		/// The ensure call makes reading the wrong variant fail before the cast instead of
		/// returning a mistyped payload.
		/// </summary>
		public virtual ActionType asNormal()
		{
			schema.runtime.err.SchemaException.ensure(isNormal());
			return (ActionType) this.value_Renamed;
		}
		
		public virtual bool isDynamic()
		{
			return this.variant == 1?true:false;
		}
		
		public virtual DynamicItem asDynamic()
		{
			schema.runtime.err.SchemaException.ensure(isDynamic());
			return (DynamicItem) this.value_Renamed;
		}
		
		public virtual bool isUnknownVariant()
		{
			return this.variant == 2?true:false;
		}
		
		public virtual void  match()
		{
			if (isNormal())
			{
			}
			else if (isDynamic())
			{
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Reads the payload of the current variant without using it, so a variant number with no
		/// matching branch still reaches the error.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isNormal())
			{
				asNormal();
			}
			else if (isDynamic())
			{
				asDynamic();
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isNormal())
			{
				return new System.Text.StringBuilder().Append("normal(").Append(asNormal()).Append(")").ToString();
			}
			else if (isDynamic())
			{
				return new System.Text.StringBuilder().Append("dynamic(").Append(asDynamic()).Append(")").ToString();
			}
			else if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		/// <summary>
		/// Two values are equal when they have the same variant number and payloads that are equal
		/// by Equals; two unknown variants match because both payloads are null.
		/// </summary>
		public virtual bool eq(ActionDef obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			if (this.variant == obj.variant && (this.value_Renamed == null?obj.value_Renamed == null:(obj.value_Renamed != null && this.value_Renamed.Equals(obj.value_Renamed))))
			{
				return true;
			}
			return false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ActionDef && eq((ActionDef) obj)?true:false;
		}

		/// <summary>
		/// Example: a normal value starts from 0*(0-79)+1601 = 1601, a dynamic one from
		/// 1*(1-79)+1601 = 1523, and the unknown variant from 2*(2-79)+1601 = 1447. The start value
		/// is XORed with the payload's hash, or with TYPE_HASH when there is no payload.
		/// </summary>
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value_Renamed != null)
				{
					System.Object x = this.value_Renamed;
					h ^= x is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) x) : com.ms.vjsharp.lang.ObjectImpl.hashCode(x);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A computed value of zero is replaced by TYPE_HASH so that the zero test above
				// can still mean "not yet computed".
				this.hash = h != 0?h:TYPE_HASH;
			}
			return this.hash;
		}
		
		/// <summary>
		/// Wraps this value so generic schema code can read the variant name and walk into the
		/// payload.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new ActionDef.VariantTraverserImpl(this));
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public  virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			private ActionType.Constr normalConstr;
			private DynamicItem.Constr dynamicConstr;
			/// <summary>
			/// Holds -1 until a variant is picked, and then holds that variant's number, which done
			/// uses to choose the factory.
			/// </summary>
			private int chosen;
			private ActionDef resultOrNull;
			
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.normalConstr = null;
				this.dynamicConstr = null;
				this.chosen = - 1;
				this.resultOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new ActionDef.Constr.VariantConstrImpl(this));
			}
			
			/// <summary>
			/// Returns the built value, and fails if done has not run yet.
			/// </summary>
			public virtual ActionDef dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public  virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private ActionDef.Constr dus;
				
				/// <summary>
				/// Starts the normal or dynamic variant and returns the child's untyped constructor
				/// for the caller to fill. It fails if a variant was already picked or the name is
				/// unknown.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(this.dus.chosen == - 1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "normal"))
					{
						this.dus.chosen = 0;
						this.dus.normalConstr = ActionType.constructor();
						return this.dus.normalConstr.asUntyped();
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "dynamic"))
					{
						this.dus.chosen = 1;
						this.dus.dynamicConstr = DynamicItem.constructor();
						return this.dus.dynamicConstr.asUntyped();
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				
				/// <summary>
				/// Picks the variant that has no payload; only the name "unknownVariant" is
				/// accepted here.
				/// </summary>
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(this.dus.chosen == - 1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
					{
						this.dus.chosen = 2;
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				
				/// <summary>
				/// Builds the result from the chosen child's finished value. It fails if no variant
				/// was picked, because chosen is still -1, or if done was already called.
				/// </summary>
				public virtual void  done()
				{
					schema.runtime.err.SchemaException.ensure(this.dus.resultOrNull == null);
					switch (this.dus.chosen)
					{
						
						case 0: 
							this.dus.resultOrNull = ActionDef.createNormal(this.dus.normalConstr.dispose());
							break;
						
						case 1: 
							this.dus.resultOrNull = ActionDef.createDynamic(this.dus.dynamicConstr.dispose());
							break;
						
						case 2: 
							this.dus.resultOrNull = ActionDef.createUnknownVariant();
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}

				}

				public VariantConstrImpl(ActionDef.Constr a)
				{
					dus = a;
					if (a == null)
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}

				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public  virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private ActionDef dut;
			
			/// <summary>
			/// Returns the payload's own traverser, or null for the unknown variant because it has
			/// no payload to walk.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				if (this.dut.isNormal())
				{
					return this.dut.asNormal().traverser();
				}
				else if (this.dut.isDynamic())
				{
					return this.dut.asDynamic().traverser();
				}
				else if (this.dut.isUnknownVariant())
				{
					return null;
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}
			
			/// <summary>
			/// Returns the same names that typedVariantConstr and untypedVariantConstr accept, so a
			/// traversed value can be rebuilt through Constr.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (this.dut.isNormal())
				{
					return "normal";
				}
				else if (this.dut.isDynamic())
				{
					return "dynamic";
				}
				else if (this.dut.isUnknownVariant())
				{
					return "unknownVariant";
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}

			public VariantTraverserImpl(ActionDef a)
			{
				dut = a;
				if (a == null)
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public  virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
