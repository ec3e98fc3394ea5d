/*
 * Holds an immutable pair of a chart series color and an alpha flag, along with the schema runtime
 * hooks to rebuild it and walk it. Instances come only from create, which rejects a null color,
 * and the set methods return new copies instead of changing fields. Constr and its FieldConstr
 * rebuild a value field by field. The caller asks for the color constructor, then the flag
 * constructor, calls done, and finally calls dispose on Constr; each step finishes the
 * sub-constructor handed out before it. FieldTraverser exposes the same two fields by index for
 * reading, and the hash is cached after its first computation.
 */
using System;

namespace genrap.fileformat.types.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSVChartSerieColor : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Schema descriptor built from this type, for use by the schema runtime.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSVChartSerieColor));

		public const System.String TYPE_NAME = "RSVChartSerieColor";

		/// <summary>
		/// Seed for GetHashCode, and also the value it stores when the mixed result comes out zero.
		/// </summary>
		private const int TYPE_HASH = - 948421936;

		/// <summary>
		/// Cached hash. Zero means not yet computed, which is why GetHashCode never stores zero.
		/// </summary>
		private int hash;

		private readonly RSChartSerieColor color;
		private readonly bool isAlpha;

		private RSVChartSerieColor(RSChartSerieColor color, bool isAlpha)
		{
			hash = 0;
			this.color = color;
			this.isAlpha = isAlpha;
		}

		public static RSVChartSerieColor create(RSChartSerieColor color, bool isAlpha)
		{
			// A null color fails here, so every instance holds a non-null color; GetHashCode
			// relies on that when it calls color.GetHashCode without a check.
			schema.runtime.err.SchemaException.ensure(color != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new RSVChartSerieColor(color, isAlpha);
		}

		public virtual RSChartSerieColor getColor()
		{
			return color;
		}

		public virtual bool getIsAlpha()
		{
			return isAlpha;
		}

		/// <summary>
		/// Returns a new instance with the given color and the current flag, leaving this one
		/// unchanged.
		/// </summary>
		public virtual RSVChartSerieColor setColor(RSChartSerieColor color)
		{
			schema.runtime.err.SchemaException.ensure(color != null);
			return new RSVChartSerieColor(color, isAlpha);
		}

		/// <summary>
		/// Returns a new instance with the current color and the given flag.
		/// </summary>
		public virtual RSVChartSerieColor setIsAlpha(bool isAlpha)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RSVChartSerieColor(color, isAlpha);
		}

		public  override bool Equals(System.Object obj)
		{
			// Null and objects of other types are unequal; otherwise the typed eq decides.
			return (obj is RSVChartSerieColor) && eq((RSVChartSerieColor) obj);
		}

		public virtual bool eq(RSVChartSerieColor obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference is equal without comparing fields.
			if (this == obj)
			{
				return true;
			}
			return eqColor(this, obj) && eqIsAlpha(this, obj);
		}

		private static bool eqColor(RSVChartSerieColor o1, RSVChartSerieColor o2)
		{
			RSChartSerieColor e1 = o1.getColor();
			RSChartSerieColor e2 = o2.getColor();
			// Two null colors count as equal, and a null on only one side is unequal; otherwise
			// the color's own eq decides.
			if (e1 == null)
			{
				return e2 == null;
			}
			else
			{
				return e2 != null && e1.eq(e2);
			}
		}

		private static bool eqIsAlpha(RSVChartSerieColor o1, RSVChartSerieColor o2)
		{
			bool e1 = o1.getIsAlpha();
			bool e2 = o2.getIsAlpha();
			return (e1 == e2);
		}

		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("color=");
			sb.Append(getColor());
			sb.Append(", ");
			sb.Append("isAlpha=");
			// The flag is written as the literal text true or false.
			sb.Append(getIsAlpha() ? "true" : "false");
			sb.Append("}");
			return sb.ToString();
		}

		public  override int GetHashCode()
		{
			// Fields are readonly, so the hash is computed on the first call and then reused.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (color.GetHashCode() + - 1610449901);
				h = h ^ (isAlpha?- 349356284:349356283);
				// If the XOR lands on zero, TYPE_HASH is stored instead so the cache reads as
				// filled and the next call skips recomputing.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			// Wraps a FieldTraverser bound to this instance, so reads see its fields by index.
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static Constr constructor()
		{
			// Each call returns a fresh builder with no fields filled.
			return new Constr();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			System.Object o = null;
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			o = base.MemberwiseClone();
			return o;
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// next counts the field constructors handed out: 0 before any, 1 after the color one,
			/// 2 after the flag one.
			/// </summary>
			private int next;
			/// <summary>
			/// Set by FieldConstr.done; dispose refuses to build until it is true.
			/// </summary>
			private bool isDone;
			private RSChartSerieColor.Constr colorConstrOrNull;
			private schema.runtime.accessors.constructors.SimpleConstr isAlphaConstrOrNull;
			private RSChartSerieColor colorVal;
			private bool isAlphaVal;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				colorConstrOrNull = null;
				isAlphaConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
			}

			public virtual RSVChartSerieColor dispose()
			{
				// Calling dispose before done has run fails here.
				schema.runtime.err.SchemaException.ensure(isDone);
				return RSVChartSerieColor.create(colorVal, isAlphaVal);
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				System.Object o = null;
				com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
				o = base.MemberwiseClone();
				return o;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
			}

			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr StaticsInstance;

				private void  disposePrevious()
				{
					// next - 1 is the field whose constructor was handed out last: -1 means none,
					// 0 color, 1 flag. That sub-constructor is disposed, its value is stored, and
					// the reference is cleared.
					switch (StaticsInstance.next - 1)
					{
						
						case -1: 
							break;
						
						case 0:  
							schema.runtime.err.SchemaException.ensure(StaticsInstance.colorConstrOrNull != null);
							StaticsInstance.colorVal = StaticsInstance.colorConstrOrNull.dispose();
							StaticsInstance.colorConstrOrNull = null;
							break;
						
						case 1:  
							schema.runtime.err.SchemaException.ensure(StaticsInstance.isAlphaConstrOrNull != null);
							// The value built by the SimpleConstr is read as a bool.
							StaticsInstance.isAlphaVal = StaticsInstance.isAlphaConstrOrNull.dispose().asBool();
							StaticsInstance.isAlphaConstrOrNull = null;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}

				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					// Finishes the prior field before starting a new one, so fields complete
					// strictly in order.
					disposePrevious();
					System.Int32 notnext;
					notnext = StaticsInstance.next;
					StaticsInstance.next = notnext + 1;
					// Trace: the first call sees next 0, disposes nothing, sets next to 1 and
					// returns the color constructor. The second disposes the color into colorVal,
					// sets next to 2 and returns the flag constructor. A third call disposes the
					// flag, then throws in the default case.
					switch (notnext)
					{
						
						case 0: 
							StaticsInstance.colorConstrOrNull = RSChartSerieColor.constructor();
							return StaticsInstance.colorConstrOrNull.asUntyped();

						case 1: 
							StaticsInstance.isAlphaConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(StaticsInstance.isAlphaConstrOrNull);

						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}

				public virtual void  skipNextOptField()
				{
					disposePrevious();
					System.Int32 notnext;
					notnext = StaticsInstance.next;
					StaticsInstance.next = notnext + 1;
					// No field here is optional, so the switch has only a default case and every
					// call throws after finishing the previous field.
					switch (notnext)
					{

					default: 
						throw schema.runtime.err.SchemaException.err();
						
					}
				}

				public virtual void  skipNextDefField()
				{
					// No field has a default value, so skipping one always throws.
					throw schema.runtime.err.SchemaException.err();
				}

				public virtual void  done()
				{
					// done runs once, and only after both fields were requested. With next at 2,
					// disposePrevious stores the flag, while colorVal was already set by the
					// second nextFieldConstr.
					schema.runtime.err.SchemaException.ensure(!StaticsInstance.isDone);
					schema.runtime.err.SchemaException.ensure(StaticsInstance.next == 2);
					disposePrevious();
					StaticsInstance.isDone = true;
				}

				public FieldConstr(Constr enclosingInstance)
				{
					StaticsInstance = enclosingInstance;
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					System.Object o = null;
					com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
					o = base.MemberwiseClone();
					return o;
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
				}
			}
		}

		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RSVChartSerieColor StaticsInstance;

			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				// Index 0 yields the color's own traverser, index 1 the flag wrapped as a bool
				// SimpleVal, and any other index throws.
				switch (fieldIndex)
				{

				case 0: 
					return StaticsInstance.getColor().traverser();

				case 1: 
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(StaticsInstance.getIsAlpha()));

				default: 
					throw schema.runtime.err.SchemaException.err();
					
				}
			}

			public virtual bool isDefault(int fieldIndex)
			{
				// Returns false for every index, matching the builder, where no field can be
				// skipped as a default.
				return false;
			}

			public FieldTraverser(RSVChartSerieColor enclosingInstance)
			{
				StaticsInstance = enclosingInstance;
			}
			
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				System.Object o = null;
				com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
				o = base.MemberwiseClone();
				return o;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
			}
		}
	}
}
