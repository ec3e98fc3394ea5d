/*
 * Holds an immutable pairing of an entity name string with a PKColumn, compared and hashed by
 * value, where each setter returns a new instance. Values come either straight from create or step
 * by step through Constr. Constr's ConstrImpl hands out one field constructor at a time, name
 * first and then pkCols, and stores each finished value before opening the next field. After done,
 * dispose turns the stored values into an instance through create. TraverserImpl reads the same
 * two fields back by the same indexes, nesting into PKColumn's own traverser for the second.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.fileformatold.types.erschema
{    
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityXMLMapping : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(EntityXMLMapping));

		public const String TYPE_NAME = "EntityXMLMapping";
		/// <summary>
		/// Seed for GetHashCode: each field's hash plus its own constant is XORed into this value.
		/// </summary>
		private const int TYPE_HASH = unchecked((int)0x6F3F311A);
		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash = 0;

		private readonly String entityName;
		private readonly PKColumn pkCols;

		/// <summary>
		/// Does no null checks itself; create and both setters check before calling it.
		/// </summary>
		private EntityXMLMapping(String entityName, PKColumn pkCols) {
			this.entityName = entityName;
			this.pkCols = pkCols;
		}

		/// <summary>
		/// Both fields are required; a null raises SchemaException.
		/// </summary>
		public static EntityXMLMapping create(String entityName, PKColumn pkCols) {
			SchemaException.ensure(entityName != null);
			SchemaException.ensure(pkCols != null);
			
			return new EntityXMLMapping(entityName, pkCols);
		}

		public virtual String getEntityName() {
			return this.entityName;
		}

		public virtual PKColumn getPkCols() {
			return this.pkCols;
		}

		/// <summary>
		/// The new instance shares this one's pkCols reference and leaves this instance unchanged.
		/// </summary>
		public virtual EntityXMLMapping setEntityName(String entityName) {
			SchemaException.ensure(entityName != null);
			return new EntityXMLMapping(entityName, this.pkCols);
		}

		public virtual EntityXMLMapping setPkCols(PKColumn pkCols) {
			SchemaException.ensure(pkCols != null);
			return new EntityXMLMapping(this.entityName, pkCols);
		}
		
		/// <summary>
		/// The type test comes first, so a null or foreign object yields false without reaching eq.
		/// </summary>
		public override bool Equals(Object obj) { 
			return (obj is EntityXMLMapping && eq((EntityXMLMapping) obj));
		}

		public virtual bool eq(EntityXMLMapping obj) {
			if (obj == null) {
				return false;
			}
			// The casts to Object make this a reference comparison, a shortcut before any field is
			// compared.
			if ((Object) this == (Object) obj) {
				return true;
			}

			// Name is compared first; pkCols is compared with PKColumn.eq, not reference equality.
			return EntityXMLMapping.eqEntityName(this, obj)
				&& EntityXMLMapping.eqPkCols(this, obj);
		}

		/// <summary>
		/// Two nulls count as equal and one null does not; otherwise the strings are compared with
		/// Equals.
		/// </summary>
		private static bool eqEntityName(EntityXMLMapping o1, EntityXMLMapping o2) {
			String value1 = o1.getEntityName();
			String value2 = o2.getEntityName();
			if (value1 == null) {
				if (value2 != null) {
					return false;
				}
			} else if (value2 == null || !value1.Equals(value2)) {
				return false;
			}
			
			return true;	
		}
		
		/// <summary>
		/// Same null rule as eqEntityName, but non-null values are compared with PKColumn.eq.
		/// </summary>
		private static bool eqPkCols(EntityXMLMapping o1, EntityXMLMapping o2) {
			PKColumn value1 = o1.getPkCols();
			PKColumn value2 = o2.getPkCols();
			if (value1 == null) {
				if (value2 != null) {
					return false;
				}
			} else if (value2 == null || !value1.eq(value2)) {
				return false;
			}
			
			return true;	
		}

		/// <summary>
		/// For a name of "Orders" this yields "{entityName=Orders, pkCols=" followed by PKColumn's
		/// own ToString text and "}".
		/// </summary>
		public override String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			
			sb.append("{");
			
			sb.append("entityName=");
			sb.append(this.getEntityName());
			sb.append(", ");
			
			sb.append("pkCols=");
			sb.append((Object) this.getPkCols());
			
			sb.append("}");
			
			return sb.ToString();		
		}

		public override int GetHashCode() {
			// Computed once; safe to cache because both fields are readonly.
			if (hash == 0) {
				// Worked form: h = TYPE_HASH ^ (nameHash + first constant) ^ (pkCols hash + second
				// constant), with additions wrapping under unchecked arithmetic.
				int h = TYPE_HASH;
				
				/* entityName: String */
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.entityName) + unchecked((int) 0x2AC14A5E);
				
				/* pkCols: PKColumn */
				h ^= this.pkCols.GetHashCode() + unchecked((int) 0x763104DE);
				
				// A mix of 0 is replaced by TYPE_HASH, so the cache stays valid.
				hash = (h != 0 ? h : TYPE_HASH);
			}
			
			return hash;
		}

		/// <summary>
		/// Each call wraps a new TraverserImpl that reads this instance's fields when asked.
		/// </summary>
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(
				new TraverserImpl(this)
			);
		}

		[JavaFlags(25)]
		public static EntityXMLMapping.Constr constructor() {
			return new EntityXMLMapping.Constr();
		}
        
		[JavaFlags(0x405005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			// The result of ObjectImpl.clone is discarded; the returned copy is the shallow one
			// from base.MemberwiseClone.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr {
			/// <summary>
			/// Index of the next field to open: 0 is entityName, 1 is pkCols, and 2 means both have
			/// been opened.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Non-null only while that field's constructor is open; disposePrevious sets it back
			/// to null after reading its value.
			/// </summary>
			private SimpleConstr entityNameConstrOrNull;
			private PKColumn.Constr pkColsConstrOrNull;
			/// <summary>
			/// Finished field values, filled in by disposePrevious and read only by dispose.
			/// </summary>
			private String entityNameVal;
			private PKColumn pkColsVal;

			[JavaFlags(2)]
			public Constr() {
				this.next = 0;
				this.isDone = false;
				this.entityNameConstrOrNull = null;
				this.pkColsConstrOrNull = null;
			}

			/// <summary>
			/// Each call builds a new ConstrImpl over this same Constr, so all such views share
			/// next and the stored values.
			/// </summary>
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(
					new EntityXMLMapping.Constr.ConstrImpl(this)
				);
			}

			/// <summary>
			/// May run more than once after done, each time building a new instance; a stored value
			/// still null fails the checks in create.
			/// </summary>
			public virtual EntityXMLMapping dispose() {
				SchemaException.ensure(this.isDone);
				return EntityXMLMapping.create(this.entityNameVal, this.pkColsVal);
			}
            
			[JavaFlags(0x405005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
            
			[JavaFlags(0x405001)]
			public override String ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute]
			public class ConstrImpl : StructConstr {
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[JavaFlags(0x8002)]
				private EntityXMLMapping.Constr owner;

				/// <summary>
				/// Closes and stores the field opened by the previous step; next - 1 of -1 means
				/// nothing has been opened yet.
				/// </summary>
				private void disposePrevious() {
					switch(this.owner.next - 1) {
					case -1:
						break;
					case 0:
						SchemaException.ensure(this.owner.entityNameConstrOrNull != null);
						// The finished simple value is read as a string, then the field
						// constructor is dropped.
						this.owner.entityNameVal = this.owner.entityNameConstrOrNull.dispose().asString();
						this.owner.entityNameConstrOrNull = null;
						break;
					case 1:
						SchemaException.ensure(this.owner.pkColsConstrOrNull != null);
						this.owner.pkColsVal = this.owner.pkColsConstrOrNull.dispose();
						this.owner.pkColsConstrOrNull = null;
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// Trace: the first call finds nothing to close and returns the name constructor,
				/// with next at 1. The second stores entityNameVal and returns the PKColumn
				/// constructor, with next at 2. A third stores pkColsVal, then throws with next
				/// left at 3, so done's check on next then fails.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr() {
					this.disposePrevious();
                    
					// Post-increment, so the field returned is the one at the old index.
					switch(this.owner.next++) {
					case 0:
						this.owner.entityNameConstrOrNull = SimpleConstr.create();
						return new UntypedConstr((SimpleConstr) this.owner.entityNameConstrOrNull);
					case 1:
						this.owner.pkColsConstrOrNull = PKColumn.constructor();
						// pkCols is a nested structure, so its fields are filled through
						// PKColumn's own constructor protocol.
						return this.owner.pkColsConstrOrNull.asUntyped();
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// There are no optional fields: this closes any open field, advances next, then
				/// always throws.
				/// </summary>
				public virtual void skipNextOptField() {
					this.disposePrevious();
					switch(this.owner.next++) {
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// There are no default fields either, so this throws at once without closing
				/// anything.
				/// </summary>
				public virtual void skipNextDefField() {
					throw SchemaException.err();
				}

				public virtual void done() {
					SchemaException.ensure(!this.owner.isDone);
					// Both fields must have been opened; the second is closed here, and a repeat
					// call throws.
					SchemaException.ensure(this.owner.next == 2);
					this.disposePrevious();
					this.owner.isDone = true;
				}
                
				/// <summary>
				/// The owner is not checked here; a null owner fails on the first call that reads
				/// it.
				/// </summary>
				public ConstrImpl(EntityXMLMapping.Constr owner) {
					this.owner = owner;
				}
                
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(0x405005)]
				public virtual Object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
                
				[JavaFlags(0x405001)]
				public override String ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class TraverserImpl : StructTraverser {
			[JavaFlags(0x8002)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private EntityXMLMapping mapping;

			/// <summary>
			/// Index 0 is the entity name and index 1 is pkCols; any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex) {
				switch(fieldIndex) {
				case 0:
					// The name is wrapped as a simple string value, while index 1 hands over
					// PKColumn's own traverser so the reader descends into it.
					return new SchemaTraverser(SimpleVal.createString(this.mapping.getEntityName()));
				case 1:
					return this.mapping.getPkCols().traverser();
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field has a default, so the answer is always false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {
				switch(fieldIndex) {
				default:
					return false;
				}
			}

			/// <summary>
			/// Holds only the mapping; no position is kept, so fields can be read in any order and
			/// more than once.
			/// </summary>
			public TraverserImpl(EntityXMLMapping mapping) {
				this.mapping = mapping;
			}
            
			[JavaFlags(0x405005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
            
			[JavaFlags(0x405001)]
			public override String ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
