/*
 * Defines three immutable schema value types: FolioSum pairs a VarRef with a FolioSumKind,
 * FolioSumKind is a three-case enumeration held as an integer variant, and FormatExpr pairs an
 * Expr with a Formatting. Values are made through create or the setters, which check that fields
 * are non-null and return new instances instead of changing the receiver. Each type has a nested
 * Constr that builds a value step by step for generic schema code: field or variant constructors
 * are requested in a fixed order, then done, then dispose. Each type also has a traverser that
 * exposes its fields or variant name by index or name. Equality compares field by field through
 * eq, and the record hash codes are computed once and cached.
 */
using System;


using ocean.common;

using schema.runtime.datatypes;

using schema.runtime.err;

using schema.runtime.types;


using schema.runtime.accessors.constructors;

using schema.runtime.accessors.traversers;

namespace genrap.fileformatold.types.document
{
	/// <summary>
	/// Immutable record of an expr (VarRef) and a kind (FolioSumKind); every creation path checks
	/// both for null, so neither field is ever null.
	/// </summary>
	public class FolioSum : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Schema descriptor built from this runtime type, for generic schema code.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(FolioSum));
		
		public const System.String TYPE_NAME = "FolioSum";
		
		/// <summary>
		/// Seed for GetHashCode, also used as the replacement value when the computed hash comes
		/// out as 0.
		/// </summary>
		private const int TYPE_HASH = 363640962;
		
		/// <summary>
		/// Cached hash; 0 means not yet computed, which is why the field cannot be readonly.
		/// </summary>
		private int hash;
		
		private readonly VarRef expr;
		
		private readonly FolioSumKind kind;
		
		
		/// <summary>
		/// Both arguments must be non-null; the checks run through SchemaException.ensure before
		/// the private constructor.
		/// </summary>
		public static FolioSum create(VarRef expr, FolioSumKind kind)
		{
			SchemaException.ensure(expr != null);
			SchemaException.ensure(kind != null);
			return new FolioSum(expr, kind);
		}
		
		
		public virtual VarRef getExpr()
		{
			return this.expr;
		}
		
		
		public virtual FolioSumKind getKind()
		{
			return this.kind;
		}
		
		
		/// <summary>
		/// Returns a new FolioSum with the given expr and the current kind; this instance is left
		/// unchanged.
		/// </summary>
		public virtual FolioSum setExpr(VarRef expr)
		{
			SchemaException.ensure(expr != null);
			return new FolioSum(expr, kind);
		}
		
		
		public virtual FolioSum setKind(FolioSumKind kind)
		{
			SchemaException.ensure(kind != null);
			return new FolioSum(expr, kind);
		}
		
		
		/// <summary>
		/// The is test is false for null and for other types, so those inputs return false without
		/// reaching eq.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			return obj is FolioSum && eq((FolioSum) obj);
		}
		
		/// <summary>
		/// A reference-equality shortcut comes first; otherwise fields are compared with their own
		/// eq, and &amp;&amp; skips the kind check once expr differs.
		/// </summary>
		public virtual bool eq(FolioSum obj)
		{
			if (obj == null)
				return false;
			else if ((System.Object) this == (System.Object) obj)
				return true;
			else
				return eqExpr(this, obj) && eqKind(this, obj);
		}
		
		/// <summary>
		/// Null-tolerant comparison: two nulls are equal, and one null with one non-null is not.
		/// </summary>
		private static bool eqExpr(FolioSum o1, FolioSum o2)
		{
			VarRef f1 = o1.getExpr();
			VarRef f2 = o2.getExpr();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		
		private static bool eqKind(FolioSum o1, FolioSum o2)
		{
			FolioSumKind f1 = o1.getKind();
			FolioSumKind f2 = o2.getKind();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		
		/// <summary>
		/// Produces text such as {expr=&lt;VarRef text&gt;, kind=curPage}, using each field's
		/// ToString.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("{");
			str.Append("expr=");
			str.Append(this.getExpr());
			str.Append(", ");
			str.Append("kind=");
			str.Append(this.getKind());
			str.Append("}");
			return str.ToString();
		}
		
		/// <summary>
		/// Starts from TYPE_HASH and XORs in each field's hash plus a per-field offset. A result of
		/// 0 is stored as TYPE_HASH, because 0 marks the cache as empty and would otherwise cause a
		/// recompute on every call.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int tmp = TYPE_HASH;
				tmp ^= expr.GetHashCode() + - 606070971;
				tmp ^= kind.GetHashCode() + - 605906716;
				hash = tmp != 0?tmp:TYPE_HASH;
			}
			return hash;
		}
		
		
		/// <summary>
		/// Wraps a FieldTraverser so generic code can read fields by index: 0 is expr and 1 is
		/// kind.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FolioSum.FieldTraverser(this));
		}
		
		/// <summary>
		/// Performs no checks itself; every caller validates its arguments first.
		/// </summary>
		private FolioSum(VarRef expr, FolioSumKind kind)
		{
			hash = 0;
			this.expr = expr;
			this.kind = kind;
		}
		
		/// <summary>
		///Cand in serializarea XML este intalnita etichera x:type, folosita pentru serializarea
		///  unitatilor generice, astfel incat sa poata reprezenta obiecte de tipuri derivate, 
		///  se va apela metoda asa cum mai jos poate fi gasit un constructor adecvat
		///</summary>
		
		public static Constr constructor()
		{
			// Returns a fresh builder; each Constr yields one FolioSum.
			return new Constr();
		}
		
		/// <summary>
		/// Builder state machine. next is the index of the next field to request, a field's
		/// sub-constructor waits in its *ConstrOrNull slot until the following step finishes it
		/// into *Val, and isDone marks completion. Call order: asUntyped, nextFieldConstr for expr,
		/// then for kind, then done, then dispose.
		/// </summary>
		public class Constr
		{
			private int next;
			
			private bool isDone;
			
			/// <summary>
			/// Non-null only while the expr field is being filled.
			/// </summary>
			private VarRef.Constr exprConstrOrNull;
			
			private FolioSumKind.Constr kindConstrOrNull;
			
			private VarRef exprVal;
			
			private FolioSumKind kindVal;
			
			public  Constr()
			{
				next = 0;
				isDone = false;
				exprConstrOrNull = null;
				kindConstrOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FolioSum.Constr.FieldConstr(this));
			}
			
			/// <summary>
			/// Valid only after done; it goes through create, so the collected values get the null
			/// checks again.
			/// </summary>
			public virtual FolioSum dispose()
			{
				SchemaException.ensure(isDone);
				return FolioSum.create(exprVal, kindVal);
			}
			
			public override System.String ToString()
			{
				return base.ToString();
			}
			
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				private FolioSum.Constr owner;
				
				/// <summary>
				/// Finishes the constructor of field next-1. With next=0 (case -1) there is nothing
				/// to finish, next=1 finishes expr, and next=2 finishes kind; any other value
				/// throws.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1:
							break;
						
						case 0:
							SchemaException.ensure(owner.exprConstrOrNull != null);
							owner.exprVal = owner.exprConstrOrNull.dispose();
							owner.exprConstrOrNull = null;
							break;
						
						case 1:
							SchemaException.ensure(owner.kindConstrOrNull != null);
							owner.kindVal = owner.kindConstrOrNull.dispose();
							owner.kindConstrOrNull = null;
							break;
						
						default:
							throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Finishes the previous field first, and the post-increment means the switch sees
				/// the old index. Trace: the first call moves next from 0 to 1 and returns a VarRef
				/// constructor. The second call finishes expr, moves next from 1 to 2, and returns
				/// a kind constructor. A third call finishes kind, then throws on index 2.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 0:
							owner.exprConstrOrNull = VarRef.constructor();
							return owner.exprConstrOrNull.asUntyped();
						
						case 1:
							owner.kindConstrOrNull = FolioSumKind.constructor();
							return owner.kindConstrOrNull.asUntyped();
						
						default:
							throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Neither field is optional, so after finishing the previous field and advancing
				/// next, this throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Neither field has a default value, so skipping by default always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Requires that done has not run yet and that both fields were requested (next ==
				/// 2). Its disposePrevious call takes case 1, finishing the kind field before the
				/// builder is marked complete.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
				
				public FieldConstr(FolioSum.Constr owner)
				{
					this.owner = owner;
				}
				
				public override System.String ToString()
				{
					return base.ToString();
				}
			}
		}
		
		/// <summary>
		/// Read-only field access by index for generic traversal; 0 is expr, 1 is kind, and any
		/// other index throws.
		/// </summary>
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			private FolioSum owner;
			
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return owner.getExpr().traverser();
					
					case 1:
						return owner.getKind().traverser();
					
					default:
						throw SchemaException.err();
				}
			}
			
			/// <summary>
			/// Returns false for every index, including out-of-range ones, since no field has a
			/// default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public FieldTraverser(FolioSum owner)
			{
				this.owner = owner;
			}
			
			public override System.String ToString()
			{
				return base.ToString();
			}
		}
	}
	
	/// <summary>
	/// Three-case enumeration stored as variant 0 (curPage), 1 (beforePage) or 2 (beforeNextPage).
	/// The private constructor is called only by the three static constants, so those are the only
	/// instances.
	/// </summary>
	public class FolioSumKind : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(FolioSumKind));
		
		public const System.String TYPE_NAME = "FolioSumKind";
		
		private const int TYPE_HASH = - 2015602890;
		
		private readonly int variant;
		
		
		/// <summary>
		/// Returns silently for any of the three known variants and throws Err.errM otherwise.
		/// </summary>
		public virtual void match()
		{
			if (isCurPage())
			{
				return ;
			}
			if (isBeforePage())
			{
				return ;
			}
			if (isBeforeNextPage())
			{
				return ;
			}
			throw Err.errM(this);
		}
		
		
		public virtual bool isCurPage()
		{
			return variant == 0;
		}
		
		
		public virtual bool isBeforePage()
		{
			return variant == 1;
		}
		
		
		public virtual bool isBeforeNextPage()
		{
			return variant == 2;
		}
		
		
		/// <summary>
		/// These names must match the ones in untypedVariantConstr and
		/// VariantTraverserImpl.getVariantName, or serialized names will not map back to variants.
		/// </summary>
		public override System.String ToString()
		{
			if (isCurPage())
				return "curPage";
			
			if (isBeforePage())
				return "beforePage";
			
			if (isBeforeNextPage())
				return "beforeNextPage";
			throw SchemaException.err();
		}
		
		
		/// <summary>
		/// Compares variant numbers only; null gives false.
		/// </summary>
		public virtual bool eq(FolioSumKind obj)
		{
			if (obj == null)
				return false;
			return variant == obj.variant;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is FolioSumKind && eq((FolioSumKind) obj);
		}
		
		/// <summary>
		/// Multiplication and addition bind tighter than ^, so the quadratic is computed first and
		/// then XORed with TYPE_HASH. Variant 0 gives 1601, variant 1 gives 1*(-78)+1601=1523, and
		/// variant 2 gives 2*(-77)+1601=1447, so the three hashes differ.
		/// </summary>
		public  override int GetHashCode()
		{
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FolioSumKind.VariantTraverserImpl(this));
		}
		
		private FolioSumKind(int variant)
		{
			this.variant = variant;
		}

		/// <summary>
		/// Returns the shared constant instead of allocating; the other two create methods work the
		/// same way.
		/// </summary>
		public static FolioSumKind createCurPage()
		{
			return CONST_CURPAGE;
		}
		
		public static FolioSumKind createBeforePage()
		{
			return CONST_BEFOREPAGE;
		}
		
		public static FolioSumKind createBeforeNextPage()
		{
			return CONST_BEFORENEXTPAGE;
		}
		
		/// <summary>
		/// The three shared instances, one per variant.
		/// </summary>
		private static readonly FolioSumKind CONST_CURPAGE = new FolioSumKind(0);
		
		private static readonly FolioSumKind CONST_BEFOREPAGE = new FolioSumKind(1);
		
		private static readonly FolioSumKind CONST_BEFORENEXTPAGE = new FolioSumKind(2);
		
		/// <summary>
		///Cand in serializarea XML este intalnita etichera x:type, folosita pentru serializarea
		///  unitatilor generice, astfel incat sa poata reprezenta obiecte de tipuri derivate, 
		///  se va apela metoda asa cum mai jos poate fi gasit un constructor adecvat
		///</summary>
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		/// <summary>
		/// Builder for a variant: chosen stays -1 until a name arrives, done maps it to a shared
		/// constant, and dispose returns that constant. Order: untypedVariantConstr, done, dispose.
		/// </summary>
		public class Constr
		{
			private int chosen;
			
			private FolioSumKind resultOrNull;
			
			public  Constr()
			{
				chosen = - 1;
				resultOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FolioSumKind.Constr.VariantConstrImpl(this));
			}
			
			public virtual FolioSumKind dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			
			public override System.String ToString()
			{
				return base.ToString();
			}
			
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				private FolioSumKind.Constr owner;
				
				/// <summary>
				/// No case carries a payload, so a typed variant is always rejected.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Only one name is accepted per builder (chosen must still be -1), and unknown
				/// names throw. The == here compares string contents, since both operands are
				/// System.String.
				/// </summary>
				public virtual void untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(owner.chosen == - 1);
					if (variantName == "curPage")
						owner.chosen = 0;
					else if (variantName == "beforePage")
						owner.chosen = 1;
					else if (variantName == "beforeNextPage")
						owner.chosen = 2;
					else
						throw SchemaException.err();
				}
				
				/// <summary>
				/// Allowed once (resultOrNull must still be null); if no name was given, chosen is
				/// -1 and the default branch throws.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0:
							owner.resultOrNull = FolioSumKind.createCurPage();
							break;
						
						case 1:
							owner.resultOrNull = FolioSumKind.createBeforePage();
							break;
						
						case 2:
							owner.resultOrNull = FolioSumKind.createBeforeNextPage();
							break;
						
						default:
							throw SchemaException.err();
					}
				}
				
				public VariantConstrImpl(FolioSumKind.Constr owner)
				{
					this.owner = owner;
				}
				
				public override System.String ToString()
				{
					return base.ToString();
				}
			}
		}
		
		public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
		{
			private FolioSumKind owner;
			
			/// <summary>
			/// Returns null because no variant holds a nested value.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}
			
			/// <summary>
			/// Maps the variant back to the same names that untypedVariantConstr accepts.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (owner.isCurPage())
					return "curPage";
				
				if (owner.isBeforePage())
					return "beforePage";
				
				if (owner.isBeforeNextPage())
					return "beforeNextPage";
				throw SchemaException.err();
			}
			
			public VariantTraverserImpl(FolioSumKind owner)
			{
				this.owner = owner;
			}
			
			public override System.String ToString()
			{
				return base.ToString();
			}
		}
	}

	/// <summary>
	/// Immutable record of an Expr and a Formatting, built and checked the same way as FolioSum;
	/// field 0 is expr and field 1 is formatting.
	/// </summary>
	public class FormatExpr : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(FormatExpr));
		
		public const System.String TYPE_NAME = "FormatExpr";
		
		private const int TYPE_HASH = - 1978126676;
		
		private int hash;
		
		private readonly Expr expr;
		
		private readonly Formatting formatting;
		
		
		/// <summary>
		/// Both arguments must be non-null, so a FormatExpr never holds a null field.
		/// </summary>
		public static FormatExpr create(Expr expr, Formatting formatting)
		{
			SchemaException.ensure(expr != null);
			SchemaException.ensure(formatting != null);
			return new FormatExpr(expr, formatting);
		}
		
		
		public virtual Expr getExpr()
		{
			return this.expr;
		}
		
		
		public virtual Formatting getFormatting()
		{
			return this.formatting;
		}
		
		
		public virtual FormatExpr setExpr(Expr expr)
		{
			SchemaException.ensure(expr != null);
			return new FormatExpr(expr, formatting);
		}
		
		
		/// <summary>
		/// Returns a new FormatExpr that keeps the current expr; this instance is unchanged.
		/// </summary>
		public virtual FormatExpr setFormatting(Formatting formatting)
		{
			SchemaException.ensure(formatting != null);
			return new FormatExpr(expr, formatting);
		}
		
		
		public  override bool Equals(System.Object obj)
		{
			return obj is FormatExpr && eq((FormatExpr) obj);
		}
		
		/// <summary>
		/// Reference shortcut first, then expr is compared before formatting, with
		/// short-circuiting.
		/// </summary>
		public virtual bool eq(FormatExpr obj)
		{
			if (obj == null)
				return false;
			else if ((System.Object) this == (System.Object) obj)
				return true;
			else
				return eqExpr(this, obj) && eqFormatting(this, obj);
		}
		
		private static bool eqExpr(FormatExpr o1, FormatExpr o2)
		{
			Expr f1 = o1.getExpr();
			Expr f2 = o2.getExpr();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		
		private static bool eqFormatting(FormatExpr o1, FormatExpr o2)
		{
			Formatting f1 = o1.getFormatting();
			Formatting f2 = o2.getFormatting();
			return f1 == null?f2 == null:f2 != null && f1.eq(f2);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("{");
			str.Append("expr=");
			str.Append(this.getExpr());
			str.Append(", ");
			str.Append("formatting=");
			str.Append(this.getFormatting());
			str.Append("}");
			return str.ToString();
		}
		
		/// <summary>
		/// Same lazy scheme as FolioSum: TYPE_HASH XOR each field hash plus its offset, and a 0
		/// result is stored as TYPE_HASH so the cache stays marked as filled.
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int tmp = TYPE_HASH;
				tmp ^= expr.GetHashCode() + - 606070971;
				tmp ^= formatting.GetHashCode() + - 1769695051;
				hash = tmp != 0?tmp:TYPE_HASH;
			}
			return hash;
		}
		
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FormatExpr.FieldTraverser(this));
		}
		
		private FormatExpr(Expr expr, Formatting formatting)
		{
			hash = 0;
			this.expr = expr;
			this.formatting = formatting;
		}
		
		/// <summary>
		///Cand in serializarea XML este intalnita etichera x:type, folosita pentru serializarea
		///  unitatilor generice, astfel incat sa poata reprezenta obiecte de tipuri derivate, 
		///  se va apela metoda asa cum mai jos poate fi gasit un constructor adecvat
		///</summary>
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		/// <summary>
		/// Same builder protocol as FolioSum.Constr: request expr, then formatting, then done, then
		/// dispose.
		/// </summary>
		public class Constr
		{
			private int next;
			
			private bool isDone;
			
			private Expr.Constr exprConstrOrNull;
			
			private Formatting.Constr formattingConstrOrNull;
		
			private Expr exprVal;
			
			private Formatting formattingVal;
			
			public  Constr()
			{
				next = 0;
				isDone = false;
				exprConstrOrNull = null;
				formattingConstrOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FormatExpr.Constr.FieldConstr(this));
			}
			
			public virtual FormatExpr dispose()
			{
				SchemaException.ensure(isDone);
				return FormatExpr.create(exprVal, formattingVal);
			}
			
			public override System.String ToString()
			{
				return base.ToString();
			}
			
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				private FormatExpr.Constr owner;
				
				/// <summary>
				/// Finishes the sub-constructor for field next-1: nothing at next=0, expr at
				/// next=1, formatting at next=2.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1:
							break;
						
						case 0:
							SchemaException.ensure(owner.exprConstrOrNull != null);
							owner.exprVal = owner.exprConstrOrNull.dispose();
							owner.exprConstrOrNull = null;
							break;
						
						case 1:
							SchemaException.ensure(owner.formattingConstrOrNull != null);
							owner.formattingVal = owner.formattingConstrOrNull.dispose();
							owner.formattingConstrOrNull = null;
							break;
						
						default:
							throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Finishes the previous field, then returns an Expr constructor on the first call
				/// and a Formatting constructor on the second; a third call throws after finishing
				/// formatting.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 0:
							owner.exprConstrOrNull = Expr.constructor();
							return owner.exprConstrOrNull.asUntyped();
						
						case 1:
							owner.formattingConstrOrNull = Formatting.constructor();
							return owner.formattingConstrOrNull.asUntyped();
						
						default:
							throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Neither field is optional, so this throws after advancing the state.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next++;
					throw SchemaException.err();
				}
				
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Needs both fields requested (next == 2) and done not yet run; it finishes
				/// formatting, then marks the builder complete so dispose can proceed.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 2);
					disposePrevious();
					owner.isDone = true;
				}
				
				public FieldConstr(FormatExpr.Constr owner)
				{
					this.owner = owner;
				}
				
				public override System.String ToString()
				{
					return base.ToString();
				}
			}
		}
		
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			private FormatExpr owner;
			
			/// <summary>
			/// Index 0 yields the expr traverser and 1 the formatting traverser; any other index
			/// throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return owner.getExpr().traverser();
					
					case 1:
						return owner.getFormatting().traverser();
					
					default:
						throw SchemaException.err();
				}
			}
			
			/// <summary>
			/// Always false, since neither field has a default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public FieldTraverser(FormatExpr owner)
			{
				this.owner = owner;
			}
			
			public override System.String ToString()
			{
				return base.ToString();
			}
		}
	}
}
