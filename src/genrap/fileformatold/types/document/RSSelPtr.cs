/*
 * Holds an immutable pair of an int position and a non-null RSSelElemPtr, and connects it to the
 * schema runtime in three ways. The static constructor builds SCHEMA, which describes a struct
 * with the fields pos and elemPtr in that order. FieldTraverser reads an existing instance by
 * field index 0 and 1. Constr builds a new instance from fields given in the same order: it hands
 * out one sub-constructor per field and collects each value before handing out the next. Setters
 * return a new instance instead of changing this one, and the hash code is computed once and
 * cached.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap.fileformatold.types.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSSelPtr : schema.runtime.datatypes.ImmObject
	{
		
		public static readonly schema.runtime.types.Schema SCHEMA;
		public const System.String TYPE_NAME = "RSSelPtr";
		
		private const int TYPE_HASH = 2714069;
		
		/// <summary>
		/// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		
		private readonly int pos;
		private readonly RSSelElemPtr elemPtr;
		
		/// <summary>
		/// Performs no null check itself; callers here reach it through create, through setElemPtr,
		/// or through setPos, which reuses an elemPtr that already passed the check.
		/// </summary>
		private RSSelPtr(int pos, RSSelElemPtr elemPtr)
		{
			hash = 0;
			this.pos = pos;
			this.elemPtr = elemPtr;
		}
		
		/// <summary> Creates new, immutable RSSelPtr instance.</summary>
		/// <param name="elemPtr"> must not be null
		/// </param>
		public static RSSelPtr create(int pos, RSSelElemPtr elemPtr)
		{
			schema.runtime.err.SchemaException.ensure(true);
			// Requires a non-null elemPtr, checked by SchemaException.ensure, so GetHashCode and
			// FieldTraverser call methods on elemPtr without a null test.
			schema.runtime.err.SchemaException.ensure(elemPtr != null);
			return new RSSelPtr(pos, elemPtr);
		}
		
		public virtual int getPos()
		{
			return pos;
		}
		
		public virtual RSSelElemPtr getElemPtr()
		{
			return elemPtr;
		}
		
		/// <returns> new RSSelPtr instance, based on the current one, with given value for pos
		/// </returns>
		public virtual RSSelPtr setPos(int pos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RSSelPtr(pos, elemPtr);
		}
		
		/// <returns> new RSSelPtr instance, based on the current one, with given value for elemPtr
		/// </returns>
		/// <param name="elemPtr"> must not be null
		/// </param>
		public virtual RSSelPtr setElemPtr(RSSelElemPtr elemPtr)
		{
			schema.runtime.err.SchemaException.ensure(elemPtr != null);
			return new RSSelPtr(pos, elemPtr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is RSSelPtr && eq((RSSelPtr)obj);
		}
		
		/// <summary>
		/// Compares by value: null gives false and the same reference gives true at once. Otherwise
		/// pos must match and elemPtr must be equal by its own eq.
		/// </summary>
		public virtual bool eq(RSSelPtr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return EqPos(this, obj) && EqElemPtr(this, obj);
		}
		
		private static bool EqPos(RSSelPtr o1, RSSelPtr o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return (v1 == v2);
		}
		
		/// <summary>
		/// Two null elemPtr values count as equal and a single null as unequal; in all other cases
		/// the comparison defers to RSSelElemPtr.eq.
		/// </summary>
		private static bool EqElemPtr(RSSelPtr o1, RSSelPtr o2)
		{
			RSSelElemPtr v1 = o1.getElemPtr();
			RSSelElemPtr v2 = o2.getElemPtr();
			if (v1 == null)
			{
				return (v2 == null);
			}
			return (v2 != null && v1.eq(v2));
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("pos=");
			sb.Append(getPos());
			sb.Append(", ");
			sb.Append("elemPtr=");
			sb.Append(getElemPtr());
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			// Computes the hash only on the first call; pos and elemPtr are readonly, so the
			// cached value stays valid.
			if (hash == 0)
			{
				int re = TYPE_HASH;
				re ^= pos + 1227385604;
				re ^= elemPtr.GetHashCode() + 228438415;
				// If the xor chain comes out as 0, TYPE_HASH is stored instead, so the cache test
				// above does not mistake the result for an empty cache and recompute it on every
				// call.
				hash = ((re != 0) ? re : TYPE_HASH);
			}
			return hash;
		}
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		/// <summary>
		/// Builds an RSSelPtr field by field: asUntyped, then nextFieldConstr twice with the
		/// returned constructor filled in between calls, then done, then dispose. For example, the
		/// first nextFieldConstr moves next from 0 to 1 and hands out the pos constructor. The
		/// second first reads posVal and then hands out the elemPtr constructor, moving next to 2.
		/// done reads elemPtrVal, and dispose passes both values to create.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out; next - 1 is the field whose sub-constructor is
			/// still open.
			/// </summary>
			private int next;
			private bool isDone;
			private schema.runtime.accessors.constructors.SimpleConstr posConstrOrNull = null;
			private RSSelElemPtr.Constr elemPtrConstrOrNull = null;
			private int posVal;
			private RSSelElemPtr elemPtrVal;
			
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
			}
			
			/// <summary>
			/// Valid only after done. Each call makes a new instance from the stored values, and
			/// create still checks that elemPtrVal is not null.
			/// </summary>
			public virtual RSSelPtr dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return RSSelPtr.create(posVal, elemPtrVal);
			}
			
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.InnerAttribute()]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr outer;
				private void  DisposePrevious()
				{
					// Collects the value of the field handed out last; -1 means no field has been
					// handed out yet. The open reference is cleared after reading, so a second
					// read of the same field fails the ensure check.
					switch (outer.next - 1)
					{
						
						case 0: 
							schema.runtime.err.SchemaException.ensure(outer.posConstrOrNull != null);
							outer.posVal = outer.posConstrOrNull.dispose().asInt();
							outer.posConstrOrNull = null;
							break;
						
						case 1: 
							schema.runtime.err.SchemaException.ensure(outer.elemPtrConstrOrNull != null);
							outer.elemPtrVal = outer.elemPtrConstrOrNull.dispose();
							outer.elemPtrConstrOrNull = null;
							break;
						
						case -1: 
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					DisposePrevious();
					// The post-increment switches on the index being handed out while next already
					// points past it, which is what DisposePrevious relies on at the next call. A
					// third call reads elemPtr, then reaches index 2 at the default and throws.
					switch (outer.next++)
					{
						
						case 0: 
							outer.posConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(outer.posConstrOrNull);
						
						case 1: 
							outer.elemPtrConstrOrNull = RSSelElemPtr.constructor();
							return outer.elemPtrConstrOrNull.asUntyped();
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual void  skipNextOptField()
				{
					DisposePrevious();
					// Only the default case exists, so every call throws after finishing the
					// previous field and advancing next.
					switch (outer.next++)
					{
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}

                public virtual void skipNextDefField()
                {
                    throw schema.runtime.err.SchemaException.err();
                }

                public virtual void done()
                {
                    // Requires that done has not run yet and that both fields were handed out;
                    // DisposePrevious then reads elemPtr, the last field.
                    schema.runtime.err.SchemaException.ensure(outer.isDone ^ true);
                    schema.runtime.err.SchemaException.ensure(outer.next == 2);
                    DisposePrevious();
                    outer.isDone = true;
                }

				public FieldConstr(Constr enclosingInstance)
				{
					if (enclosingInstance == null)
						throw new System.NullReferenceException();
					this.outer = enclosingInstance;
				}
			}
		}
		
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.InnerAttribute()]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSSelPtr outer;
			/// <summary>
			/// Index 0 wraps pos as an int SimpleVal, and index 1 hands over to the elemPtr's own
			/// traverser; any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(outer.getPos()));
					
					case 1: 
						return outer.getElemPtr().traverser();
					
					default: 
						throw schema.runtime.err.SchemaException.err();
					
				}
			}
			
			public virtual bool isDefault(int fieldIndex)
			{
				// Reports no field as holding a default value, whatever the index.
				return false;
			}

			public FieldTraverser(RSSelPtr enclosingInstance)
			{
				if (enclosingInstance == null)
					throw new System.NullReferenceException();
				this.outer = enclosingInstance;
			}
		}
		
		static RSSelPtr()
		{
			global::schema.runtime.types.Schema __Schema_Initializer_Result;
			{
				// Builds the schema in two parts. An external-type section registers the int type
				// for pos and imports RSSelElemPtr. The struct definition then adds its fields in
				// the order pos, elemPtr, the same order as indexes 0 and 1 in FieldTraverser and
				// FieldConstr.
				schema.runtime.types.SchemaBuilder g_builder = new schema.runtime.types.SchemaBuilder();
				g_builder.setRelTime(System.DateTime.FromFileTime(708315150295360000L));
				int id = g_builder.beginMainExternalType(new System.String[]{"genrap", "fileformatold", "types", "document"}, null, "RSSelPtr");
				schema.runtime.tm.TypeModifierSet tm = schema.runtime.tm.TypeModifierSet.NO_TM;
				schema.runtime.types.annotations.Annotations ants = schema.runtime.types.annotations.Annotations.NO_ANNOTATIONS;
				int idPosType = g_builder.nativeType(tm, false);
				tm = schema.runtime.tm.TypeModifierSet.NO_TM;
				ants = schema.runtime.types.annotations.Annotations.NO_ANNOTATIONS;
				int idElemPtrType = g_builder.import(new System.String[]{"genrap", "fileformatold", "types", "document"}, "RSSelElemPtr", "-", "", tm, false);
				tm = schema.runtime.tm.TypeModifierSet.NO_TM;
				ants = schema.runtime.types.annotations.Annotations.NO_ANNOTATIONS;
				g_builder.endExternalType();
				g_builder.beginDefinition("RSSelPtr");
				tm = schema.runtime.tm.TypeModifierSet.NO_TM;
				ants = schema.runtime.types.annotations.Annotations.NO_ANNOTATIONS;
				int idStructType = g_builder.beginGenStructType(tm, ants);
				tm = schema.runtime.tm.TypeModifierSet.NO_TM;
				ants = schema.runtime.types.annotations.Annotations.NO_ANNOTATIONS;
				g_builder.beginDefField(idPosType, tm, ants);
				g_builder.addStrAnt(idStructType, 1, "pos");
				g_builder.endField();
				tm = schema.runtime.tm.TypeModifierSet.NO_TM;
				ants = schema.runtime.types.annotations.Annotations.NO_ANNOTATIONS;
				g_builder.beginDefField(idElemPtrType, tm, ants);
				g_builder.addStrAnt(idStructType, 1, "elemPtr");
				g_builder.endField();
				g_builder.endStructType(idStructType);
				g_builder.endMainType();
				__Schema_Initializer_Result = g_builder.buildSchema();
			}
			SCHEMA = __Schema_Initializer_Result;
		}
	}
}
