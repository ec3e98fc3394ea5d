/*
 * Pairs a ValueExprs list with a MultiExprKind into an immutable value whose fields are never
 * null: create and both setters check for null, and the setters return a new instance instead of
 * changing this one. Equality and hashing combine the two fields' own eq and GetHashCode. The
 * nested Constr builds a value field by field through a StructConstr adapter: it hands out a
 * builder for exprs, then one for kind, and collects each builder's result when the next step
 * runs. FieldsTraverser reads the fields by the same index order.
 */
using System;

namespace genrap.fileformatold.types.query
{

	using SchemaException = schema.runtime.err.SchemaException;
	using StringBuffer = java.lang.StringBuffer;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using Schema = schema.runtime.types.Schema;
	
	// Instances of type MultiValueExpr are immutable: they are safe to share
	// and to use in any context.
	public class MultiValueExpr : schema.runtime.datatypes.ImmObject
	{
		public static readonly Schema SCHEMA = Schemas.SCHEMA_27;
		public const string TYPE_NAME = "MultiValueExpr";
		/// <summary>
		/// Starting value of GetHashCode, and its fallback when the combined hash is zero.
		/// </summary>
		private const int TYPE_HASH = 605128173;
		private int hash = 0;
		private readonly ValueExprs exprs;
		private readonly MultiExprKind kind;
		
		private MultiValueExpr(ValueExprs exprs, MultiExprKind kind)
		{
			this.exprs = exprs;
			this.kind = kind;
		}
		
		public static MultiValueExpr create(ValueExprs exprs, MultiExprKind kind)
		{
			SchemaException.ensure(exprs != null);
			SchemaException.ensure(kind != null);
			return new MultiValueExpr(exprs, kind);
		}
		
		public virtual ValueExprs getExprs()
		{
			return exprs;
		}
		
		public virtual MultiExprKind getKind()
		{
			return kind;
		}
		
		/// <summary>
		/// Returns a copy with exprs replaced and the current kind kept.
		/// </summary>
		public virtual MultiValueExpr setExprs(ValueExprs exprs)
		{
			SchemaException.ensure(exprs != null);
			return new MultiValueExpr(exprs, kind);
		}
		
		public virtual MultiValueExpr setKind(MultiExprKind kind)
		{
			SchemaException.ensure(kind != null);
			return new MultiValueExpr(exprs, kind);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is MultiValueExpr && eq((MultiValueExpr) obj);
		}
		
		public virtual bool eq(MultiValueExpr obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqExprs(this, obj) && eqKind(this, obj);
		}
		
		private static bool eqExprs(MultiValueExpr o1, MultiValueExpr o2)
		{
			ValueExprs v1 = o1.getExprs();
			ValueExprs v2 = o2.getExprs();
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		
		private static bool eqKind(MultiValueExpr o1, MultiValueExpr o2)
		{
			MultiExprKind v1 = o1.getKind();
			MultiExprKind v2 = o2.getKind();
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		
		/// <summary>
		/// Produces text such as {exprs=..., kind=substring}, using each field's own ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("exprs=");
			b.append(this.getExprs());
			b.append(", ");
			b.append("kind=");
			b.append(this.getKind());
			b.append("}");
			return b.ToString();
		}
		
		/// <summary>
		/// Lazily computed and cached: each field's hash is offset by its own constant and then
		/// XORed in. A zero result is stored as TYPE_HASH, so zero keeps meaning not yet computed.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int hc = TYPE_HASH;
				hc ^= this.exprs.GetHashCode() + - 1608330802;
				hc ^= this.kind.GetHashCode() + - 605906716;
				this.hash = hc != 0?hc:TYPE_HASH;
			}
			return this.hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldsTraverser(this));
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		/// <summary>
		/// Single-use builder whose fields must be filled in schema order: exprs (index 0), then
		/// kind (index 1).
		/// </summary>
		public class Constr
		{
			public Constr()
			{
			}
			
			/// <summary>
			/// Index of the next field to hand out; after two calls to nextFieldConstr it is 2,
			/// which done requires.
			/// </summary>
			private int next = 0;
			private bool isDone = false;
			/// <summary>
			/// Builder of the field handed out most recently; it is cleared once its result has
			/// been taken.
			/// </summary>
			private ValueExprs.Constr exprsConstrOrNull = null;
			private MultiExprKind.Constr kindConstrOrNull = null;
			private ValueExprs exprsVal;
			private MultiExprKind kindVal;
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldsConstr(this));
			}
			
			/// <summary>
			/// Fails until done has run, then passes both results through create, which rejects
			/// nulls.
			/// </summary>
			public virtual MultiValueExpr dispose()
			{
				SchemaException.ensure(isDone);
				return MultiValueExpr.create(exprsVal, kindVal);
			}
			
			public class FieldsConstr : StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr owner;
				
				/// <summary>
				/// Collects the result of the most recently handed-out field builder, selected by
				/// next - 1. A value of -1 means nothing has been handed out yet, so the first call
				/// does nothing.
				/// </summary>
				private void  disposePrevious()
				{
					switch (this.owner.next - 1)
					{
						
						case - 1: 
						{
							break;
						}
						
						case 0: 
						{
							SchemaException.ensure(this.owner.exprsConstrOrNull != null);
							this.owner.exprsVal = this.owner.exprsConstrOrNull.dispose();
							this.owner.exprsConstrOrNull = null;
							break;
						}
						
						case 1: 
						{
							SchemaException.ensure(this.owner.kindConstrOrNull != null);
							this.owner.kindVal = this.owner.kindConstrOrNull.dispose();
							this.owner.kindConstrOrNull = null;
							break;
						}
						
						default: 
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// The first call returns the exprs builder and moves next from 0 to 1. The second
				/// call first disposes that builder into exprsVal, then returns the kind builder
				/// and moves next to 2. A third call throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (this.owner.next++)
					{
						
						case 0: 
						{
							this.owner.exprsConstrOrNull = ValueExprs.constructor();
							return this.owner.exprsConstrOrNull.asUntyped();
						}
						
						case 1: 
						{
							this.owner.kindConstrOrNull = MultiExprKind.constructor();
							return this.owner.kindConstrOrNull.asUntyped();
						}
						
						default: 
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// Neither field is optional, so this never returns normally.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					switch (this.owner.next++)
					{
						
						default: 
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// No field has a default, so skipping one always fails.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Requires both fields to have been handed out and done not yet called. It
				/// disposes the kind builder, which fails if that builder was not completed, then
				/// marks the builder finished for dispose.
				/// </summary>
				public virtual void  done()
				{
					bool condition = true;
					SchemaException.ensure(!this.owner.isDone == condition);
					SchemaException.ensure(this.owner.next == 2);
					disposePrevious();
					this.owner.isDone = true;
				}
				
				public FieldsConstr(Constr owner) : base()
				{
					this.owner = owner;
					if (owner == null)
					{
						throw new System.NullReferenceException();
					}
				}
			}
		}
		
		public class FieldsTraverser : StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private MultiValueExpr owner;
			
			/// <summary>
			/// Indexes follow the builder's order, 0 for exprs and 1 for kind; any other index
			/// throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
					{
						return this.owner.getExprs().traverser();
					}
					
					case 1: 
					{
						return this.owner.getKind().traverser();
					}
					
					default: 
					{
						throw SchemaException.err();
					}
					
				}
			}
			
			/// <summary>
			/// No field has a default value, so this returns false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public FieldsTraverser(MultiValueExpr owner) : base()
			{
				this.owner = owner;
				if (owner == null)
				{
					throw new System.NullReferenceException();
				}
			}
		}
	}
}
