/*
 * Models a closed choice among ten cell alignment values, nine grid positions plus an unknown
 * variant, as immutable objects, one shared instance per variant identified by an int index 0 to
 * 9. Values are built either directly through the static create methods or through the Constr
 * builder. The builder takes the chosen variant's name, records its index, then maps that index to
 * the shared instance once done is called. Reading runs the other way: ToString and
 * VariantTraverserImpl turn the index back into the same variant names the builder accepts.
 * Equality and hashing depend only on the index.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.ui
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CellAlignmentAction : ImmObject
	{
		/// <summary>
		/// Schema descriptor tying this type to its schema file; the strings are passed through as
		/// given.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema("4.0.10910", "faf7668b-7b2a-45b0-87f4-0a6ba635e2b8", typeof(CellAlignmentAction), "genrap/fileformat/FileFormat.schema");

		#region Nested Constructor Types

		/// <summary>
		/// Builder that must be driven in order: untypedVariantConstr once to pick a variant, then
		/// done once, then dispose to read the result. Each step checks the state the previous step
		/// left.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the selected variant, or -1 while none has been chosen.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Stays null until done succeeds, so dispose can tell a finished build from an
			/// unfinished one.
			/// </summary>
			private CellAlignmentAction resultOrNull;
			
			[JavaFlags(2)]
			public Constr()
			{
				// -1 is outside 0 to 9, so done fails with the default case if no variant was ever
				// chosen.
				this.chosen = - 1;
				this.resultOrNull = null;
			}
			
			/// <summary>
			/// Wraps this builder so generic schema code can drive it through the VariantConstr
			/// calls below, which write into this builder's fields.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new VariantConstrImpl(this));
			}
			
			/// <summary>
			/// Fails if done has not yet stored a result; otherwise returns the shared instance, so
			/// two builds of the same variant return the same object.
			/// </summary>
			public virtual CellAlignmentAction dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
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

			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[JavaFlags(32)]
			[InnerAttribute()]
			public class VariantConstrImpl : VariantConstr
			{
				[JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr owner;
				
				/// <summary>
				/// Always throws, because no variant of this type carries a nested value to
				/// construct.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Sets the index only once; a second call fails the ensure even with the same
				/// name.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(owner.chosen == - 1);
					// Names must match exactly and case-sensitively, and any other string, such as
					// "AlignTopLeft", throws. For example, "alignMiddleCenter" stores 4.
					if ("alignTopLeft".Equals(variantName))
						owner.chosen = 0;
					else if ("alignTopCenter".Equals(variantName))
						owner.chosen = 1;
					else if ("alignTopRight".Equals(variantName))
						owner.chosen = 2;
					else if ("alignMiddleLeft".Equals(variantName))
						owner.chosen = 3;
					else if ("alignMiddleCenter".Equals(variantName))
						owner.chosen = 4;
					else if ("alignMiddleRight".Equals(variantName))
						owner.chosen = 5;
					else if ("alignBottomLeft".Equals(variantName))
						owner.chosen = 6;
					else if ("alignBottomCenter".Equals(variantName))
						owner.chosen = 7;
					else if ("alignBottomRight".Equals(variantName))
						owner.chosen = 8;
					else if ("unknownVariant".Equals(variantName))
						owner.chosen = 9;
					else
						throw SchemaException.err();
				}
				
				/// <summary>
				/// Turns the stored index into its shared instance, for example 4 into the
				/// middle-center value, which dispose then returns.
				/// </summary>
				public virtual void done()
				{
					// A second call to done fails here rather than replacing the earlier result.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
								
						case 0: 
						{
							owner.resultOrNull = CellAlignmentAction.createAlignTopLeft();
							break;
						}
								
						case 1: 
						{
							owner.resultOrNull = CellAlignmentAction.createAlignTopCenter();
							break;
						}
								
						case 2: 
						{
							owner.resultOrNull = CellAlignmentAction.createAlignTopRight();
							break;
						}
								
						case 3: 
						{
							owner.resultOrNull = CellAlignmentAction.createAlignMiddleLeft();
							break;
						}
								
						case 4: 
						{
							owner.resultOrNull = CellAlignmentAction.createAlignMiddleCenter();
							break;
						}
								
						case 5: 
						{
							owner.resultOrNull = CellAlignmentAction.createAlignMiddleRight();
							break;
						}
								
						case 6: 
						{
							owner.resultOrNull = CellAlignmentAction.createAlignBottomLeft();
							break;
						}
								
						case 7: 
						{
							owner.resultOrNull = CellAlignmentAction.createAlignBottomCenter();
							break;
						}
								
						case 8: 
						{
							owner.resultOrNull = CellAlignmentAction.createAlignBottomRight();
							break;
						}
								
						case 9: 
						{
							owner.resultOrNull = CellAlignmentAction.createUnknownVariant();
							break;
						}
								
						// Reached when untypedVariantConstr was never called and the index is
						// still -1.
						default: 
						{
							throw SchemaException.err();
						}
										
					}
				}
				
				/// <summary>
				/// The owner is stored before the check, but a null owner still makes the
				/// constructor throw.
				/// </summary>
				public VariantConstrImpl(Constr owner)
				{
					this.owner = owner;
					// Calling GetType on a null reference throws NullReferenceException, so a null
					// owner fails here instead of at first use.
					if (owner == null)
						((object)owner).GetType();
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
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

		#endregion

		#region Standard and forming constructor

		public const string TYPE_NAME = "CellAlignmentAction";
		private const int TYPE_HASH = 621386775;
		/// <summary>
		/// One instance per variant is created when the class initializes; every create method and
		/// the builder hand out only these ten objects.
		/// </summary>
		private static readonly CellAlignmentAction CONST_ALIGNTOPLEFT = new CellAlignmentAction(0);
		private static readonly CellAlignmentAction CONST_ALIGNTOPCENTER = new CellAlignmentAction(1);
		private static readonly CellAlignmentAction CONST_ALIGNTOPRIGHT = new CellAlignmentAction(2);
		private static readonly CellAlignmentAction CONST_ALIGNMIDDLELEFT = new CellAlignmentAction(3);
		private static readonly CellAlignmentAction CONST_ALIGNMIDDLECENTER = new CellAlignmentAction(4);
		private static readonly CellAlignmentAction CONST_ALIGNMIDDLERIGHT = new CellAlignmentAction(5);
		private static readonly CellAlignmentAction CONST_ALIGNBOTTOMLEFT = new CellAlignmentAction(6);
		private static readonly CellAlignmentAction CONST_ALIGNBOTTOMCENTER = new CellAlignmentAction(7);
		private static readonly CellAlignmentAction CONST_ALIGNBOTTOMRIGHT = new CellAlignmentAction(8);
		private static readonly CellAlignmentAction CONST_UNKNOWNVARIANT = new CellAlignmentAction(9);
		/// <summary>
		/// Variant index, 0 to 9 in the order of the constants above; every predicate, ToString and
		/// equality read only this field.
		/// </summary>
		readonly int variant;
		
		/// <summary>
		/// Private, so outside code can only get the ten shared instances.
		/// </summary>
		private CellAlignmentAction(int variant)
		{
			this.variant = variant;
		}
		
		/// <summary>
		/// Returns the shared instance and allocates nothing, so repeated calls give the same
		/// reference.
		/// </summary>
		public static CellAlignmentAction createAlignTopLeft()
		{
			return CellAlignmentAction.CONST_ALIGNTOPLEFT;
		}
		
		public static CellAlignmentAction createAlignTopCenter()
		{
			return CellAlignmentAction.CONST_ALIGNTOPCENTER;
		}
		
		public static CellAlignmentAction createAlignTopRight()
		{
			return CellAlignmentAction.CONST_ALIGNTOPRIGHT;
		}
		
		public static CellAlignmentAction createAlignMiddleLeft()
		{
			return CellAlignmentAction.CONST_ALIGNMIDDLELEFT;
		}
		
		public static CellAlignmentAction createAlignMiddleCenter()
		{
			return CellAlignmentAction.CONST_ALIGNMIDDLECENTER;
		}
		
		public static CellAlignmentAction createAlignMiddleRight()
		{
			return CellAlignmentAction.CONST_ALIGNMIDDLERIGHT;
		}
		
		public static CellAlignmentAction createAlignBottomLeft()
		{
			return CellAlignmentAction.CONST_ALIGNBOTTOMLEFT;
		}
		
		public static CellAlignmentAction createAlignBottomCenter()
		{
			return CellAlignmentAction.CONST_ALIGNBOTTOMCENTER;
		}
		
		public static CellAlignmentAction createAlignBottomRight()
		{
			return CellAlignmentAction.CONST_ALIGNBOTTOMRIGHT;
		}
		
		public static CellAlignmentAction createUnknownVariant()
		{
			return CellAlignmentAction.CONST_UNKNOWNVARIANT;
		}
		
		/// <summary>
		/// Only checks that the index is one of the ten known variants and returns without a
		/// result. It throws through the external error helper for any other index.
		/// </summary>
		public virtual void match()
		{
			if (this.isAlignTopLeft())
				return ;
			if (this.isAlignTopCenter())
				return ;
			if (this.isAlignTopRight())
				return ;
			if (this.isAlignMiddleLeft())
				return ;
			if (this.isAlignMiddleCenter())
				return ;
			if (this.isAlignMiddleRight())
				return ;
			if (this.isAlignBottomLeft())
				return ;
			if (this.isAlignBottomCenter())
				return ;
			if (this.isAlignBottomRight())
				return ;
			if (this.isUnknownVariant())
				return ;
			// Unreachable for the ten shared instances, because the constructor is private and
			// every one of them has a listed index.
			throw ocean.common.Err.errM(this);
		}
		
		public virtual bool isAlignTopLeft()
		{
			return (this.variant == 0);
		}
		
		public virtual bool isAlignTopCenter()
		{
			return (this.variant == 1);
		}
		
		public virtual bool isAlignTopRight()
		{
			return (this.variant == 2);
		}
		
		public virtual bool isAlignMiddleLeft()
		{
			return (this.variant == 3);
		}
		
		public virtual bool isAlignMiddleCenter()
		{
			return (this.variant == 4);
		}
		
		public virtual bool isAlignMiddleRight()
		{
			return (this.variant == 5);
		}
		
		public virtual bool isAlignBottomLeft()
		{
			return (this.variant == 6);
		}
		
		public virtual bool isAlignBottomCenter()
		{
			return (this.variant == 7);
		}
		
		public virtual bool isAlignBottomRight()
		{
			return (this.variant == 8);
		}
		
		public virtual bool isUnknownVariant()
		{
			return (this.variant == 9);
		}
		
		/// <summary>
		/// Produces the same names that untypedVariantConstr accepts, so a value's name can be fed
		/// back to the builder to rebuild it.
		/// </summary>
		public override string ToString()
		{
			if (this.isAlignTopLeft())
				return "alignTopLeft";
			if (this.isAlignTopCenter())
				return "alignTopCenter";
			if (this.isAlignTopRight())
				return "alignTopRight";
			if (this.isAlignMiddleLeft())
				return "alignMiddleLeft";
			if (this.isAlignMiddleCenter())
				return "alignMiddleCenter";
			if (this.isAlignMiddleRight())
				return "alignMiddleRight";
			if (this.isAlignBottomLeft())
				return "alignBottomLeft";
			if (this.isAlignBottomCenter())
				return "alignBottomCenter";
			if (this.isAlignBottomRight())
				return "alignBottomRight";
			if (this.isUnknownVariant())
				return "unknownVariant";
			throw SchemaException.err();
		}
		
		/// <summary>
		/// Null gives false. Two instances are equal when their indexes match, so equality does not
		/// depend on reference identity.
		/// </summary>
		public virtual bool eq(CellAlignmentAction obj)
		{
			if (obj == null)
				return false;
			return (this.variant == obj.variant);
		}
		
		/// <summary>
		/// Non-CellAlignmentAction objects and null give false before eq is reached.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((obj is CellAlignmentAction) && this.eq((CellAlignmentAction)obj));
		}
		
		/// <summary>
		/// Derived from the index alone, so equal values always hash alike, as Equals requires.
		/// </summary>
		public override int GetHashCode()
		{
			// Worked example for index 2: 2 * (2 - 79) = -154, then -154 + 1601 = 1447, which is
			// then XORed with TYPE_HASH. Index 0 gives 1601 before the XOR.
			return ((this.variant * (this.variant - 79)) + 1601) ^ CellAlignmentAction.TYPE_HASH;
		}
		
		/// <summary>
		/// Read-side counterpart of the builder: it exposes this value to generic schema code as a
		/// variant name with no nested value.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new VariantTraverserImpl(this));
		}
		
		/// <summary>
		/// Each call returns a fresh builder with no variant chosen, so builders never share state.
		/// </summary>
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Read-only view over one value; it holds the reference and keeps no state of its own.
		/// </summary>
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute()]
		public class VariantTraverserImpl : VariantTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private CellAlignmentAction value;
			
			/// <summary>
			/// Returns null for every variant, since none of the ten holds a nested value.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}
			
			/// <summary>
			/// Uses the same mapping as ToString, so name-based readers and the builder agree on
			/// the spellings.
			/// </summary>
			public virtual string getVariantName()
			{
				if (value.isAlignTopLeft())
					return "alignTopLeft";
				if (value.isAlignTopCenter())
					return "alignTopCenter";
				if (value.isAlignTopRight())
					return "alignTopRight";
				if (value.isAlignMiddleLeft())
					return "alignMiddleLeft";
				if (value.isAlignMiddleCenter())
					return "alignMiddleCenter";
				if (value.isAlignMiddleRight())
					return "alignMiddleRight";
				if (value.isAlignBottomLeft())
					return "alignBottomLeft";
				if (value.isAlignBottomCenter())
					return "alignBottomCenter";
				if (value.isAlignBottomRight())
					return "alignBottomRight";
				if (value.isUnknownVariant())
					return "unknownVariant";
				throw SchemaException.err();
			}
			
			public VariantTraverserImpl(CellAlignmentAction value)
			{
				this.value = value;
				// Same null check as the builder's inner class: a null value throws here, before
				// any traversal.
				if (value == null)
					((object)value).GetType();
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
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

		#endregion
	}
}
