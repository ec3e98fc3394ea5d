/*
 * Holds an immutable pair of a string base name and a ValueExpr, with value equality, a cached
 * hash and a brace-delimited text form. Setters return new instances, and create rejects nulls, so
 * every instance has both fields. Constr assembles an instance one field at a time through its
 * FieldConstr: each nextFieldConstr call finishes the previous field and hands out a builder for
 * the next, done closes the last one, and only then does dispose produce the object.
 * FieldTraverser exposes the two fields to generic schema walkers by index, 0 for the name and 1
 * for the expression.
 */
using System;
using java.lang;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using genrap.fileformat.types.expr;

namespace genrap.fileformat.types.filterent
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BaseEntFilter : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(BaseEntFilter));
		
		public const System.String TYPE_NAME = "BaseEntFilter";
		/// <summary>
		/// Seed for GetHashCode, and also the value stored when the mixed result comes out as zero.
		/// </summary>
		private const int TYPE_HASH = - 1161754542;
		
		/// <summary>
		/// Lazily filled hash cache; zero means not yet computed, which is why GetHashCode never
		/// stores zero.
		/// </summary>
		private int hash;
		private readonly System.String baseName;
		private readonly ValueExpr expr;
		
		/// <summary>
		/// Only create and the setters call this, and each checks its argument for null first.
		/// </summary>
		private BaseEntFilter(System.String baseName, ValueExpr expr)
		{
			this.hash = 0;
			this.baseName = baseName;
			this.expr = expr;
		}
		
		public static BaseEntFilter create(System.String baseName, ValueExpr expr)
		{
			SchemaException.ensure(!(baseName == null));
			SchemaException.ensure(!(expr == null));
			return new BaseEntFilter(baseName, expr);
		}
		
		public virtual System.String getBaseName()
		{
			return this.baseName;
		}
		
		public virtual ValueExpr getExpr()
		{
			return this.expr;
		}
		
		/// <summary>
		/// Returns a copy with the new name; the receiver is unchanged and the copy starts with an
		/// empty hash cache.
		/// </summary>
		public virtual BaseEntFilter setBaseName(System.String baseName)
		{
			SchemaException.ensure(!(baseName == null));
			return new BaseEntFilter(baseName, this.expr);
		}
		public virtual BaseEntFilter setExpr(ValueExpr expr)
		{
			SchemaException.ensure(!(expr == null));
			return new BaseEntFilter(this.baseName, expr);
		}
		
		public  override bool Equals(System.Object obj)
		{
			// The type test comes first, so any object that is not a BaseEntFilter, including
			// null, compares unequal.
			return (obj is BaseEntFilter) && eq((BaseEntFilter) obj);
		}

		public virtual bool eq(BaseEntFilter obj)
		{
			if ((obj == null))
				return false;
			if ((((System.Object) this) == ((System.Object) obj)))
				return true;
			// Fields are compared by value: the name by string content and the expression through
			// its own eq, stopping at the first mismatch.
			return eqBaseName(this, obj) && eqExpr(this, obj);
		}

		private static bool eqBaseName(BaseEntFilter o1, BaseEntFilter o2)
		{
			System.String f1 = o1.getBaseName();
			System.String f2 = o2.getBaseName();
			return ((f1 == null)?(f2 == null):(f2 != null && com.ms.vjsharp.lang.StringImpl.equals(f1, f2)));
		}
		
		private static bool eqExpr(BaseEntFilter o1, BaseEntFilter o2)
		{
			ValueExpr f1 = o1.getExpr();
			ValueExpr f2 = o2.getExpr();
			return ((f1 == null)?(f2 == null):(f2 != null && f1.eq(f2)));
		}

		public override System.String ToString()
		{
			// Produces text like {baseName=x, expr=...}, with the expression rendered by its own
			// string form.
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append('{');
			buf.append("baseName");
			buf.append('=');
			buf.append(getBaseName());
			buf.append(", ");
			buf.append("expr");
			buf.append('=');
			buf.append(getExpr());
			buf.append('}');
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			// Example: if the two XORs cancel the seed and give 0, TYPE_HASH is stored instead, so
			// the next call still finds a nonzero cache and skips recomputing.
			if ((this.hash == 0))
			{
				int h = BaseEntFilter.TYPE_HASH;
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.baseName) + 1073896012);
				// Relies on expr being non-null, which create guarantees.
				h ^= (this.expr.GetHashCode() + - 606070971);
				this.hash = ((h != 0)?h:BaseEntFilter.TYPE_HASH);
			}
			return this.hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static BaseEntFilter.Constr constructor()
		{
			return new BaseEntFilter.Constr();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private BaseEntFilter owner;
			/// <summary>
			/// Index 0 wraps the name as a simple string value; index 1 returns the expression's
			/// own traverser, so nested structure is walked recursively. Any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0:  return new SchemaTraverser(SimpleVal.createString(this.owner.getBaseName()));
					
					
					case 1:  return this.owner.getExpr().traverser();
					
					
					default:  throw SchemaException.err();
					
				}
			}
			/// <summary>
			/// No field of this type has a default, so every field is reported as present.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public FieldTraverser(BaseEntFilter a)
			{
				this.owner = a;
				if ((a == null))
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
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
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Count of fields started so far, from 0 to 2; disposePrevious uses next - 1 to find
			/// the field still being built.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Builders for the field currently open; each is set when its field starts and cleared
			/// once its value is extracted.
			/// </summary>
			private SimpleConstr baseNameConstrOrNull;
			private ValueExpr.Constr exprConstrOrNull;
			private System.String baseNameVal;
			private ValueExpr exprVal;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.baseNameConstrOrNull = null;
				this.exprConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			/// <summary>
			/// Requires done to have run; create then repeats the null checks on the collected
			/// values.
			/// </summary>
			public virtual BaseEntFilter dispose()
			{
				SchemaException.ensure(this.isDone);
				return BaseEntFilter.create(this.baseNameVal, this.exprVal);
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr owner;
				private void  disposePrevious()
				{
					// Finishes the field opened by the last nextFieldConstr. With next at 0
					// nothing is open (case -1); at 1 the name builder is turned into a string; at
					// 2 the expression builder is disposed.
					switch (this.owner.next - 1)
					{
						
						case -1: 
							break;
						
						
						case 0: 
							SchemaException.ensure(!(this.owner.baseNameConstrOrNull == null));
								this.owner.baseNameVal = this.owner.baseNameConstrOrNull.dispose().asString();
								this.owner.baseNameConstrOrNull = null;
							break;
						
						
						case 1: 
							SchemaException.ensure(!(this.owner.exprConstrOrNull == null));
								this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
								this.owner.exprConstrOrNull = null;
							break;
						
						
						default: 
							throw SchemaException.err();
						
					}
				}
				/// <summary>
				/// Trace: on a fresh builder next is 0, nothing is closed, and the name builder is
				/// returned with next becoming 1; the second call stores the name and returns the
				/// expression builder with next at 2. A third call stores the expression, then
				/// throws with next at 3.
				/// </summary>
				public virtual UntypedConstr  nextFieldConstr()
				{
					this.disposePrevious();
					switch ((this.owner.next++))
					{
						
						case 0: 
							this.owner.baseNameConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.owner.baseNameConstrOrNull);
						
						
						case 1: 
							this.owner.exprConstrOrNull = ValueExpr.constructor();
							return this.owner.exprConstrOrNull.asUntyped();
						
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Both fields are required, so there is nothing optional to skip: after closing
				/// the previous field and advancing next, this always throws.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					switch ((this.owner.next++))
					{
						
						default: 
							throw SchemaException.err();
						
					}
				}
				public virtual void  skipNextDefField()
				{
					// No field has a default value, so skipping one is always an error.
					throw SchemaException.err();
				}
				public virtual void  done()
				{
					// Rejects a second done, and a done before both fields have been started.
					SchemaException.ensure(this.owner.isDone == false);
					SchemaException.ensure((this.owner.next == 2));
					// Closing here stores the expression, the last field; without it dispose would
					// see no exprVal.
					this.disposePrevious();
					this.owner.isDone = true;
				}
				public FieldConstr(BaseEntFilter.Constr a)
				{
					this.owner = a;
					if ((a == null))
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
		}
	}
}
