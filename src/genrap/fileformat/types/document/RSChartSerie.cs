/*
 * Models an immutable chart series made of an expression, a name and a color, all required to be
 * non-null. Setters return new instances, and the hash code is computed lazily and cached.
 * FieldTraverser exposes the three fields to generic schema traversal by index: 0 expr, 1 name, 2
 * color. Constr rebuilds a series field by field in that order. Each field is either built through
 * a sub-constructor or, for color only, skipped to take the default. After all three fields are
 * handled, done must be called before dispose.
 */
using System;
using schema;

namespace genrap.fileformat.types.document
{
	/// <summary> <b>Type Definition </b><p/> RSChartSerie is stored within:
	/// <code><ul>
	///      <li> schema: Document
	///      <li> global name: document::RSChartSerie
	///  </ul></code>
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartSerie : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Read-only adapter that hands generic traversal one field at a time by its index.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute()]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RSChartSerie owner;
			/// <summary>
			/// Index 1 is a plain string, so it is wrapped as a simple value; the other two fields
			/// supply their own traversers. Any index other than 0 to 2 throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				int selectExpr = fieldIndex;
				if (selectExpr == 0)
				{
					return this.owner.getExpr().traverser();
				}
				else if (selectExpr == 1)
				{
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getName()));
				}
				else if (selectExpr == 2)
				{
					return this.owner.getColor().traverser();
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}
			/// <summary>
			/// Only color (index 2) has a default; it counts as default when it equals
			/// DEFAULT_COLOR_VALUE by eq, so callers can leave it out. Every other index gives
			/// false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				int selectExpr = fieldIndex;
				switch (selectExpr)
				{
					case 2: 
						return (RSChartSerie.DEFAULT_COLOR_VALUE == null && this.owner.getColor() == null) || (RSChartSerie.DEFAULT_COLOR_VALUE != null && this.owner.getColor() != null && RSChartSerie.DEFAULT_COLOR_VALUE.eq(this.owner.getColor()))?true:false;
					
					default: 
						//do nothing
						break;
					
				}
				return false;
			}
			public FieldTraverser(RSChartSerie outer)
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
		/// Rejects null for each field; that is why GetHashCode and the traversers can use the
		/// fields without null checks.
		/// </summary>
		public static RSChartSerie create(Expr expr, System.String name, RSChartSerieColor color)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(color != null);
			return new RSChartSerie(expr, name, color);
		}
		
		/// <summary>
		/// Sets hash to 0, meaning not yet computed, so every new instance computes its own hash.
		/// </summary>
		private RSChartSerie(Expr expr, System.String name, RSChartSerieColor color)
		{
			this.hash = 0;
			this.expr = expr;
			this.name = name;
			this.color = color;
		}
		
		public virtual Expr getExpr()
		{
			return this.expr;
		}
		
		public virtual System.String getName()
		{
			return name;
		}
		
		public virtual RSChartSerieColor getColor()
		{
			return this.color;
		}
		
		/// <summary>
		/// Returns a new series with the expr replaced; this instance and its cached hash are left
		/// as they were.
		/// </summary>
		public virtual RSChartSerie setExpr(Expr expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new RSChartSerie(expr, name, color);
		}
		
		public virtual RSChartSerie setName(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			return new RSChartSerie(this.expr, name, color);
		}
		
		public virtual RSChartSerie setColor(RSChartSerieColor color)
		{
			schema.runtime.err.SchemaException.ensure(color != null);
			return new RSChartSerie(this.expr, name, color);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is RSChartSerie) && eq((RSChartSerie) obj)?true:false;
		}
		
		/// <summary>
		/// Returns true at once for the same reference, and otherwise compares the three fields in
		/// order, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(RSChartSerie obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (!RSChartSerie.eqExpr(this, obj) || !RSChartSerie.eqName(this, obj) || !RSChartSerie.eqColor(this, obj))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Two null values count as equal and a null against a non-null value as unequal, although
		/// create never lets a null in.
		/// </summary>
		private static bool eqExpr(RSChartSerie o1, RSChartSerie o2)
		{
			Expr a = o1.getExpr();
			Expr b = o2.getExpr();
			if (a == null)
			{
				return b == null?true:false;
			}
			if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqName(RSChartSerie o1, RSChartSerie o2)
		{
			System.String a = o1.getName();
			System.String b = o2.getName();
			if (a == null)
			{
				return b == null?true:false;
			}
			if (b == null || !com.ms.vjsharp.lang.StringImpl.equals(a, b))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqColor(RSChartSerie o1, RSChartSerie o2)
		{
			RSChartSerieColor a = o1.getColor();
			RSChartSerieColor b = o2.getColor();
			if (a == null)
			{
				return b == null?true:false;
			}
			if (b == null || !a.eq(b))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Builds text of the form {expr=..., name=..., color=...} from each field's own string
		/// form.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer strBuf = new java.lang.StringBuffer();
			strBuf.append("{");
			strBuf.append("expr=");
			strBuf.append((System.Object) getExpr());
			strBuf.append(", ");
			strBuf.append("name=");
			strBuf.append(getName());
			strBuf.append(", ");
			strBuf.append("color=");
			strBuf.append((System.Object) getColor());
			strBuf.append("}");
			return strBuf.ToString();
		}
		
		/// <summary>
		/// The value 0 marks the hash as not cached, so a computed value of 0 is replaced by
		/// TYPE_HASH; otherwise it would be recomputed on every call.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = RSChartSerie.TYPE_HASH;
				// Each field's hash is offset by its own constant before the XOR, so swapping
				// equal hashes between fields changes the result.
				h ^= this.expr.GetHashCode() + - 606070971;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + - 605825061;
				h ^= this.color.GetHashCode() + - 1610449901;
				this.hash = h != 0?h:RSChartSerie.TYPE_HASH;
			}
			return this.hash;
		}
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new RSChartSerie.FieldTraverser(this));
		}
		/// <summary>
		/// Each call returns a fresh builder, because Constr keeps state and is good for one series
		/// only.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static RSChartSerie.Constr constructor()
		{
			return new RSChartSerie.Constr();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary> <b>Constructor of RSChartSerie</b></summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Drives the owning Constr through the fields in fixed order; each step first settles
			/// the field opened before it.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.InnerAttribute()]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private RSChartSerie.Constr owner;
				/// <summary>
				/// Settles the field at index next-1. Expr and name must have had a
				/// sub-constructor; color may have been skipped, which leaves its sub-constructor
				/// null. When next is 0 nothing has been opened yet, and an index above 2 throws.
				/// </summary>
				private void  disposePrevious()
				{
					switch (this.owner.next - 1)
					{
						case 0: 
							schema.runtime.err.SchemaException.ensure(this.owner.exprConstrOrNull != null);
							this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
							this.owner.exprConstrOrNull = null;
							break;
						
						case 1: 
							schema.runtime.err.SchemaException.ensure(this.owner.nameConstrOrNull != null);
							this.owner.nameVal = this.owner.nameConstrOrNull.dispose().asString();
							this.owner.nameConstrOrNull = null;
							break;
						
						case 2: 
							if (this.owner.colorConstrOrNull != null)
							{
								this.owner.colorVal = this.owner.colorConstrOrNull.dispose();
								this.owner.colorConstrOrNull = null;
							}
							break;
						
						case - 1: 
							//nothing to do
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
					}
				}
				/// <summary>
				/// Settles the previous field, then opens a sub-constructor for the field at index
				/// next and advances next. A fourth call throws because index 3 does not exist.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					int selectExpr = this.owner.next++;
					if (selectExpr == 0)
					{
						this.owner.exprConstrOrNull = Expr.constructor();
						return this.owner.exprConstrOrNull.asUntyped();
					}
					else if (selectExpr == 1)
					{
						this.owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.nameConstrOrNull);
					}
					else if (selectExpr == 2)
					{
						this.owner.colorConstrOrNull = RSChartSerieColor.constructor();
						return this.owner.colorConstrOrNull.asUntyped();
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				/// <summary>
				/// No field of this type is an optional field, so this always throws, though only
				/// after next has advanced.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					int selectExpr = this.owner.next++;
					throw schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// Only color may be skipped: it takes DEFAULT_COLOR_VALUE and leaves no
				/// sub-constructor, so disposePrevious passes over it.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					disposePrevious();
					int selectExpr = this.owner.next++;
					if (selectExpr == 2)
					{
						this.owner.colorVal = RSChartSerie.DEFAULT_COLOR_VALUE;
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				/// <summary>
				/// Requires that all three fields were opened or skipped (next == 3) and that done
				/// has not run before; it then settles the last field, color.
				/// </summary>
				public virtual void  done()
				{
					schema.runtime.err.SchemaException.ensure(this.owner.isDone == false);
					schema.runtime.err.SchemaException.ensure(this.owner.next == 3);
					disposePrevious();
					this.owner.isDone = true;
				}
				public FieldConstr(RSChartSerie.Constr outer)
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
			/// Index of the next field to open or skip; it also tells disposePrevious which
			/// sub-constructor to settle.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// A field's sub-constructor is held here only from its opening until disposePrevious
			/// turns it into a value and clears it.
			/// </summary>
			private Expr.Constr exprConstrOrNull;
			private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;
			private RSChartSerieColor.Constr colorConstrOrNull;
			/// <summary>
			/// Finished field values that dispose passes to create; create checks them for null
			/// again.
			/// </summary>
			private Expr exprVal;
			private System.String nameVal;
			private RSChartSerieColor colorVal;
			
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.exprConstrOrNull = null;
				this.nameConstrOrNull = null;
				this.colorConstrOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new RSChartSerie.Constr.FieldConstr(this));
			}
			
			/// <summary>
			/// Must follow done, and can be called more than once; each call builds a new series
			/// from the same stored values.
			/// </summary>
			public virtual RSChartSerie dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return RSChartSerie.create(this.exprVal, this.nameVal, this.colorVal);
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
		
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSChartSerie));
		public const System.String TYPE_NAME = "RSChartSerie";
		private const System.Int32 TYPE_HASH = - 1650561697;
		
		/// <summary>
		/// Lazily filled cache of GetHashCode; 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly Expr expr;
		private readonly System.String name;
		private readonly RSChartSerieColor color;
		/// <summary>
		/// Built once when the type is initialized; isDefault compares against it and
		/// skipNextDefField assigns it.
		/// </summary>
		private static readonly RSChartSerieColor DEFAULT_COLOR_VALUE = RSChartSerieColor.createDefault();
	}
}
