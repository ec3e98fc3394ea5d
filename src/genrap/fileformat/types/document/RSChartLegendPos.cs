/*
 * Models a chart legend position as an immutable value with exactly five variants: right, left,
 * bottom, top and unknownVariant. Each variant is one shared static instance that holds an integer
 * tag from 0 to 4. The create methods, the is-tests, ToString, equality and hashing all read that
 * tag. The nested ValueTraverser exposes the value to generic schema traversal by variant name.
 * The nested Constr rebuilds a value from a variant name in two steps: name the variant, then call
 * done before dispose.
 */
using System;
using schema;

namespace genrap.fileformat.types.document
{
	/// <summary> <b>Type Definition </b><p/> RSChartLegendPos is stored within:
	/// <code><ul>
	///      <li> schema: Document
	///      <li> global name: document::RSChartLegendPos
	///  </ul></code>
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartLegendPos : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Read-only adapter that lets generic schema traversal walk a legend position by asking
		/// only for its variant name.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute()]
		public class ValueTraverser : schema.runtime.accessors.traversers.VariantTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RSChartLegendPos owner;
			/// <summary>
			/// No variant carries a payload, so there is never a nested value to traverse.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				return null;
			}
			
			/// <summary>
			/// Gives the same name as the owner's ToString, and the same names that
			/// ValueConstr.untypedVariantConstr accepts, so a traverse-and-rebuild round trip keeps
			/// the variant.
			/// </summary>
			public virtual string getVariantName()
			{
				if (owner.isRight())
				{
					return "right";
				}
				else if (owner.isLeft())
				{
					return "left";
				}
				else if (owner.isBottom())
				{
					return "bottom";
				}
				else if (owner.isTop())
				{
					return "top";
				}
				else if (owner.isUnknownVariant())
				{
					return "unknownVariant";
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}
			
			public ValueTraverser(RSChartLegendPos outer)
			{
				this.owner = outer;
				if (outer == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
				}
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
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
		/// <summary>
		/// Private so that the five static constants are the only instances; the create methods
		/// hand these out instead of allocating.
		/// </summary>
		private RSChartLegendPos(int variant)
		{
			this.variant = variant;
		}
		/// <summary>
		/// Returns the shared instance, so any two results for the same variant are the same
		/// object.
		/// </summary>
		public static RSChartLegendPos createRight()
		{
			return CONST_RIGHT;
		}
		public static RSChartLegendPos createLeft()
		{
			return CONST_LEFT;
		}
		public static RSChartLegendPos createBottom()
		{
			return CONST_BOTTOM;
		}
		public static RSChartLegendPos createTop()
		{
			return CONST_TOP;
		}
		public static RSChartLegendPos createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		/// <summary>
		/// Only a tag outside 0 to 4 reaches the throw, and the five constants never hold such a
		/// tag.
		/// </summary>
		public virtual void  match()
		{
			if (isRight())
			{
				return;
			}
			else if (isLeft())
			{
				return;
			}
			else if (isBottom())
			{
				return;
			}
			else if (isTop())
			{
				return;
			}
			else if (isUnknownVariant())
			{
				return;
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Each is-test compares the tag with one fixed number: right 0, left 1, bottom 2, top 3,
		/// unknownVariant 4.
		/// </summary>
		public virtual bool isRight()
		{
			return this.variant == 0?true:false;
		}
		
		public virtual bool isLeft()
		{
			return this.variant == 1?true:false;
		}
		
		public virtual bool isBottom()
		{
			return this.variant == 2?true:false;
		}
		
		public virtual bool isTop()
		{
			return this.variant == 3?true:false;
		}
		
		public virtual bool isUnknownVariant()
		{
			return this.variant == 4?true:false;
		}
		
		public override System.String ToString()
		{
			if (isRight())
			{
				return "right";
			}
			else if (isLeft())
			{
				return "left";
			}
			else if (isBottom())
			{
				return "bottom";
			}
			else if (isTop())
			{
				return "top";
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
		/// Compares tags rather than references; a null argument gives false instead of throwing.
		/// </summary>
		public virtual bool eq(RSChartLegendPos obj)
		{
			if (obj == null)
			{
				return false;
			}
			return this.variant == obj.variant?true:false;
		}
		
		/// <summary>
		/// Any object that is not an RSChartLegendPos, null included, compares unequal.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (obj is RSChartLegendPos) && eq((RSChartLegendPos) obj)?true:false;
		}
		
		/// <summary>
		/// Addition binds tighter than XOR, so this is (v*(v-79)+1601) XOR TYPE_HASH; for bottom
		/// (v=2), 2*(-77)+1601 = 1447 before the XOR, and for right (v=0) it is 1601.
		/// </summary>
		public override int GetHashCode()
		{
			return this.variant * (this.variant - 79) + 1601 ^ RSChartLegendPos.TYPE_HASH;
		}
		
		/// <summary>
		/// Wraps a new ValueTraverser bound to this instance in the generic SchemaTraverser.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new RSChartLegendPos.ValueTraverser(this));
		}
		/// <summary>
		/// Each call returns a fresh builder, because Constr keeps state and is good for one value
		/// only.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static RSChartLegendPos.Constr constructor()
		{
			return new RSChartLegendPos.Constr();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary> <b>Constructor of RSChartLegendPos</b></summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Receives the variant name from a generic schema constructor and records it in the
			/// owning Constr.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[com.ms.vjsharp.cor.InnerAttribute()]
			public class ValueConstr : schema.runtime.accessors.constructors.VariantConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private RSChartLegendPos.Constr owner;
				/// <summary>
				/// Always throws, because no variant of this type carries a typed payload.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
				{
					throw schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// The ensure allows only one variant choice per builder; a second call, or a name
				/// outside the five accepted ones, throws.
				/// </summary>
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(this.owner.chosen == - 1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "right"))
					{
						this.owner.chosen = 0;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "left"))
					{
						this.owner.chosen = 1;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "bottom"))
					{
						this.owner.chosen = 2;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "top"))
					{
						this.owner.chosen = 3;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
					{
						this.owner.chosen = 4;
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				/// <summary>
				/// Turns the recorded tag into the matching shared constant; calling it twice fails
				/// the null check.
				/// </summary>
				public virtual void  done()
				{
					schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen)
					{
						case 0: 
							this.owner.resultOrNull = RSChartLegendPos.createRight();
							break;
						
						case 1: 
							this.owner.resultOrNull = RSChartLegendPos.createLeft();
							break;
						
						case 2: 
							this.owner.resultOrNull = RSChartLegendPos.createBottom();
							break;
						
						case 3: 
							this.owner.resultOrNull = RSChartLegendPos.createTop();
							break;
						
						case 4: 
							this.owner.resultOrNull = RSChartLegendPos.createUnknownVariant();
							break;
						
						// Reached when done runs before any variant was chosen, since chosen is
						// still -1.
						default: 
							throw schema.runtime.err.SchemaException.err();
					}
				}
				public ValueConstr(RSChartLegendPos.Constr outer)
				{
					this.owner = outer;
					if (outer == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
					}
				}
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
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
			
			/// <summary>
			/// Tag of the chosen variant, 0 to 4, or -1 while nothing has been chosen.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Stays null until done runs; dispose relies on it being set.
			/// </summary>
			private RSChartLegendPos resultOrNull;
			
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.chosen = - 1;
				this.resultOrNull = null;
			}
			
			/// <summary>
			/// Each call wraps a new ValueConstr, and every one of them writes to this same
			/// builder's state.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new RSChartLegendPos.Constr.ValueConstr(this));
			}
			
			/// <summary>
			/// Must follow done; otherwise the ensure fails.
			/// </summary>
			public virtual RSChartLegendPos dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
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
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSChartLegendPos));
		public const System.String TYPE_NAME = "RSChartLegendPos";
		/// <summary>
		/// Mixed into every hash code so that this type's hashes differ from those of other types
		/// with equal tags.
		/// </summary>
		private const System.Int32 TYPE_HASH = 1240543594;
		/// <summary>
		/// These five instances are the only values of the type, one for each tag.
		/// </summary>
		private static readonly RSChartLegendPos CONST_RIGHT = new RSChartLegendPos(0);
		private static readonly RSChartLegendPos CONST_LEFT = new RSChartLegendPos(1);
		private static readonly RSChartLegendPos CONST_BOTTOM = new RSChartLegendPos(2);
		private static readonly RSChartLegendPos CONST_TOP = new RSChartLegendPos(3);
		private static readonly RSChartLegendPos CONST_UNKNOWNVARIANT = new RSChartLegendPos(4);
		
		/// <summary>
		/// The tag that the is-tests, eq, ToString and GetHashCode read.
		/// </summary>
		private readonly int variant;
	}
}
