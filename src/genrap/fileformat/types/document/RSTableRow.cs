/*
 * Defines an immutable table row holding a mandatory cell collection and an optional row height.
 * "Changing" a row through setCells or setHeight always yields a new RSTableRow, and equality,
 * hashing and ToString are computed from those two fields. The nested Constr builds a row field by
 * field: FieldsConstr hands out a constructor for cells, then for height or a skip, and each step
 * first finalizes the field started before it. FieldsTraverser exposes the same two fields by
 * index (0 cells, 1 height) for generic schema traversal.
 */
using java.lang;
#pragma warning disable 1591
namespace genrap.fileformat.types.document
{
	using System;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using schema.runtime;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSTableRow : ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSTableRow));
		
		public const System.String TYPE_NAME = "RSTableRow";
		
		/// <summary>
		/// Seeds the hash mix, and also replaces a computed hash of 0 so that the cache below never
		/// stores zero.
		/// </summary>
		private const int TYPE_HASH = 540108941;
		
		/// <summary>
		/// Cached hash code; 0 means not computed yet. Fields are readonly, so the cached value
		/// stays valid for the row's lifetime.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Never null: create and setCells check it, and setHeight reuses the existing value.
		/// </summary>
		private readonly RSTableCells cells;
		private readonly RSRowHeight height;
		
		private RSTableRow(RSTableCells cells, RSRowHeight height) : base()
		{
			hash = 0;
			this.cells = cells;
			this.height = height;
		}
		
		/// <summary>
		/// Only public way to build a row directly; a null cells argument fails the
		/// SchemaException.ensure check, while a null height is accepted and means "no height".
		/// </summary>
		public static RSTableRow create(RSTableCells cells, RSRowHeight heightOrNull)
		{
			int cellsPresent = System.Convert.ToInt32(cells == null?0:1);
			SchemaException.ensure(cellsPresent != 0);
			return new RSTableRow(cells, heightOrNull);
		}
		
		public virtual RSTableCells getCells()
		{
			return cells;
		}
		
		public virtual RSRowHeight tryGetHeight()
		{
			return height;
		}
		
		/// <summary>
		/// Returns a copy with the new cells and the same height; the receiver is left unchanged.
		/// </summary>
		public virtual RSTableRow setCells(RSTableCells cells)
		{
			int cellsPresent = System.Convert.ToInt32(cells == null?0:1);
			SchemaException.ensure(cellsPresent != 0);
			return new RSTableRow(cells, height);
		}
		
		/// <summary>
		/// Passing null yields a copy with no height.
		/// </summary>
		public virtual RSTableRow setHeight(RSRowHeight heightOrNull)
		{
			return new RSTableRow(cells, heightOrNull);
		}
		
		public override bool Equals(System.Object obj)
		{
			int result = System.Convert.ToInt32(!(obj is RSTableRow) || !eq((RSTableRow) obj)?0:1);
			return result != 0;
		}
		
		/// <summary>
		/// Equal when both the cells and the heights match. A reference-equal argument
		/// short-circuits to true before any field comparison.
		/// </summary>
		public virtual bool eq(RSTableRow obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			int result = System.Convert.ToInt32(!eqCells(this, obj) || !eqHeight(this, obj)?0:1);
			return result != 0;
		}
		
		/// <summary>
		/// Null-aware comparison: two nulls match, one null does not, otherwise the element's own
		/// eq decides.
		/// </summary>
		private static bool eqCells(RSTableRow o1, RSTableRow o2)
		{
			RSTableCells v1 = o1.getCells();
			RSTableCells v2 = o2.getCells();
			int same;
			if ((v1 == null))
			{
				same = System.Convert.ToInt32((v2 == null)?1:0);
			}
			else if ((v2 == null || !v1.eq(v2)))
			{
				same = 0;
			}
			else
			{
				same = 1;
			}
			int result = same;
			return result != 0;
		}
		
		/// <summary>
		/// Same rule as eqCells, applied to the optional height, where null is a normal value.
		/// </summary>
		private static bool eqHeight(RSTableRow o1, RSTableRow o2)
		{
			RSRowHeight v1 = o1.tryGetHeight();
			RSRowHeight v2 = o2.tryGetHeight();
			int same;
			if ((v1 == null))
			{
				same = System.Convert.ToInt32((v2 == null)?1:0);
			}
			else if ((v2 == null || !v1.eq(v2)))
			{
				same = 0;
			}
			else
			{
				same = 1;
			}
			int result = same;
			return result != 0;
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("cells=");
			b.append(getCells());
			b.append(", ");
			b.append("height=");
			b.append(tryGetHeight());
			b.append("}");
			return b.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = (int) TYPE_HASH;
				// Adds a fixed offset before XOR so a field's hash contributes even when it is 0.
				h ^= cells.GetHashCode() + (int) - 1610747903;
				// An absent height contributes just the constant 1749473911, so rows with no
				// height still hash consistently.
				h ^= height != null?height.GetHashCode() + (int) 1749473911:(int) 1749473911;
				// Example: if the XOR result is 0, TYPE_HASH (540108941) is stored instead, since
				// 0 would look uncomputed on the next call.
				hash = h != 0?h:(int) TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldsTraverser(this));
		}
		
		[JavaFlags(0x19)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Step-by-step builder: callers obtain an UntypedConstr from asUntyped, walk both fields
		/// through FieldsConstr, call done, then dispose to get the row.
		/// </summary>
		[JavaFlags(0x29)]
		public class Constr
		{
			
			/// <summary>
			/// Number of fields begun so far: 0 before any, 1 after cells was started, 2 after
			/// height was started or skipped.
			/// </summary>
			private int next;
			
			private bool isDone;
			
			/// <summary>
			/// Live sub-constructor for the field now being built; set to null once its value has
			/// been taken out.
			/// </summary>
			private RSTableCells.Constr cellsConstrOrNull;
			
			private RSRowHeight.Constr heightConstrOrNull;
			
			private RSTableCells cellsVal;
			
			private RSRowHeight heightVal;
			
			[JavaFlags(0x20)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute()]
			public class FieldsConstr : StructConstr
			{
				
				[JavaFlags(0x8002)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;
				
				/// <summary>
				/// Finalizes the field begun by the last step, chosen by next - 1: -1 means nothing
				/// was started; 0 means cells, which must exist; 1 means height, which may be
				/// absent if it was skipped. Any other value throws.
				/// </summary>
				private void  disposePrevious()
				{
					switch (this.owner.next - 1)
					{
						
						case -1: 
							break;
						
						case 0: 
							int cellsPresent = System.Convert.ToInt32(this.owner.cellsConstrOrNull == null?0:1);
							SchemaException.ensure(cellsPresent != 0);
							this.owner.cellsVal = this.owner.cellsConstrOrNull.dispose();
							this.owner.cellsConstrOrNull = null;
							break;
						
						case 1: 
							if (this.owner.heightConstrOrNull != null)
							{
								this.owner.heightVal = this.owner.heightConstrOrNull.dispose();
								this.owner.heightConstrOrNull = null;
							}
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary> Advance to the construction of the next field.
				/// </summary>
				/// <returns> a constructor for the next field.
				/// </returns>
				public virtual UntypedConstr nextFieldConstr()
				{
					// The previous field must be finalized before the counter advances, because
					// disposePrevious selects its case from the current counter.
					disposePrevious();
					// The counter is incremented, but the switch uses the old value, so the first
					// call builds cells and the second builds height. A third call already fails
					// inside disposePrevious.
					switch (((this.owner.next = this.owner.next + 1) - 1))
					{
						
						case 0: 
							this.owner.cellsConstrOrNull = RSTableCells.constructor();
							return this.owner.cellsConstrOrNull.asUntyped();
						
						case 1: 
							this.owner.heightConstrOrNull = RSRowHeight.constructor();
							return this.owner.heightConstrOrNull.asUntyped();
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary> Advance to the construction of the next optional field, supplying
				/// no value for this field.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					// Only height can be skipped: the switch sees 1 only when cells was started
					// first; at any other point this throws.
					disposePrevious();
					switch (((this.owner.next = this.owner.next + 1) - 1))
					{
						
						case 1: 
							this.owner.heightVal = null;
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary> Advance to the construction of the next defaulted field, supplying
				/// no value for this field, thereby resulting on its default value.
				/// (Currently, all fields are mandatory or optional, so no field
				/// can be skipped this way.)
				/// </summary>
				public virtual void  skipNextDefField()
				{
					// Every field is either mandatory or optional, so there is never a defaulted
					// field to skip.
					throw SchemaException.err();
				}
				
				/// <summary> Indicate the construction of this object is done.
				/// </summary>
				public virtual void  done()
				{
					bool queryRes;
					// The expression reduces to !isDone, so done may succeed only once.
					SchemaException.ensure(((queryRes = this.owner.isDone) && false || !queryRes && true));
					// Both fields must have been begun (built or skipped) before completion.
					SchemaException.ensure(((this.owner.next == 2)?1:0) != 0);
					// Finalizes height, the last field begun, so heightVal is filled before
					// dispose reads it.
					disposePrevious();
					this.owner.isDone = true;
				}
				
				public FieldsConstr(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(this.owner);
					}
				}
				
				[JavaFlags(0x408005)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(0x408001)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
			
			/// <summary> Create a constructor for building a new object from scratch.
			/// 
			/// </summary>
			[JavaFlags(0x2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.cellsConstrOrNull = null;
				this.heightConstrOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FieldsConstr(this));
			}
			
			/// <summary> Indicate the construction process is done and return the built object.
			/// </summary>
			/// <returns> the constructed object.
			/// </returns>
			public virtual RSTableRow dispose()
			{
				// Fails unless done was called; create then checks again that cells were supplied.
				SchemaException.ensure(this.isDone);
				return RSTableRow.create(this.cellsVal, this.heightVal);
			}
			
			[JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
		
		[JavaFlags(0x20)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute()]
		public class FieldsTraverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(0x8002)]
			private RSTableRow row;
			
			/// <summary>
			/// Index 0 always yields a traverser for cells; index 1 yields null when the row has no
			/// height. Any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return this.row.getCells().traverser();
					
					case 1: 
						if (this.row.tryGetHeight() == null)
						{
							return null;
						}
						return this.row.tryGetHeight().traverser();
					
					default: 
						throw SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// No field of a row has a default value, so this is false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public FieldsTraverser(RSTableRow row)
			{
				this.row = row;
				if (row == null)
				{
					ObjectImpl.getClass(this.row);
				}
			}
			
			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
