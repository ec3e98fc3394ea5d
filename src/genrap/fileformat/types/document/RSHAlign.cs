/*
 * Represents horizontal alignment as one of four shared instances (left, center, right,
 * unknownVariant), told apart by an integer variant from 0 to 3. The create methods return those
 * shared instances. Constr rebuilds one from a variant name given to untypedVariantConstr,
 * followed by done and dispose. VariantNameTraverser reports the name of an existing value. Both
 * use the same four names, which also match ToString, so a value read out by name can be rebuilt
 * from that name.
 */
using System;
using java.lang;

namespace genrap.fileformat.types.document
{
	using com.ms.vjsharp.lang;
	
	using Stack = java.util.Stack;
	using Err = ocean.common.Err;
	using Schema = schema.runtime.types.Schema;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SchemaException = schema.runtime.err.SchemaException;
	using VariantConstr = schema.runtime.accessors.constructors.VariantConstr;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;
	
	public class RSHAlign:ImmObject
	{
		
		public static readonly Schema SCHEMA = new Schema(typeof(RSHAlign));
		
		public const System.String TYPE_NAME = "RSHAlign";
		private const int TYPE_HASH = - 345429730;
		
		/// <summary>
		/// The constructor is private and only these four instances are created, so the variant
		/// field only ever holds 0 to 3.
		/// </summary>
		private static readonly RSHAlign CONST_LEFT = new RSHAlign(0);
		private static readonly RSHAlign CONST_CENTER = new RSHAlign(1);
		private static readonly RSHAlign CONST_RIGHT = new RSHAlign(2);
		private static readonly RSHAlign CONST_UNKNOWNVARIANT = new RSHAlign(3);
		
		private readonly int variant;
		private RSHAlign(int variant) : base()
		{
			this.variant = variant;
		}
		
		public static RSHAlign createLeft()
		{
			return CONST_LEFT;
		}
		public static RSHAlign createCenter()
		{
			return CONST_CENTER;
		}
		public static RSHAlign createRight()
		{
			return CONST_RIGHT;
		}
		public static RSHAlign createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		
		/// <summary>
		/// Each branch is empty. Since variant is always 0 to 3, the final throw cannot be reached
		/// from these instances.
		/// </summary>
		public virtual void  match()
		{
			if (isLeft())
			{
			}
			else if (isCenter())
			{
			}
			else if (isRight())
			{
			}
			else if (isUnknownVariant())
			{
			}
			else
				throw Err.errM(this);
		}
		public virtual bool isLeft()
		{
			return variant == 0;
		}
		public virtual bool isCenter()
		{
			return variant == 1;
		}
		public virtual bool isRight()
		{
			return variant == 2;
		}
		public virtual bool isUnknownVariant()
		{
			return variant == 3;
		}
		
		public override System.String ToString()
		{
			if (isLeft())
			{
				return "left";
			}
			if (isCenter())
			{
				return "center";
			}
			if (isRight())
			{
				return "right";
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}
		/// <summary>
		/// Compares variant numbers rather than references, although the create methods already
		/// return shared instances.
		/// </summary>
		public virtual bool eq(RSHAlign obj)
		{
			if (obj == null)
			{
				return false;
			}
			return variant == obj.variant;
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is RSHAlign && eq((RSHAlign) obj));
		}
		
		public override int GetHashCode()
		{
			// Evaluates as (variant*(variant-79)+1601) ^ TYPE_HASH. Variants 0 to 3 give 1601,
			// 1523, 1447 and 1373 before the XOR, so all four hashes differ.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantNameTraverser(this));
		}
		public static Constr constructor()
		{
			return new Constr();
		}
		/// <summary>
		/// chosen is -1 until a name is picked. resultOrNull stays null until VariantSelector.done
		/// maps chosen to an instance.
		/// </summary>
		public class Constr
		{
			private int chosen;
			private RSHAlign resultOrNull;
			public Constr() : base()
			{
				chosen = - 1;
				resultOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantSelector(this));
			}
			public virtual RSHAlign dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			public class VariantSelector:VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]private Constr owner;
				/// <summary>
				/// No variant carries a value, so asking for a constructor of a variant's contents
				/// always fails.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					throw SchemaException.err();
				}
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					// A variant name may be chosen only once; a second call, or an unrecognised
					// name, throws.
					SchemaException.ensure(owner.chosen == - 1);
					if (StringImpl.equals(variantName, "left"))
					{
						owner.chosen = 0;
					}
					else if (StringImpl.equals(variantName, "center"))
					{
						owner.chosen = 1;
					}
					else if (StringImpl.equals(variantName, "right"))
					{
						owner.chosen = 2;
					}
					else if (StringImpl.equals(variantName, "unknownVariant"))
					{
						owner.chosen = 3;
					}
					else
						throw SchemaException.err();
				}
				/// <summary>
				/// May run only once. If no name was chosen, chosen is still -1, falls to default
				/// and throws.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						
						case 0:  {
							owner.resultOrNull = RSHAlign.createLeft();
							return ;
						}
						
						case 1:  {
							owner.resultOrNull = RSHAlign.createCenter();
							return ;
						}
						
						case 2:  {
							owner.resultOrNull = RSHAlign.createRight();
							return ;
						}
						
						case 3:  {
							owner.resultOrNull = RSHAlign.createUnknownVariant();
							return ;
						}
						
						default: 
							break;
						
					}
					throw SchemaException.err();
				}
				public VariantSelector(Constr a) : base()
				{
					owner = a;
					if ((System.Object)a == null)
						ObjectImpl.getClass(a);
				}
				
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		public class VariantNameTraverser:VariantTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]private RSHAlign target;
			/// <summary>
			/// Returns null because no variant carries a value to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}
			public virtual System.String getVariantName()
			{
				if (target.isLeft())
				{
					return "left";
				}
				if (target.isCenter())
				{
					return "center";
				}
				if (target.isRight())
				{
					return "right";
				}
				if (target.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}
			public VariantNameTraverser(RSHAlign a) : base()
			{
				target = a;
				if ((System.Object)a == null)
					ObjectImpl.getClass(a);
			}
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
