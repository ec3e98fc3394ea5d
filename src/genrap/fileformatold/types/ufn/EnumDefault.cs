/*
 * Holds an immutable two-way choice: either no value (variant 0, payload null) or a string value
 * (variant 1). Instances come from createNone, which hands back one shared object, or from
 * createValue, or from the nested Constr. A schema-driven reader fills Constr by naming a variant
 * through VariantConstrImpl, then calls done, then dispose. VariantTraverserImpl goes the other
 * way, reporting the variant name and, for value, a string traverser over the payload.
 */
using System;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;


namespace genrap.fileformatold.types.ufn
{
	public partial class EnumDefault : System.Object, schema.runtime.datatypes.ImmObject
	{
		public readonly static Schema SCHEMA = 
			createDefaultSchema();
		public const System.String TYPE_NAME = "EnumDefault";
		
		private const int TYPE_HASH = - 693760544;
		
		/// <summary>
		/// Cached hash code where 0 means not computed yet, so GetHashCode never stores 0.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// The shared instance of this payload-free variant.
		/// </summary>
		private static readonly EnumDefault CONST_NONE = new EnumDefault(0);
		
		/// <summary>
		/// 0 for none and 1 for value; every test and switch in this file relies on these two
		/// numbers.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		
		private EnumDefault(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		private EnumDefault(int variant, System.Object value)
		{
			this.hash = 0;
			
			// A value variant must carry a payload, so null is rejected here. Only the none
			// variant, built by the other constructor, has a null value.
			SchemaException.ensure(value != null);
			
			this.variant = variant;
			this.value = value;
		}
		
		public static EnumDefault createNone()
		{
			return CONST_NONE;
		}
		
		public static EnumDefault createValue(System.String value)
		{
			return new EnumDefault(1, value);
		}
		
		public virtual bool isNone()
		{
			return variant == 0;
		}
		
		public virtual bool isValue()
		{
			return variant == 1;
		}
		
		public virtual System.String asValue()
		{
			// On the none variant this throws instead of returning null.
			SchemaException.ensure(isValue());
			return (System.String) value;
		}
		
		/// <summary>
		/// Throws through Err.errM for a variant number other than the two known ones. For either
		/// known variant it does nothing.
		/// </summary>
		public virtual void  match()
		{
			if (isNone())
			{
				return ;
			}
			if (isValue())
			{
				return ;
			}
			throw Err.errM(this);
		}
		
		public virtual void  matchUnpack()
		{
			if (isNone())
			{
				return ;
			}
			else if (isValue())
			{
				System.String __value;
				__value = asValue();
				return ;
			}
			throw Err.errM(this);
		}
		
		public override System.String ToString()
		{
			if (isNone())
			{
				return "none";
			}
			if (isValue())
			{
				return "value(" + asValue() + ")";
			}
			throw SchemaException.err();
		}
		
		public virtual bool eq(EnumDefault obj)
		{
			if (((System.Object) obj == null))
			{
				return false;
			}
			if (((System.Object) this == (System.Object) obj))
			{
				return true;
			}
			// Instances are equal when their variant numbers match and their payloads are both
			// null or equal by Equals. Two createValue calls with equal strings therefore compare
			// equal even though they are distinct objects.
			return(this.variant == obj.variant) && (((object) this.value == null)?((object) obj.value == null):this.value.Equals(obj.value));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is EnumDefault && eq((EnumDefault) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds from the variant alone: none gives 0 * (0 - 79) + 1601 = 1601, and value
				// gives 1 * (1 - 79) + 1601 = 1523.
				int __hash = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					System.Object __value = this.value;
					__hash = __hash ^ ((__value is System.String)?((System.String) __value).GetHashCode():__value.GetHashCode());
				}
				else
				{
					__hash = __hash ^ TYPE_HASH;
				}
				// A zero result would look uncomputed on the next call, so it is replaced by
				// TYPE_HASH to keep the cache working.
				this.hash = (__hash != 0)?__hash:TYPE_HASH;
			}
			return this.hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		public class Constr
		{
			private SimpleConstr valueConstr;
			/// <summary>
			/// Stays -1 until a variant is chosen, then becomes 0 for none or 1 for value, matching
			/// the variant numbers of EnumDefault.
			/// </summary>
			private int chosen;
			private EnumDefault resultOrNull;
			
			public Constr()
			{
                valueConstr = null;
                chosen = - 1;
				resultOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}
			
			public virtual EnumDefault dispose()
			{
				// Works only after done has run on the VariantConstrImpl; before that the result
				// is still null and this throws.
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			
			public override System.String ToString()
			{
                return this.GetType().FullName + '@' + this.GetHashCode().ToString("x");
			}
			
            public object MemberwiseClone()
            {
                return base.MemberwiseClone();
            }
			
			public class VariantConstrImpl : System.Object, VariantConstr
			{
				private EnumDefault.Constr owner;
				
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					// Only one variant may be chosen per constructor, so a second call, typed or
					// untyped, fails here.
					SchemaException.ensure(owner.chosen == - 1);
					
					// Only value carries a payload, so it is the only name accepted on this typed
					// path. Its string goes into a child SimpleConstr that done reads back.
					if ((variantName.Equals("value")))
					{
						owner.chosen = 1;
						owner.valueConstr = SimpleConstr.create();
						return new UntypedConstr(owner.valueConstr);
					}
					
					throw SchemaException.err();
				}
				
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(owner.chosen == - 1);
					
					// none has no payload, so it is chosen through this untyped path and needs no
					// child constructor.
					if ((variantName.Equals("none")))
					{
						owner.chosen = 0;
						return ;
					}
					
					throw SchemaException.err();
				}
				
				public virtual void  done()
				{
					// done may run only once. If no variant was chosen, chosen is still -1 and the
					// default branch throws.
					SchemaException.ensure(owner.resultOrNull == null);
					
					switch (owner.chosen)
					{
						
						case 0: 
							owner.resultOrNull = EnumDefault.createNone();
							break;
						
						case 1: 
							// Disposing the child constructor yields the string it was given,
							// which becomes the payload.
							owner.resultOrNull = EnumDefault.createValue(owner.valueConstr.dispose().asString());
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public VariantConstrImpl(EnumDefault.Constr owner)
				{
					this.owner = owner;
				}
				
				public object MemberwiseClone()
				{
				    return base.MemberwiseClone();
				}
				
				public override System.String ToString()
				{
				    return GetType().FullName + '@' + this.GetHashCode().ToString("x");
				}
				
			}
		}
		
		public class VariantTraverserImpl : System.Object, VariantTraverser
		{
			private EnumDefault target;
			
			/// <summary>
			/// Returns null for none, which has no payload to walk, and a string traverser over the
			/// payload for value.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (target.isNone())
				{
					return null;
				}
				if (target.isValue())
				{
					return new SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(target.asValue()));
				}
				throw SchemaException.err();
			}
			
			public virtual System.String getVariantName()
			{
				if (target.isNone())
				{
					return "none";
				}
				if (target.isValue())
				{
					return "value";
				}
				throw SchemaException.err();
			}
			
			public VariantTraverserImpl(EnumDefault target)
			{
				this.target = target;
			}
			
			public object MemberwiseClone()
			{
			    return base.MemberwiseClone();
			}
			
			public override System.String ToString()
			{
			    return GetType().FullName + '@' + this.GetHashCode().ToString("x");
			}
			
		}
	}
}
