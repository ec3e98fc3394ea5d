/*
 * RSParElem is an immutable pair of a font and a kind, and create and both setters require each of
 * them to be non-null. It is built either through create or field by field. constructor() yields a
 * Constr whose FieldConstr must receive a sub-builder for font (field 0) and then kind (field 1),
 * after which done() and dispose() produce the value. Neither field can be skipped, so both skip
 * methods throw. FieldTraverser reads the fields back by index; equality compares both fields, and
 * the hash is cached on first use.
 */
using java.lang;
namespace genrap.fileformat.types.document {
	using System;
	
	using System.ComponentModel;
	using com.ms.vjsharp;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	using com.ms.vjsharp.lang;
	using genrap.fileformat.types.document;
	
	
	/// <summary>
	/// Fields never change after construction; setters return new instances.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSParElem : ImmObject
	{
		/// <summary>
		/// Builder whose next counts fields started, 0 = font and 1 = kind; done() needs next to be
		/// exactly 2.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			private int next;
			
			private bool isDone;
			
			/// <summary>
			/// Sub-builder for a field in progress. The step after it was started disposes it into
			/// fontVal or kindVal and clears it.
			/// </summary>
			private RSFont.Constr fontConstrOrNull;
			
			private RSParElemKind.Constr kindConstrOrNull;
			
			private RSFont fontVal;
			
			private RSParElemKind kindVal;
			
			
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
					this.next = 0;
					this.isDone = false;
					this.fontConstrOrNull = null;
					this.kindConstrOrNull = null;
			}
			
