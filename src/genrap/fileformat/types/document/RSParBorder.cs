/*
 * RSParBorder is an immutable value holding four border lines (left, right, top, bottom), and
 * create and every setter require each of them to be non-null. It can be built directly through
 * create, or field by field through the schema runtime. In that case constructor() yields a
 * Constr, its FieldConstr is driven through fields 0 to 3 in order, done() closes it, and
 * dispose() passes the collected values to create. FieldTraverser reads the same four fields back
 * by index and reports whether each one equals its default line. Equality compares the four sides,
 * and the hash is computed on first use and cached.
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
	using genrap.fileformat.types.@base;
	
	
	/// <summary>
	/// Instances never change once built; each setter returns a new RSParBorder, so one instance
	/// can be shared by many holders.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSParBorder : ImmObject
	{
		/// <summary>
		/// Mutable builder that collects the four lines in field order; next and isDone are its
		/// whole progress state, and every FieldConstr made from it reads and writes them.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to handle, from 0 = left to 3 = bottom; 4 means all four
			/// were started or skipped, which done() requires.
			/// </summary>
			private int next;
			
			private bool isDone;
			
			/// <summary>
			/// Sub-builder for a field in progress. nextFieldConstr sets it, and the following
			/// disposePrevious turns it into leftVal and clears it. It stays null when
			/// skipNextDefField filled the field with its default. The other three sides follow the
			/// same pattern.
			/// </summary>
			private RSBorderLine.Constr leftConstrOrNull;
			
			private RSBorderLine.Constr rightConstrOrNull;
			
			private RSBorderLine.Constr topConstrOrNull;
			
			private RSBorderLine.Constr bottomConstrOrNull;
			
			/// <summary>
			/// Finished side values read by dispose(), filled either from a disposed sub-builder or
			/// from a DEFAULT_* constant.
			/// </summary>
			private RSBorderLine leftVal;
			
			private RSBorderLine rightVal;
			
			private RSBorderLine topVal;
			
			private RSBorderLine bottomVal;
			
			
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
					this.next = 0;
					this.isDone = false;
					this.leftConstrOrNull = null;
					this.rightConstrOrNull = null;
					this.topConstrOrNull = null;
					this.bottomConstrOrNull = null;
			}
			
			/// <summary>
			/// Each wrapper made here refers to this same Constr, so two wrappers share and advance
			/// one next counter.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new RSParBorder.Constr.FieldConstr(this));
			}
			
			/// <summary>
			/// Throws until done() has set isDone. create then checks again that all four values
			/// are non-null.
			/// </summary>
			public virtual RSParBorder dispose()
			{
				SchemaException.ensure(this.isDone);
				return RSParBorder.create(this.leftVal, this.rightVal, this.topVal, this.bottomVal);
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
			
			
			/// <summary>
			/// Adapter the schema runtime drives: one nextFieldConstr or skipNextDefField call per
			/// field, in order, and then done().
			/// </summary>
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private Constr constr;
				
				/// <summary>
				/// Finishes the field begun by the previous step, found as next - 1. With next = 0
				/// there is nothing to finish (case -1). A null sub-builder means the field already
				/// holds its default, so that value is kept. Any next of 5 or more reaches default
				/// and throws.
				/// </summary>
				private void disposePrevious()
				{
					switch (constr.next - 1)
					{
						
						case -1 :  {
							break;
						}
						
						
						case 0 :  {
							
							if (constr.leftConstrOrNull != null)
							{
								constr.leftVal = constr.leftConstrOrNull.dispose();
								constr.leftConstrOrNull = null;
							}
							break;
						}
						
						
						case 1 :  {
							
							if (constr.rightConstrOrNull != null)
							{
								constr.rightVal = constr.rightConstrOrNull.dispose();
								constr.rightConstrOrNull = null;
							}
							break;
						}
						
						
						case 2 :  {
							
							if (constr.topConstrOrNull != null)
							{
								constr.topVal = constr.topConstrOrNull.dispose();
								constr.topConstrOrNull = null;
							}
							break;
						}
						
						
						case 3 :  {
							
							if (constr.bottomConstrOrNull != null)
							{
								constr.bottomVal = constr.bottomConstrOrNull.dispose();
								constr.bottomConstrOrNull = null;
							}
							break;
						}
						
						
						default : 
							throw SchemaException.err();
						
					}	// end switch
				}	// end disposePrevious
				
				/// <summary>
				/// Trace: the first call finishes nothing, starts the left builder and moves next
				/// to 1. The second call disposes left into leftVal and starts right. The caller
				/// must fill each returned builder before the next step, because that step disposes
				/// it.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (constr.next++)
					{
						
						case 0 :  {
							return (constr.leftConstrOrNull = RSBorderLine.constructor()).asUntyped();
						}
						
						
						case 1 :  {
							return (constr.rightConstrOrNull = RSBorderLine.constructor()).asUntyped();
						}
						
						
						case 2 :  {
							return (constr.topConstrOrNull = RSBorderLine.constructor()).asUntyped();
						}
						
						
						case 3 :  {
							return (constr.bottomConstrOrNull = RSBorderLine.constructor()).asUntyped();
						}
						
						
						default : 
							throw SchemaException.err();
						
					}	// end switch
				}	// end nextFieldConstr
				
				/// <summary>
				/// None of the four fields is optional, so the switch has only a default case and
				/// every call throws once the previous field is finished.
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
				/// Stores the side's default in place of a sub-builder. The matching ConstrOrNull
				/// stays null, so the next disposePrevious leaves the stored value alone.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					this.disposePrevious();
					switch (constr.next++)
					{
						
						case 0 :  {
							constr.leftVal = DEFAULT_LEFT_VALUE;
							break;
						}
						
						
						case 1 :  {
							constr.rightVal = DEFAULT_RIGHT_VALUE;
							break;
						}
						
						
						case 2 :  {
							constr.topVal = DEFAULT_TOP_VALUE;
							break;
						}
						
						
						case 3 :  {
							constr.bottomVal = DEFAULT_BOTTOM_VALUE;
							break;
						}
						
						
						default : 
							throw SchemaException.err();
						
					}	// end switch
				}	// end skipNextDefField
				
				/// <summary>
				/// isDone ^ true holds only while the builder is not yet done, so a second done()
				/// throws. next must be exactly 4. disposePrevious then finishes bottom (case 3)
				/// before isDone is set for dispose().
				/// </summary>
				public virtual void  done()
				{
					bool flip = true;
					SchemaException.ensure(constr.isDone ^ flip);
					SchemaException.ensure(constr.next == 4);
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
				/// Keeps owner by reference; all field progress lives in that Constr, not here.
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
		/// Read-only field view for the schema runtime. Indexes 0 to 3 mean left, right, top and
		/// bottom, the same order FieldConstr builds them in.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private RSParBorder border;
			
			/// <summary>
			/// Returns a traverser over the chosen border line; any index outside 0 to 3 throws
			/// instead of returning null.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0 :  {
						return border.getLeft().traverser();
					}
					
					
					case 1 :  {
						return border.getRight().traverser();
					}
					
					
					case 2 :  {
						return border.getTop().traverser();
					}
					
					
					case 3 :  {
						return border.getBottom().traverser();
					}
					
					
					default : 
						throw SchemaException.err();
					
				}	// end switch
			}	// end tryGetField
			
			/// <summary>
			/// True when the side equals its DEFAULT_* value by eq, with null counted as matching
			/// only null. An unknown index returns false, unlike tryGetField, which throws.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0 :  {
						return (RSParBorder.DEFAULT_LEFT_VALUE == null)?(border.getLeft() == null):(border.getLeft() != null && RSParBorder.DEFAULT_LEFT_VALUE.eq(border.getLeft()));
					}
					
					
					case 1 :  {
						return (RSParBorder.DEFAULT_RIGHT_VALUE == null)?(border.getRight() == null):(border.getRight() != null && RSParBorder.DEFAULT_RIGHT_VALUE.eq(border.getRight()));
					}
					
					
					case 2 :  {
						return (RSParBorder.DEFAULT_TOP_VALUE == null)?(border.getTop() == null):(border.getTop() != null && RSParBorder.DEFAULT_TOP_VALUE.eq(border.getTop()));
					}
					
					
					case 3 :  {
						return (RSParBorder.DEFAULT_BOTTOM_VALUE == null)?(border.getBottom() == null):(border.getBottom() != null && RSParBorder.DEFAULT_BOTTOM_VALUE.eq(border.getBottom()));
					}
					
					
					default : 
						return false;
					
				}	// end switch
			}	// end isDefault
			
			public FieldTraverser(RSParBorder owner)
			{
					this.border = owner;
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
		public static readonly Schema SCHEMA = schema.runtime.types.Type.createRootSchema(typeof(RSParBorder), java.lang.Class.FromType(typeof(RSParBorder)).getClassLoader());
		
		public const System.String TYPE_NAME = "RSParBorder";
		
		/// <summary>
		/// Seed for GetHashCode, also stored in place of a mixed hash that comes out 0.
		/// </summary>
		private const int TYPE_HASH = -1673698580;
		
		/// <summary>
		/// Cached hash; 0 means not computed yet.
		/// </summary>
		private int hash;
		
		private readonly RSBorderLine left;
		
		private readonly RSBorderLine right;
		
		private readonly RSBorderLine top;
		
		private readonly RSBorderLine bottom;
		
		/// <summary>
		/// Default for each side: LineStyle.createNone(), a Length of 0 "pt" and
		/// Color.createTransparent(). skipNextDefField stores these values, and isDefault compares
		/// against them.
		/// </summary>
		private static readonly RSBorderLine DEFAULT_LEFT_VALUE = genrap.fileformat.types.@base.RSBorderLine.create(genrap.fileformat.types.@base.LineStyle.createNone(), genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Color.createTransparent());
		
		private static readonly RSBorderLine DEFAULT_RIGHT_VALUE = genrap.fileformat.types.@base.RSBorderLine.create(genrap.fileformat.types.@base.LineStyle.createNone(), genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Color.createTransparent());
		
		private static readonly RSBorderLine DEFAULT_TOP_VALUE = genrap.fileformat.types.@base.RSBorderLine.create(genrap.fileformat.types.@base.LineStyle.createNone(), genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Color.createTransparent());
		
		private static readonly RSBorderLine DEFAULT_BOTTOM_VALUE = genrap.fileformat.types.@base.RSBorderLine.create(genrap.fileformat.types.@base.LineStyle.createNone(), genrap.fileformat.types.@base.Length.create(0, "pt"), genrap.fileformat.types.@base.Color.createTransparent());
		
		
		/// <summary>
		/// Does no null checks, because create and the setters check first. hash starts at 0, so
		/// each new instance computes its own.
		/// </summary>
		private RSParBorder(RSBorderLine left, RSBorderLine right, RSBorderLine top, RSBorderLine bottom)
		{
				this.hash = 0;
				this.left = left;
				this.right = right;
				this.top = top;
				this.bottom = bottom;
		}
		
		/// <summary>
		/// Public entry point for building from values; throws SchemaException if any side is null.
		/// </summary>
		public static RSParBorder create(RSBorderLine left, RSBorderLine right, RSBorderLine top, RSBorderLine bottom)
		{
			SchemaException.ensure(left != null);
			SchemaException.ensure(right != null);
			SchemaException.ensure(top != null);
			SchemaException.ensure(bottom != null);
			return new RSParBorder(left, right, top, bottom);
		}
		
		public virtual RSBorderLine getLeft()
		{
			return this.left;
		}
		
		public virtual RSBorderLine getRight()
		{
			return this.right;
		}
		
		public virtual RSBorderLine getTop()
		{
			return this.top;
		}
		
		public virtual RSBorderLine getBottom()
		{
			return this.bottom;
		}
		
		/// <summary>
		/// Returns a copy with left replaced and leaves this instance unchanged; the other three
		/// setters work the same way.
		/// </summary>
		public virtual RSParBorder setLeft(RSBorderLine left)
		{
			SchemaException.ensure(left != null);
			return new RSParBorder(left, this.right, this.top, this.bottom);
		}
		
		public virtual RSParBorder setRight(RSBorderLine right)
		{
			SchemaException.ensure(right != null);
			return new RSParBorder(this.left, right, this.top, this.bottom);
		}
		
		public virtual RSParBorder setTop(RSBorderLine top)
		{
			SchemaException.ensure(top != null);
			return new RSParBorder(this.left, this.right, top, this.bottom);
		}
		
		public virtual RSParBorder setBottom(RSBorderLine bottom)
		{
			SchemaException.ensure(bottom != null);
			return new RSParBorder(this.left, this.right, this.top, bottom);
		}
		
		/// <summary>
		/// True only for another RSParBorder that eq accepts; null or any other type gives false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return ((((obj is RSParBorder) && (this.eq((RSParBorder)obj))?1:0)) != 0);
		}
		
		/// <summary>
		/// The same reference matches at once. Otherwise the sides are compared in the order left,
		/// right, top, bottom, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(RSParBorder obj)
		{
			if (obj == null)
				return false;
			if ((System.Object)this == (System.Object)obj)
				return true;
			return RSParBorder.eqLeft(this, obj) && RSParBorder.eqRight(this, obj) && RSParBorder.eqTop(this, obj) && RSParBorder.eqBottom(this, obj);
		}
		
		/// <summary>
		/// Null-aware comparison: two nulls match, a single null does not, and otherwise
		/// RSBorderLine.eq decides. The other three helpers work the same way.
		/// </summary>
		private static bool eqLeft(RSParBorder o1, RSParBorder o2)
		{
			RSBorderLine a = o1.getLeft(), b = o2.getLeft();
			return (a == null)?(b == null):(b != null && a.eq(b));
		}
		
		private static bool eqRight(RSParBorder o1, RSParBorder o2)
		{
			RSBorderLine a = o1.getRight(), b = o2.getRight();
			return (a == null)?(b == null):(b != null && a.eq(b));
		}
		
		private static bool eqTop(RSParBorder o1, RSParBorder o2)
		{
			RSBorderLine a = o1.getTop(), b = o2.getTop();
			return (a == null)?(b == null):(b != null && a.eq(b));
		}
		
		private static bool eqBottom(RSParBorder o1, RSParBorder o2)
		{
			RSBorderLine a = o1.getBottom(), b = o2.getBottom();
			return (a == null)?(b == null):(b != null && a.eq(b));
		}
		
		/// <summary>
		/// Produces {left=..., right=..., top=..., bottom=...}, using each line's own string form.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer v = new StringBuffer();
			v.append("{");
			v.append("left=");
			v.append((System.Object)this.getLeft());
			v.append(", ");
			v.append("right=");
			v.append((System.Object)this.getRight());
			v.append(", ");
			v.append("top=");
			v.append((System.Object)this.getTop());
			v.append(", ");
			v.append("bottom=");
			v.append((System.Object)this.getBottom());
			v.append("}");
			return v.ToString();
		}
		
		/// <summary>
		/// Each side's hash is shifted by its own constant before the XOR, so the same line adds
		/// differently on different sides. A result of 0 is replaced by TYPE_HASH, so the cache
		/// never reads as empty and the mix is not redone. The sides are readonly, so the cached
		/// value stays valid.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int x = RSParBorder.TYPE_HASH;
				x ^= left.GetHashCode() + -605881001;
				x ^= right.GetHashCode() + -1596780852;
				x ^= top.GetHashCode() + 1227389445;
				x ^= bottom.GetHashCode() + 1587274619;
				this.hash = ((x != 0)?x:RSParBorder.TYPE_HASH);
			}
			return this.hash;
		}
		
		/// <summary>
		/// Wraps a FieldTraverser over this instance for field-by-field reading.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSParBorder.FieldTraverser(this));
		}
		
		/// <summary>
		/// Starts a fresh, empty builder; see FieldConstr for the required call order.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static RSParBorder.Constr constructor()
		{
			return new RSParBorder.Constr();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}	// end RSParBorder
}	// end genrap.fileformat.types.document
