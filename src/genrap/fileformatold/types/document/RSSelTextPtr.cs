/*
 * Holds an immutable pair of ints, parElemPos and charPos, and exposes it to the schema runtime.
 * The static constructor records SCHEMA as a struct of two native ints in that order.
 * FieldTraverser reads an instance by field index 0 and 1, and Constr assembles a new one from
 * values supplied in the same order. Any two int values are accepted, setters return new instances
 * instead of changing this one, and the hash code is computed lazily and cached in the hash field.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap.fileformatold.types.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSSelTextPtr : schema.runtime.datatypes.ImmObject
	{
		
		public static readonly schema.runtime.types.Schema SCHEMA;
		public const System.String TYPE_NAME = "RSSelTextPtr";
		
		private const int TYPE_HASH = 1368471016;
		
		/// <summary>
		/// 0 marks the hash as not yet computed.
		/// </summary>
		private int hash;
		
		private readonly int parElemPos;
		private readonly int charPos;
		
		/// <summary>
		/// Both values are stored as given; no range is checked, so negative values are kept as
		/// they are.
		/// </summary>
		private RSSelTextPtr(int parElemPos, int charPos)
		{
			hash = 0;
			this.parElemPos = parElemPos;
			this.charPos = charPos;
		}
		
		/// <summary> Creates new, immutable RSSelTextPtr instance.</summary>
		public static RSSelTextPtr create(int parElemPos, int charPos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new RSSelTextPtr(parElemPos, charPos);
		}
		
		public virtual int getParElemPos()
		{
			return parElemPos;
		}
		
		public virtual int getCharPos()
		{
			return charPos;
		}
		
		/// <returns> new RSSelTextPtr instance, based on the current one, with given value for parElemPos
		/// </returns>
		public virtual RSSelTextPtr setParElemPos(int parElemPos)
		{
			// Returns a copy with parElemPos replaced; charPos is carried over from this instance.
			schema.runtime.err.SchemaException.ensure(true);
			return new RSSelTextPtr(parElemPos, charPos);
		}
		
		/// <returns> new RSSelTextPtr instance, based on the current one, with given value for charPos
		/// </returns>
		public virtual RSSelTextPtr setCharPos(int charPos)
		{
			// Returns a copy with charPos replaced; parElemPos is carried over from this instance.
			schema.runtime.err.SchemaException.ensure(true);
			return new RSSelTextPtr(parElemPos, charPos);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is RSSelTextPtr && eq((RSSelTextPtr)obj);
		}
		
		/// <summary>
		/// Value equality: null is unequal, and the same reference is equal without further checks.
		/// Otherwise both ints must match.
		/// </summary>
		public virtual bool eq(RSSelTextPtr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return EqParElemPos(this, obj) && EqCharPos(this, obj);
		}
		
		private static bool EqParElemPos(RSSelTextPtr o1, RSSelTextPtr o2)
		{
			int v1 = o1.getParElemPos();
			int v2 = o2.getParElemPos();
			return (v1 == v2);
		}
		
		private static bool EqCharPos(RSSelTextPtr o1, RSSelTextPtr o2)
		{
			int v1 = o1.getCharPos();
			int v2 = o2.getCharPos();
			return (v1 == v2);
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("parElemPos=");
			sb.Append(getParElemPos());
			sb.Append(", ");
			sb.Append("charPos=");
			sb.Append(getCharPos());
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			// Fills the cache on the first call; the fields are readonly, so one computation
			// serves every later call.
			if (hash == 0)
			{
				int re = TYPE_HASH;
				// Both fields feed the hash, so objects that eq calls equal have equal parElemPos
				// and charPos and produce the same hash, as Equals requires.
				re ^= parElemPos + -744877644;
				re ^= charPos + -1664630834;
				// A computed 0 is replaced by TYPE_HASH, which keeps 0 free as the marker for an
				// empty cache.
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
		/// Collects parElemPos and charPos through two SimpleConstr sub-constructors. The order is:
		/// nextFieldConstr for parElemPos and fill it, then nextFieldConstr for charPos (which
		/// first reads parElemPosVal via asInt) and fill it, then done (which reads charPosVal),
		/// then dispose. For example, feeding 3 and then 7 yields an instance with parElemPos 3 and
		/// charPos 7.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Counts the fields handed out so far; it is 2 once both have been requested.
			/// </summary>
			private int next;
			private bool isDone;
			private schema.runtime.accessors.constructors.SimpleConstr parElemPosConstrOrNull = null;
			private schema.runtime.accessors.constructors.SimpleConstr charPosConstrOrNull = null;
			private int parElemPosVal;
			private int charPosVal;
			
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
			/// Fails unless done has run. Afterwards it can be called repeatedly, each time
			/// returning a new instance with the same stored values.
			/// </summary>
			public virtual RSSelTextPtr dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return RSSelTextPtr.create(parElemPosVal, charPosVal);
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
					// Reads the field handed out most recently, converting its SimpleConstr result
					// with asInt, then clears the reference. With next at 0 there is nothing to
					// read.
					switch (outer.next - 1)
					{
						
						case 0: 
							schema.runtime.err.SchemaException.ensure(outer.parElemPosConstrOrNull != null);
							outer.parElemPosVal = outer.parElemPosConstrOrNull.dispose().asInt();
							outer.parElemPosConstrOrNull = null;
							break;
						
						case 1: 
							schema.runtime.err.SchemaException.ensure(outer.charPosConstrOrNull != null);
							outer.charPosVal = outer.charPosConstrOrNull.dispose().asInt();
							outer.charPosConstrOrNull = null;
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
					// The switch sees the old value of next, so a call with next at 0 creates the
					// parElemPos constructor and leaves next at 1. Once next is 2, DisposePrevious
					// reads charPos and the default case throws.
					switch (outer.next++)
					{
						
						case 0: 
							outer.parElemPosConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(outer.parElemPosConstrOrNull);
						
						case 1: 
							outer.charPosConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(outer.charPosConstrOrNull);
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual void  skipNextOptField()
				{
					DisposePrevious();
					// Only the default case exists, so every call throws after the previous field
					// is read and next is advanced.
					switch (outer.next++)
					{
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}

                /// <summary>
                /// Throws on every call.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw schema.runtime.err.SchemaException.err();
                }

                public virtual void done()
                {
                    // isDone ^ true is true only while done has not run. next must be 2, so both
                    // fields were requested before the last one is read.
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
			private RSSelTextPtr outer;
			/// <summary>
			/// Maps index 0 to parElemPos and index 1 to charPos, each wrapped as an int SimpleVal;
			/// any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(outer.getParElemPos()));
					
					case 1: 
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(outer.getCharPos()));
					
					default: 
						throw schema.runtime.err.SchemaException.err();
					
				}
			}
			
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public FieldTraverser(RSSelTextPtr enclosingInstance)
			{
				if (enclosingInstance == null)
					throw new System.NullReferenceException();
				this.outer = enclosingInstance;
			}
		}
		
		static RSSelTextPtr()
		{
			global::schema.runtime.types.Schema __Schema_Initializer_Result;
			{
				// Registers two native int types in the external-type section, then defines the
				// struct with the fields parElemPos and charPos in that order, matching the
				// indexes used by FieldTraverser and FieldConstr; the built result becomes SCHEMA.
				schema.runtime.types.SchemaBuilder g_builder = new schema.runtime.types.SchemaBuilder();
				g_builder.setRelTime(System.DateTime.FromFileTime(708315150295360000L));
				int id = g_builder.beginMainExternalType(new System.String[]{"genrap", "fileformatold", "types", "document"}, null, "RSSelTextPtr");
				schema.runtime.tm.TypeModifierSet tm = schema.runtime.tm.TypeModifierSet.NO_TM;
				schema.runtime.types.annotations.Annotations ants = schema.runtime.types.annotations.Annotations.NO_ANNOTATIONS;
				int idParElemPosType = g_builder.nativeType(tm, false);
				tm = schema.runtime.tm.TypeModifierSet.NO_TM;
				ants = schema.runtime.types.annotations.Annotations.NO_ANNOTATIONS;
				int idCharPosType = g_builder.nativeType(tm, false);
				tm = schema.runtime.tm.TypeModifierSet.NO_TM;
				ants = schema.runtime.types.annotations.Annotations.NO_ANNOTATIONS;
				g_builder.endExternalType();
				g_builder.beginDefinition("RSSelTextPtr");
				tm = schema.runtime.tm.TypeModifierSet.NO_TM;
				ants = schema.runtime.types.annotations.Annotations.NO_ANNOTATIONS;
				int idStructType = g_builder.beginGenStructType(tm, ants);
				tm = schema.runtime.tm.TypeModifierSet.NO_TM;
				ants = schema.runtime.types.annotations.Annotations.NO_ANNOTATIONS;
				g_builder.beginDefField(idParElemPosType, tm, ants);
				g_builder.addStrAnt(idStructType, 1, "parElemPos");
				g_builder.endField();
				tm = schema.runtime.tm.TypeModifierSet.NO_TM;
				ants = schema.runtime.types.annotations.Annotations.NO_ANNOTATIONS;
				g_builder.beginDefField(idCharPosType, tm, ants);
				g_builder.addStrAnt(idStructType, 1, "charPos");
				g_builder.endField();
				g_builder.endStructType(idStructType);
				g_builder.endMainType();
				__Schema_Initializer_Result = g_builder.buildSchema();
			}
			SCHEMA = __Schema_Initializer_Result;
		}
	}
}