			/// <summary>
			/// Each wrapper refers to this same Constr and so shares its progress.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new RSParElem.Constr.FieldConstr(this));
			}
			
			/// <summary>
			/// Throws until done() has run; create then checks both values again.
			/// </summary>
			public virtual RSParElem dispose()
			{
				SchemaException.ensure(this.isDone);
				return RSParElem.create(this.fontVal, this.kindVal);
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}	// end ToString
			
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}	// end MemberwiseClone
			
			
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class FieldConstr : StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private Constr constr;
				
				/// <summary>
				/// A null sub-builder is an error here, because neither field has a default and
				/// each must have come from nextFieldConstr; ensure throws in that case.
				/// </summary>
				private void disposePrevious()
				{
					switch (constr.next - 1)
					{
						
						case -1 :  {
							break;
						}
						
						
						case 0 :  {
							SchemaException.ensure(constr.fontConstrOrNull != null);
							constr.fontVal = constr.fontConstrOrNull.dispose();
							constr.fontConstrOrNull = null;
							break;
						}
						
						
						case 1 :  {
							SchemaException.ensure(constr.kindConstrOrNull != null);
							constr.kindVal = constr.kindConstrOrNull.dispose();
							constr.kindConstrOrNull = null;
							break;
						}
						
						
						default : 
							throw SchemaException.err();
						
					}	// end switch
				}	// end disposePrevious
				
				/// <summary>
				/// Trace: call 1 finishes nothing and starts the font builder (next becomes 1).
				/// Call 2 disposes font into fontVal and starts kind (next becomes 2). A third call
				/// disposes kind and then throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (constr.next++)
					{
						
						case 0 :  {
							return (constr.fontConstrOrNull = RSFont.constructor()).asUntyped();
						}
						
						
						case 1 :  {
							return (constr.kindConstrOrNull = RSParElemKind.constructor()).asUntyped();
						}
						
						
						default : 
							throw SchemaException.err();
						
					}	// end switch
				}	// end nextFieldConstr
				
				/// <summary>
				/// No field is optional, so every call throws once the previous field is finished.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					switch (constr.next++)
					{
						
						default : 
							throw SchemaException.err();
						
					}	// end switch
				}	// end skipNextOptField
				
				/// <summary>
				/// No field has a default, so this throws at once without touching the builder's
				/// state.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}	// end skipNextDefField
				
				/// <summary>
				/// Rejects a second call and requires next to be exactly 2. It then disposes the
				/// kind builder before marking the builder done for dispose().
				/// </summary>
				public virtual void  done()
				{
					bool flip = true;
					SchemaException.ensure(constr.isDone ^ flip);
					SchemaException.ensure(constr.next == 2);
					this.disposePrevious();
					constr.isDone = true;
				}	// end done
				
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}	// end MemberwiseClone
				
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}	// end ToString
				
				/// <summary>
				/// All field progress lives in owner; this wrapper holds only the reference.
				/// </summary>
				public FieldConstr(Constr owner)
				{
						this.constr = owner;
						if (owner == null)
						{
							com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
						}
				}
			}	// end FieldConstr
		}	// end Constr
		
		
		/// <summary>
		/// Read-only view where index 0 is font and 1 is kind, matching the order FieldConstr
		/// builds them in.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class FieldTraverser : StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private RSParElem elem;
			
			/// <summary>
			/// Any index other than 0 or 1 throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0 :  {
						return elem.getFont().traverser();
					}
					
					
					case 1 :  {
						return elem.getKind().traverser();
					}
					
					
					default : 
						throw SchemaException.err();
					
				}	// end switch
			}	// end tryGetField
			
			/// <summary>
			/// Neither field has a default value, so this returns false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}	// end isDefault
			
			public FieldTraverser(RSParElem owner)
			{
					this.elem = owner;
					if (owner == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					}
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}	// end MemberwiseClone
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}	// end ToString
		}	// end FieldTraverser
		
		/// <summary>
		/// Root schema built when the type is initialized, from this type and the class loader of
		/// its Java class view.
		/// </summary>
		public static readonly Schema SCHEMA = schema.runtime.types.Type.createRootSchema(typeof(RSParElem), java.lang.Class.FromType(typeof(RSParElem)).getClassLoader());
		
		public const System.String TYPE_NAME = "RSParElem";
		
		/// <summary>
		/// Seed for GetHashCode, also stored in place of a mixed hash of 0.
		/// </summary>
		private const int TYPE_HASH = 1607281231;
		
		/// <summary>
		/// Cached hash; 0 means not computed yet.
		/// </summary>
		private int hash;
		
		private readonly RSFont font;
		
		private readonly RSParElemKind kind;
		
		
		/// <summary>
		/// No null checks here, because create and the setters check before calling.
		/// </summary>
		private RSParElem(RSFont font, RSParElemKind kind)
		{
				this.hash = 0;
				this.font = font;
				this.kind = kind;
		}
		
		/// <summary>
		/// Throws SchemaException if either font or kind is null.
		/// </summary>
		public static RSParElem create(RSFont font, RSParElemKind kind)
		{
			SchemaException.ensure(font != null);
			SchemaException.ensure(kind != null);
			return new RSParElem(font, kind);
		}
		
		public virtual RSFont getFont()
		{
			return this.font;
		}
		
		public virtual RSParElemKind getKind()
		{
			return this.kind;
		}
		
		/// <summary>
		/// Returns a copy with font replaced, leaving this instance unchanged; setKind works the
		/// same way.
		/// </summary>
		public virtual RSParElem setFont(RSFont font)
		{
			SchemaException.ensure(font != null);
			return new RSParElem(font, this.kind);
		}
		
		public virtual RSParElem setKind(RSParElemKind kind)
		{
			SchemaException.ensure(kind != null);
			return new RSParElem(this.font, kind);
		}
		
		/// <summary>
		/// True only for another RSParElem that eq accepts; null or any other type gives false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return ((((obj is RSParElem) && (this.eq((RSParElem)obj))?1:0)) != 0);
		}
		
		/// <summary>
		/// The same reference matches at once. Otherwise font is compared first, and kind is
		/// checked only if font matches.
		/// </summary>
		public virtual bool eq(RSParElem obj)
		{
			if (obj == null)
				return false;
			if ((System.Object)this == (System.Object)obj)
				return true;
			return ((((RSParElem.eqFont(this, obj) && RSParElem.eqKind(this, obj)))?1:0) != 0);
		}
		
		/// <summary>
		/// Null-aware comparison: two nulls match, a single null does not, and otherwise the
		/// field's own eq decides.
		/// </summary>
		private static bool eqFont(RSParElem o1, RSParElem o2)
		{
			RSFont a = o1.getFont(), b = o2.getFont();
			return (a == null)?(b == null):(b != null && a.eq(b));
		}
		
		private static bool eqKind(RSParElem o1, RSParElem o2)
		{
			RSParElemKind a = o1.getKind(), b = o2.getKind();
			return (a == null)?(b == null):(b != null && a.eq(b));
		}
		
		/// <summary>
		/// Produces {font=..., kind=...} from each field's own string form.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer v = new StringBuffer();
			v.append("{");
			v.append("font=");
			v.append((System.Object)this.getFont());
			v.append(", ");
			v.append("kind=");
			v.append((System.Object)this.getKind());
			v.append("}");
			return v.ToString();
		}
		
		/// <summary>
		/// Font and kind are shifted by different constants before the XOR. A result of 0 is
		/// replaced by TYPE_HASH, so the cache never reads as empty; the readonly fields keep the
		/// cached value valid.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int x = RSParElem.TYPE_HASH;
				x ^= font.GetHashCode() + -606049889;
				x ^= kind.GetHashCode() + -605906716;
				this.hash = ((x != 0)?x:RSParElem.TYPE_HASH);
			}
			return this.hash;
		}
		
		/// <summary>
		/// Wraps a FieldTraverser over this instance.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSParElem.FieldTraverser(this));
		}
		
		/// <summary>
		/// Starts a fresh builder; call nextFieldConstr twice, then done(), then dispose().
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static RSParElem.Constr constructor()
		{
			return new RSParElem.Constr();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}	// end RSParElem
}	// end genrap.fileformat.types.document
