/*
 * Defines an immutable wrapper holding a single FormatExpr, built on the same pattern as
 * RSVChartLabel. create and setExpr reject a null expression, so every instance holds one. Constr
 * and its FieldConstr build the value from one sub-constructor at index 0, finalized by done()
 * before dispose() calls create; Traverser reads that field back at the same index.
 */
namespace genrap.fileformatold.types.document
{
	
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	using Schema = schema.runtime.types.Schema;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSVChartLabels : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSVChartLabels));
		public const System.String TYPE_NAME = "RSVChartLabels";
		private const int TYPE_HASH = 1755327496;
		/// <summary>
		/// Lazily filled hash cache; 0 marks it as not computed yet.
		/// </summary>
		private int hash;
		private readonly genrap.fileformatold.types.document.FormatExpr expr;
		
		/// <summary>
		/// Only reachable through create, setExpr or Constr.dispose, each of which rules out a null
		/// expr first.
		/// </summary>
		private RSVChartLabels(genrap.fileformatold.types.document.FormatExpr expr)
		{
			this.hash = 0;
			this.expr = expr;
		}
		
		/// <summary>
		/// Rejects a null expr through SchemaException.ensure before building the instance.
		/// </summary>
		public static genrap.fileformatold.types.document.RSVChartLabels create(genrap.fileformatold.types.document.FormatExpr expr)
		{
			int tempVar;
			if (expr == null)
			{
				tempVar = 0;
			}
			else
			{
				tempVar = 1;
			}
			schema.runtime.err.SchemaException.ensure(tempVar != 0);
			return new genrap.fileformatold.types.document.RSVChartLabels(expr);
		}
		
		public virtual genrap.fileformatold.types.document.FormatExpr getExpr()
		{
			return expr;
		}
		/// <summary>
		/// Returns a new instance around the given expression; the receiver keeps its own expr and
		/// cached hash.
		/// </summary>
		public virtual genrap.fileformatold.types.document.RSVChartLabels setExpr(genrap.fileformatold.types.document.FormatExpr expr)
		{
			int tempVar;
			if (expr == null)
			{
				tempVar = 0;
			}
			else
			{
				tempVar = 1;
			}
			schema.runtime.err.SchemaException.ensure(tempVar != 0);
			return new genrap.fileformatold.types.document.RSVChartLabels(expr);
		}
		
		/// <summary>
		/// False for null or any object that is not an RSVChartLabels; otherwise defers to eq.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			int tempVar;
			if (!(obj is genrap.fileformatold.types.document.RSVChartLabels) || !eq((genrap.fileformatold.types.document.RSVChartLabels) obj))
			{
				tempVar = 0;
			}
			else
			{
				tempVar = 1;
			}
			return tempVar != 0;
		}
		/// <summary>
		/// Null gives false and the same reference gives true without comparing further; otherwise
		/// the result is that of eqExpr.
		/// </summary>
		public virtual bool eq(genrap.fileformatold.types.document.RSVChartLabels obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			return eqExpr(this, obj);
		}
		/// <summary>
		/// Two null expressions count as equal and one null as unequal; two non-null ones are
		/// compared with FormatExpr.eq, so the outcome follows that method.
		/// </summary>
		private static bool eqExpr(genrap.fileformatold.types.document.RSVChartLabels o1, genrap.fileformatold.types.document.RSVChartLabels o2)
		{
			genrap.fileformatold.types.document.FormatExpr thisVal = o1.getExpr();
			genrap.fileformatold.types.document.FormatExpr otherVal = o2.getExpr();
			int tempVar;
			if (thisVal == null)
			{
				if (otherVal != null)
				{
					tempVar = 0;
				}
				else
				{
					tempVar = 1;
				}
			}
			else if (otherVal == null || !thisVal.eq(otherVal))
			{
				tempVar = 0;
			}
			else
			{
				tempVar = 1;
			}
			return tempVar != 0;
		}
		
		/// <summary>
		/// Produces {expr=...} with the expression's own ToString output in place of the dots.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("expr=");
			buf.append((System.Object) getExpr());
			buf.append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Seeds with TYPE_HASH, XORs in the expression's hash plus a fixed offset, and caches the
		/// result; expr is never null here because every construction path checks it. A zero result
		/// is stored as TYPE_HASH instead, so the cache is not recomputed on each call.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int tempVar = TYPE_HASH;
				tempVar ^= expr.GetHashCode() + - 606070971;
				hash = tempVar != 0?tempVar:TYPE_HASH;
			}
			return hash;
		}
		
		/// <summary>
		/// Exposes the single field to schema traversal through a Traverser over this instance.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new Traverser(this));
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static RSVChartLabels.Constr constructor()
		{
			return new RSVChartLabels.Constr();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Builder for RSVChartLabels: get one from constructor(), drive the FieldConstr that
		/// asUntyped() wraps, call done(), then dispose().
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x0029)]
		public class Constr
		{
			/// <summary>
			/// 0 until the expression sub-constructor is handed out, 1 afterwards; done() requires
			/// exactly 1.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Holds the in-progress FormatExpr builder until disposePrevious moves its result into
			/// exprVal and clears it.
			/// </summary>
			private genrap.fileformatold.types.document.FormatExpr.Constr exprConstrOrNull;
			private genrap.fileformatold.types.document.FormatExpr exprVal;
			
			[com.ms.vjsharp.cor.JavaFlags(0x0002)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.exprConstrOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new RSVChartLabels.Constr.FieldConstr(this));
			}
			
			/// <summary>
			/// Fails unless done() ran; create then checks that exprVal is non-null.
			/// </summary>
			public virtual RSVChartLabels dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return RSVChartLabels.create(exprVal);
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
				return (System.String) com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.InnerAttribute()]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(0x8002)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private RSVChartLabels.Constr constr;
				
				/// <summary>
				/// With next 0 there is nothing to finalize; with next 1 the FormatExpr builder
				/// must still be present and its result becomes exprVal; any larger next throws.
				/// </summary>
				private void  disposePrevious()
				{
					switch (constr.next - 1)
					{
						
						case - 1: 
							break;
						
						case 0: 
							int tempVar;
							if (constr.exprConstrOrNull == null)
							{
								tempVar = 0;
							}
							else
							{
								tempVar = 1;
							}
							schema.runtime.err.SchemaException.ensure(tempVar != 0);
							constr.exprVal = constr.exprConstrOrNull.dispose();
							constr.exprConstrOrNull = null;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Finalizes any prior field, then hands out the expression builder on the first
				/// call only; a second call finalizes the expression and then throws on index 1.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch ((constr.next++))
					{
						
						case 0: 
							constr.exprConstrOrNull = genrap.fileformatold.types.document.FormatExpr.constructor();
							return constr.exprConstrOrNull.asUntyped();
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch ((constr.next++))
					{
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Always throws, as the expression field has no default.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Allowed once (isDone ^ true is !isDone) and only after the expression builder
				/// was requested (next == 1); that check precedes disposePrevious, so calling
				/// done() without any field fails before anything is finalized.
				/// </summary>
				public virtual void  done()
				{
					bool tempVar = true;
					schema.runtime.err.SchemaException.ensure(constr.isDone ^ tempVar);
					schema.runtime.err.SchemaException.ensure((constr.next == 1?1:0) != 0);
					disposePrevious();
					constr.isDone = true;
				}
				
				public FieldConstr(RSVChartLabels.Constr constr)
				{
					this.constr = constr;
					if (null == constr)
						com.ms.vjsharp.lang.ObjectImpl.getClass(constr);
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
					return (System.String) com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		/// <summary>
		/// Read-only view of an RSVChartLabels for schema traversal, with field indices matching
		/// FieldConstr.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute()]
		public class Traverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(0x8002)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RSVChartLabels labels;
			
			/// <summary>
			/// Index 0 delegates to the expression's own traverser; any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return labels.getExpr().traverser();
					
					default: 
						throw schema.runtime.err.SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// Always false, consistent with skipNextDefField rejecting every skip.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public Traverser(RSVChartLabels labels)
			{
				this.labels = labels;
				if (null == labels)
					com.ms.vjsharp.lang.ObjectImpl.getClass(labels);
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
				return (System.String) com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
