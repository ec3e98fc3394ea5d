/*
 * Closed set of five line styles, each a shared immutable instance holding a variant index from 0
 * to 4; callers obtain and test these instances rather than build new ones. The same index-to-name
 * mapping, none, solid, dotted, dashed, dotdash, appears in ToString, Traverser.getVariantName and
 * VariantConstrImpl.untypedVariantConstr, and the three must stay in step. Traverser reports only
 * a variant name with no payload. Constr rebuilds a style by receiving a name, then done, then
 * dispose, which hands back the matching shared instance.
 */
namespace genrap.fileformatold.types.@base
{
	
	using System;
	
	public class LineStyle : schema.runtime.datatypes.ImmObject
	{
		#region Static
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(LineStyle));
		public const System.String TYPE_NAME = "LineStyle";
		private const System.Int32 TYPE_HASH = 196834813;
		/// <summary>
		/// Single instances reused by every factory call and by Constr's done step, so the shown
		/// code creates no other LineStyle objects.
		/// </summary>
		private static readonly LineStyle CONST_NONE = new LineStyle(0);
		private static readonly LineStyle CONST_SOLID = new LineStyle(1);
		private static readonly LineStyle CONST_DOTTED = new LineStyle(2);
		private static readonly LineStyle CONST_DASHED = new LineStyle(3);
		private static readonly LineStyle CONST_DOTDASH = new LineStyle(4);

		public static LineStyle createNone()
		{
			return LineStyle.CONST_NONE;
		}
		
		public static LineStyle createSolid()
		{
			return LineStyle.CONST_SOLID;
		}
		
		public static LineStyle createDotted()
		{
			return LineStyle.CONST_DOTTED;
		}
		
		public static LineStyle createDashed()
		{
			return LineStyle.CONST_DASHED;
		}
		
		public static LineStyle createDotdash()
		{
			return LineStyle.CONST_DOTDASH;
		}
		
		#endregion
		
		/// <summary>
		/// Index 0 none, 1 solid, 2 dotted, 3 dashed, 4 dotdash; set only by the private
		/// constructor.
		/// </summary>
		private readonly System.Int32 variant;
		
		private LineStyle(System.Int32 variant)
		{
			this.variant = variant;
		}
		
		/// <summary>
		/// Tests the variant against each known case in turn; it throws only for an index outside 0
		/// to 4, which the shared instances never hold.
		/// </summary>
		public virtual void match()
		{
			{
				if (this.isNone())
					return ;
				if (this.isSolid())
					return ;
				if (this.isDotted())
					return ;
				if (this.isDashed())
					return ;
				if (!this.isDotdash())
					throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual System.Boolean isNone()
		{
			return this.variant == 0;
		}
		
		public virtual System.Boolean isSolid()
		{
			return this.variant == 1;
		}
		
		public virtual System.Boolean isDotted()
		{
			return this.variant == 2;
		}
		
		public virtual System.Boolean isDashed()
		{
			return this.variant == 3;
		}
		
		public virtual System.Boolean isDotdash()
		{
			return this.variant == 4;
		}
		
		public  override System.String ToString()
		{
			{
				if (this.isNone())
					return "none";
				if (this.isSolid())
					return "solid";
				if (this.isDotted())
					return "dotted";
				if (this.isDashed())
					return "dashed";
				if (this.isDotdash())
					return "dotdash";
				// Reached only for an index outside 0 to 4.
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual System.Boolean eq(LineStyle obj)
		{
			if (obj == null)
				return false;
			// Compares indices, not references.
			return this.variant == obj.variant;
		}
		
		public  override System.Boolean Equals(System.Object obj)
		{
			return (obj is LineStyle) && this.eq((LineStyle) obj);
		}
		
		public  override System.Int32 GetHashCode()
		{
			// Quadratic in the index, then xored with the type seed. Before the xor, indices 0 to
			// 4 give 1601, 1523, 1447, 1373 and 1301, so the five styles get distinct hashes.
			return (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;
		}
		
		public  virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new Traverser(this));
		}
		
		public new System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public  class Traverser : schema.runtime.accessors.traversers.VariantTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private LineStyle that;
			
			public Traverser(LineStyle that) : base()
			{
				this.that = that;
			}
			
			/// <summary>
			/// Variants carry no value, so there is nothing to traverse beneath the name.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				return null;
			}
			
			public virtual System.String getVariantName()
			{
				if (this.that.isNone())
					return "none";
				if (this.that.isSolid())
					return "solid";
				if (this.that.isDotted())
					return "dotted";
				if (this.that.isDashed())
					return "dashed";
				if (this.that.isDotdash())
					return "dotdash";
				throw schema.runtime.err.SchemaException.err();
			}
			
			public new System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public  override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public  class Constr
		{
			/// <summary>
			/// Stays -1 until a variant name is received; afterwards 0 to 4, with the same meaning
			/// as LineStyle.variant.
			/// </summary>
			private System.Int32 chosen;
			private LineStyle resultOrNull;
			
			public Constr()
			{
				this.chosen = - 1;
				this.resultOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
			}
			
			/// <summary>
			/// Valid only after VariantConstrImpl.done has stored the result.
			/// </summary>
			public virtual LineStyle dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
			
			public new System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public  override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				public VariantConstrImpl(LineStyle.Constr enclInstance)
				{
					InitBlock(enclInstance);
				}
				private void  InitBlock(LineStyle.Constr enclInstance)
				{
					this.enclInstance = enclInstance;
				}
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private LineStyle.Constr enclInstance;
				
				/// <summary>
				/// Always throws: no variant takes a value, so only the untyped form below is
				/// accepted.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					// A name may be given only once per builder. Matching is exact and
					// case-sensitive; an unknown name throws, and a null name fails at the first
					// Equals call.
					schema.runtime.err.SchemaException.ensure(this.enclInstance.chosen == - 1);
					if (variantName.Equals("none"))
					{
						this.enclInstance.chosen = 0;
					}
					else if (variantName.Equals("solid"))
					{
						this.enclInstance.chosen = 1;
					}
					else if (variantName.Equals("dotted"))
					{
						this.enclInstance.chosen = 2;
					}
					else if (variantName.Equals("dashed"))
					{
						this.enclInstance.chosen = 3;
					}
					else if (variantName.Equals("dotdash"))
					{
						this.enclInstance.chosen = 4;
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				
				public virtual void  done()
				{
					// Rejects a second call. If no name was received, chosen is still -1 and the
					// final branch throws; otherwise the index maps to its shared instance, for
					// example 3 to the dashed one.
					schema.runtime.err.SchemaException.ensure(this.enclInstance.resultOrNull == null);
					System.Int32 chosen = this.enclInstance.chosen;
					if (chosen == 0)
					{
						this.enclInstance.resultOrNull = LineStyle.createNone();
					}
					else if (chosen == 1)
					{
						this.enclInstance.resultOrNull = LineStyle.createSolid();
					}
					else if (chosen == 2)
					{
						this.enclInstance.resultOrNull = LineStyle.createDotted();
					}
					else if (chosen == 3)
					{
						this.enclInstance.resultOrNull = LineStyle.createDashed();
					}
					else if (chosen == 4)
					{
						this.enclInstance.resultOrNull = LineStyle.createDotdash();
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				public new System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				public  override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
	}
}
