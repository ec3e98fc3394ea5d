/*
 * Holds an immutable pair of FSPathHistory values, one for export paths and one for image paths,
 * and connects them to the schema runtime for reading and building. create and the setters reject
 * null and return new instances. For reading, FieldTraverser passes each field to the nested
 * history's own traverser. For building, Constr's FieldConstr opens a nested FSPathHistory builder
 * for each field in order and collects its result when the next field opens or when done is
 * called. Equality uses FSPathHistory.eq, and the hash is cached after its first use.
 */
using genrap.fileformat.types.config;
using schema.runtime.accessors.constructors;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;
using com.ms.vjsharp.lang;
using System;
using java.io;

namespace genrap.fileformat.types.config
{
	/// <summary>
	/// Index 0 is exportPathHistory and index 1 is imagesPathHistory in both the traverser switch
	/// and the constructor switches.
	/// </summary>
	public class NewExportPaths : schema.runtime.datatypes.ImmObject
	{
		public const System.String TYPE_NAME = "NewExportPaths";
		public static readonly Schema SCHEMA = new Schema(typeof(NewExportPaths));
		private const int TYPE_HASH = 1686819834;
		/// <summary>
		/// 0 means the hash has not been computed yet.
		/// </summary>
		private System.Int32 hash;
		private readonly FSPathHistory exportPathHistory;
		private readonly FSPathHistory imagesPathHistory;
		/// <summary>
		/// Private, so create and the setters are the only entry points and both fields are
		/// non-null in every instance.
		/// </summary>
		private NewExportPaths(FSPathHistory exportPathHistory, FSPathHistory imagesPathHistory)
		{
			this.hash = 0;
			this.exportPathHistory = exportPathHistory;
			this.imagesPathHistory = imagesPathHistory;
		}
		public static NewExportPaths create(FSPathHistory exportPathHistory, FSPathHistory imagesPathHistory)
		{
			SchemaException.ensure(exportPathHistory!=null);
			SchemaException.ensure(imagesPathHistory!=null);
			return new NewExportPaths(exportPathHistory, imagesPathHistory);
		}
		public virtual FSPathHistory getExportPathHistory()
		{
			return exportPathHistory;
		}
		public virtual FSPathHistory getImagesPathHistory()
		{
			return imagesPathHistory;
		}
		/// <summary>
		/// Returns a new object that shares the unchanged images history; this instance is left as
		/// it is.
		/// </summary>
		public virtual NewExportPaths setExportPathHistory(FSPathHistory exportPathHistory)
		{
			SchemaException.ensure(exportPathHistory!=null);
			return new NewExportPaths(exportPathHistory, imagesPathHistory);
		}
		public virtual NewExportPaths setImagesPathHistory(FSPathHistory imagesPathHistory)
		{
			SchemaException.ensure(imagesPathHistory!=null);
			return new NewExportPaths(exportPathHistory, imagesPathHistory);
		}
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is NewExportPaths&&eq((NewExportPaths)obj);
		}
		public virtual System.Boolean eq(NewExportPaths obj)
		{
			if (obj == null) return false;
			if (this == (System.Object)obj) return true;
			return eqExportPathHistory(this, obj)&&eqImagesPathHistory(this, obj);
		}
		private static System.Boolean eqExportPathHistory(NewExportPaths o1, NewExportPaths o2)
		{
			FSPathHistory s1 = o1.getExportPathHistory();
			FSPathHistory s2 = o2.getExportPathHistory();
			// Compares with FSPathHistory.eq rather than Equals; two nulls compare equal and a
			// single null unequal.
			return s1 == null?s2 == null:s2 != null&&s1.eq(s2);
		}
		private static System.Boolean eqImagesPathHistory(NewExportPaths o1, NewExportPaths o2)
		{
			FSPathHistory s1 = o1.getImagesPathHistory();
			FSPathHistory s2 = o2.getImagesPathHistory();
			return s1 == null?s2 == null:s2 != null&&s1.eq(s2);
		}
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("exportPathHistory=");
			buf.append((System.Object)getExportPathHistory());
			buf.append(", ");
			buf.append("imagesPathHistory=");
			buf.append((System.Object)getImagesPathHistory());
			buf.append("}");
			return buf.ToString();
		}
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// No null guard is needed because every construction path rejects null histories.
				h ^= exportPathHistory.GetHashCode()+1602475275;
				h ^= imagesPathHistory.GetHashCode()+2042905543;
				// A result of 0 is replaced by TYPE_HASH so the cache is not taken as empty and
				// recomputed on every call.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		#region ImmObject implementation
		/// <summary>
		/// Lets generic runtime code walk both histories through FieldTraverser without knowing
		/// this type.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
		}
		#endregion
		public static Constr constructor()
		{
			return new Constr();
		}
		#region Constr inner class
		public class Constr
		{
			/// <summary>
			/// next is 0 before any field, 1 while exportPathHistory is open and 2 once
			/// imagesPathHistory has been opened.
			/// </summary>
			int next;
			System.Boolean isDone;
			/// <summary>
			/// Nested builder for the field in progress, reset to null once its result is stored in
			/// the matching Val field.
			/// </summary>
			FSPathHistory.Constr exportPathHistoryConstrOrNull;
			FSPathHistory.Constr imagesPathHistoryConstrOrNull;
			
			FSPathHistory exportPathHistoryVal;
			FSPathHistory imagesPathHistoryVal;
			#region constructors
			public Constr() : base()
			{
				this.next = 0;
				this.isDone = false;
				this.exportPathHistoryConstrOrNull = null;
				this.imagesPathHistoryConstrOrNull = null;
			}
			#endregion
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			/// <summary>
			/// Fails unless done has run, then builds through create, which also rejects a field
			/// that was never finished.
			/// </summary>
			public virtual NewExportPaths dispose()
			{
				SchemaException.ensure(isDone);
				return NewExportPaths.create(exportPathHistoryVal, imagesPathHistoryVal);
			}
			public virtual System.Object MemberwiseClone()
			{
				{
					ObjectImpl.clone(this);
				}
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			#region StructConstr inner class
			[com.ms.vjsharp.cor.InnerAttribute]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr outerThis;
				/// <summary>
				/// Finishes the field at index next-1 by disposing its nested FSPathHistory
				/// builder, which returns the history object directly; -1 means no field is open
				/// yet, and any other index fails.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.outerThis.next-1)
					{
						case 0X0: 
						{
							SchemaException.ensure(this.outerThis.exportPathHistoryConstrOrNull!=null);
							this.outerThis.exportPathHistoryVal = this.outerThis.exportPathHistoryConstrOrNull.dispose();
							this.outerThis.exportPathHistoryConstrOrNull = null;
							break;
						}
						case 0X1: 
						{
							SchemaException.ensure(this.outerThis.imagesPathHistoryConstrOrNull!=null);
							this.outerThis.imagesPathHistoryVal = this.outerThis.imagesPathHistoryConstrOrNull.dispose();
							this.outerThis.imagesPathHistoryConstrOrNull = null;
							break;
						}
						case -1:
						{
							break;
						}

						default: 
						{
							throw SchemaException.err();
						}
						
					}
				}
				#region StructConstr Members
				/// <summary>
				/// Each call closes the previous field and returns the next field's nested builder
				/// in untyped form, so the caller fills that history before asking for the next
				/// field. For example, the first two calls return builders for exportPathHistory
				/// and imagesPathHistory and leave next at 2.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (this.outerThis.next++)
					{
						case 0X0: 
						{
							this.outerThis.exportPathHistoryConstrOrNull = FSPathHistory.constructor();
							return this.outerThis.exportPathHistoryConstrOrNull.asUntyped();
						}
						
						case 0X1: 
						{
							this.outerThis.imagesPathHistoryConstrOrNull = FSPathHistory.constructor();
							return this.outerThis.imagesPathHistoryConstrOrNull.asUntyped();
						}
						
						default: 
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// There are no optional fields, so this closes the previous field, advances next
				/// and then always fails.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (this.outerThis.next++)
					{
						default: 
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// No field has a default value, so this always fails.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				public virtual void  done()
				{
					bool flip = true;
					// XOR with true inverts isDone, so this requires that done has not already
					// run.
					SchemaException.ensure(((this.outerThis.isDone?1:0)^((flip?1:0)))!=0);
					// Both histories must have been opened; the second is closed by the
					// disposePrevious call below.
					SchemaException.ensure(((this.outerThis.next==2?1:0))!=0);
					disposePrevious();
					this.outerThis.isDone = true;
				}
				#endregion
				public FieldConstr(Constr enclosing_instance)
				{
					this.outerThis = enclosing_instance;
					if (enclosing_instance == null)
					{
						ObjectImpl.getClass(enclosing_instance);
					}
				}
				public virtual System.Object MemberwiseClone()
				{
					{
						ObjectImpl.clone(this);
					}
					return base.MemberwiseClone();
				}
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
			
			#endregion
		}
		#endregion
		public virtual System.Object MemberwiseClone()
		{
			{
				ObjectImpl.clone(this);
			}
			return base.MemberwiseClone();
		}
		#region StructTraverser inner class
		[com.ms.vjsharp.cor.InnerAttribute]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private NewExportPaths outerThis;
			#region StructTraverser Members
			/// <summary>
			/// Returns the nested history's own traverser instead of a simple value, so the walk
			/// continues into FSPathHistory; indexes other than 0 and 1 fail.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0X0: 
					{
						return this.outerThis.getExportPathHistory().traverser();
					}
					case 0X1: 
					{
						return this.outerThis.getImagesPathHistory().traverser();
					}
					default: 
					{
						throw SchemaException.err();
					}
					
				}
			}
			/// <summary>
			/// Neither field has a default, so every index reports false.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				return false;
			}
			#endregion
			public FieldTraverser(NewExportPaths enclosing_instance)
			{
				this.outerThis = enclosing_instance;
				if (enclosing_instance == null)
				{
					ObjectImpl.getClass(enclosing_instance);
				}
			}
			public virtual System.Object MemberwiseClone()
			{
				{
					ObjectImpl.clone(this);
				}
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		#endregion
	}
}
