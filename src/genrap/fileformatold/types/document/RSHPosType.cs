 /*
  * Holds a three-way position kind (left, right or center) as an immutable value, with each kind
  * kept as one shared instance in a static field and handed out by the create methods. An integer
  * variant of 0, 1 or 2 decides every query, the string form, equality and the hash. Schema
  * traversal goes through VariantTraverserImpl, which reports the variant's name and has no value
  * to traverse. Building from a name goes through Constr: wrap it with asUntyped, choose one name
  * with untypedVariantConstr, call done, then take the instance with dispose.
  */
 using System;
 using schema.runtime.accessors.constructors;
 using schema.runtime.accessors.traversers;
 using schema.runtime.datatypes;

namespace genrap.fileformatold.types.document{
	
	public class RSHPosType : ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSHPosType));
		
		
		
		public const System.String TYPE_NAME = "RSHPosType";
		
		private const int TYPE_HASH = - 723264633;
		
		/// <summary>
		/// The constructor is private and only these three fields call it, so variant is always 0,
		/// 1 or 2 and each kind exists once; createLeft and the other create methods return these
		/// shared instances.
		/// </summary>
		private static readonly RSHPosType CONST_LEFT = new RSHPosType(0);
		
		private static readonly RSHPosType CONST_RIGHT = new RSHPosType(1);
		
		private static readonly RSHPosType CONST_CENTER = new RSHPosType(2);
		
		private readonly int variant;
		
		private RSHPosType(int variant)
		{
			this.variant = variant;
			return ;
		}
		
		public static RSHPosType createLeft()
		{
			return CONST_LEFT;
		}
		
		
		public static RSHPosType createRight()
		{
			return CONST_RIGHT;
		}
		
		
		public static RSHPosType createCenter()
		{
			return CONST_CENTER;
		}
		
		
		/// <summary>
		/// Checks that the variant is one of the three known values and throws through Err.errM
		/// otherwise; the branches themselves do nothing.
		/// </summary>
		public virtual void  match()
		{
			if (isLeft())
			{
			}
			else if (isRight())
			{
			}
			else if (isCenter())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		
		public virtual bool isLeft()
		{
			System.Int32 __parser_resultInt;
			var __parser_result = variant == 0;
			__parser_resultInt = (__parser_result?1:0);
			return (__parser_resultInt) != 0;
		}
		
		
		public virtual bool isRight()
		{
			System.Int32 __parser_resultInt;
			var __parser_result = variant == 1;
			__parser_resultInt = (__parser_result?1:0);
			return (__parser_resultInt) != 0;
		}
		
		
		public virtual bool isCenter()
		{
			System.Int32 __parser_resultInt;
			var __parser_result = variant == 2;
			__parser_resultInt = (__parser_result?1:0);
			return (__parser_resultInt) != 0;
		}
		
		
		/// <summary>
		/// Gives the same lowercase names that untypedVariantConstr accepts and getVariantName
		/// returns, so a name written out can be read back.
		/// </summary>
		public override System.String ToString()
		{
			if (isLeft())
			{
				return "left";
			}
			if (isRight())
			{
				return "right";
			}
			if (isCenter())
			{
				return "center";
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		
		/// <summary>
		/// Compares variant numbers, so a null argument gives false rather than throwing.
		/// </summary>
		public virtual bool eq(RSHPosType obj)
		{
			if (obj == null)
			{
				return false;
			}
			System.Int32 __parser_resultInt;

			bool parser_result = variant == obj.variant;
			__parser_resultInt = parser_result?1:0;
			return (__parser_resultInt) != 0;
		}
		
		
		public override bool Equals(System.Object obj)
		{
			System.Int32 __parser_resultInt;
			bool parser_result = obj is RSHPosType && eq((RSHPosType)obj);
			__parser_resultInt = parser_result?1:0;
			return (__parser_resultInt) != 0;
		}
		
		
		public override int GetHashCode()
		{
			// Parsed as ((variant * (variant - 79)) + 1601) ^ TYPE_HASH: left gives 0 + 1601 =
			// 1601, right gives 1 * -78 + 1601 = 1523 and center gives 2 * -77 + 1601 = 1447, each
			// XORed with TYPE_HASH, so the three kinds hash differently.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}

		public class VariantTraverserImpl : VariantTraverser 
		{

			/// <summary>
			/// Returns null because none of the three variants carries a value to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue() 
			{
				return null;
			}
			
			
			public virtual System.String getVariantName() 
			{
				if (this.owner.isLeft()) {
					return "left";
				}
				if (this.owner.isRight()) {
					return "right";
				}
				if (this.owner.isCenter()) {
					return "center";
				}
				throw schema.runtime.err.SchemaException.err();
			}
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private readonly RSHPosType owner;
			
			/// <summary>
			/// Calling GetType on a null reference throws NullReferenceException, so a null owner
			/// is rejected here rather than later in getVariantName.
			/// </summary>
			public VariantTraverserImpl(RSHPosType a)
			{
				this.owner = a;
				if (a == null) 
				{
					((object)a).GetType();
				}
			}
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		
		public class Constr
		{
			/// <summary>
			/// Index of the variant picked by name, or -1 while none has been chosen.
			/// </summary>
			private int chosen;
			
			private RSHPosType resultOrNull;
			
			public Constr()
			{
				this.chosen = - 1;
				this.resultOrNull = null;
			}
			
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}
			
			
			/// <summary>
			/// Requires done to have run; before that resultOrNull is null and ensure fails.
			/// </summary>
			public virtual RSHPosType dispose()
			{
				System.Int32 __parser_resultInt;
				var __parser_result = resultOrNull != null;
				__parser_resultInt = (__parser_result?1:0);
				schema.runtime.err.SchemaException.ensure((__parser_resultInt) != 0);
				return this.resultOrNull;
			}
			
			
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			
			public class VariantConstrImpl : VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private readonly RSHPosType.Constr owner;
				
				/// <summary>
				/// Always throws, since no variant here takes a nested value; names go through
				/// untypedVariantConstr instead.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
				
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					System.Int32 __parser_resultInt;
					// Only one variant may be chosen per constructor, so a second call fails this
					// check.
					var __parser_result = owner.chosen == - 1;
					__parser_resultInt = (__parser_result?1:0);
					schema.runtime.err.SchemaException.ensure((__parser_resultInt) != 0);
					// String.Equals compares ordinally and case-sensitively, so "Left" falls
					// through to the throw.
					if (System.String.Equals(variantName, "left"))
					{
						owner.chosen = 0;
					}
					else if (System.String.Equals(variantName, "right"))
					{
						owner.chosen = 1;
					}
					else if (System.String.Equals(variantName, "center"))
					{
						owner.chosen = 2;
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				
				
				public virtual void  done()
				{
					System.Int32 __parser_resultInt;
					var __parser_result = owner.resultOrNull == null;
					__parser_resultInt = (__parser_result?1:0);
					schema.runtime.err.SchemaException.ensure((__parser_resultInt) != 0);

						// If no name was chosen, chosen is still -1 and the default case throws;
						// the ensure above stops done from running twice.
						switch (owner.chosen)
						{
							case 0:  
								owner.resultOrNull = RSHPosType.createLeft();
								break;
							
							case 1:  
								owner.resultOrNull = RSHPosType.createRight();
								break;
							
							case 2:  
								owner.resultOrNull = RSHPosType.createCenter();
								break;
							
							default: 
								throw schema.runtime.err.SchemaException.err();
						}
				}
				
				public VariantConstrImpl(RSHPosType.Constr a)
				{
					this.owner = a;
					if (a == null) 
					{
						((object)a).GetType();
					}
				}
				
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
	}
}
