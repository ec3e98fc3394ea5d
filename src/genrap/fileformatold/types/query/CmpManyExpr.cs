/*
 * Models an immutable comparison node that holds five parts: a value expression, a for-iteration,
 * a second value expression, a comparison kind and an all/any quantifier. It also defines the
 * two-variant CmpManyKind quantifier. Instances come only from create, the copy-returning setters
 * or the nested Constr, and each of these paths rejects a null part, so every stored field is
 * non-null. Constr builds an object one field at a time in a fixed order and finalizes each
 * field's sub-constructor when the next field is requested. Only after done may dispose assemble
 * the result. FieldTraverser and KindTraverser walk an existing value using the same field order
 * and variant names, so traversal and construction mirror each other.
 */
#pragma warning disable 109

namespace genrap.fileformatold.types.query
{
	public class CmpManyExpr : schema.runtime.datatypes.ImmObject
	{
		public static readonly new schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(CmpManyExpr));
		public const System.String TYPE_NAME = "CmpManyExpr";
		private const System.Int32 TYPE_HASH = -444148678;
		/// <summary>
		/// Lazily cached hash code, where 0 means not computed yet. GetHashCode never leaves 0 here
		/// once it has run, and every instance starts at 0.
		/// </summary>
		private System.Int32 hash;
		private readonly genrap.fileformatold.types.query.ValueExpr valueExpr;
		private readonly genrap.fileformatold.types.query.ForExpr iter;
		private readonly genrap.fileformatold.types.query.ValueExpr expr;
		private readonly genrap.fileformatold.types.query.CmpExprKind cmpKind;
		private readonly genrap.fileformatold.types.query.CmpManyKind kind;

		/// <summary>
		/// The constructor is private, so create, the setters and Constr.dispose are the only ways
		/// to obtain an instance, and each of them checks for nulls first.
		/// </summary>
		private CmpManyExpr(genrap.fileformatold.types.query.ValueExpr valueExpr, genrap.fileformatold.types.query.ForExpr iter, genrap.fileformatold.types.query.ValueExpr expr, genrap.fileformatold.types.query.CmpExprKind cmpKind, genrap.fileformatold.types.query.CmpManyKind kind)
		{
			this.hash = 0;
			this.valueExpr = valueExpr;
			this.iter = iter;
			this.expr = expr;
			this.cmpKind = cmpKind;
			this.kind = kind;
		}

		/// <summary>
		/// Each failed null check raises a SchemaException through ensure before any object is
		/// allocated.
		/// </summary>
		public static genrap.fileformatold.types.query.CmpManyExpr create(genrap.fileformatold.types.query.ValueExpr valueExpr, genrap.fileformatold.types.query.ForExpr iter, genrap.fileformatold.types.query.ValueExpr expr, genrap.fileformatold.types.query.CmpExprKind cmpKind, genrap.fileformatold.types.query.CmpManyKind kind)
		{
			schema.runtime.err.SchemaException.ensure(valueExpr != null);
			schema.runtime.err.SchemaException.ensure(iter != null);
			schema.runtime.err.SchemaException.ensure(expr != null);
			schema.runtime.err.SchemaException.ensure(cmpKind != null);
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new genrap.fileformatold.types.query.CmpManyExpr(valueExpr, iter, expr, cmpKind, kind);
		}

		public virtual genrap.fileformatold.types.query.ValueExpr getValueExpr()
		{
			return this.valueExpr;
		}

		public virtual genrap.fileformatold.types.query.ForExpr getIter()
		{
			return this.iter;
		}

		public virtual genrap.fileformatold.types.query.ValueExpr getExpr()
		{
			return this.expr;
		}

		public virtual genrap.fileformatold.types.query.CmpExprKind getCmpKind()
		{
			return this.cmpKind;
		}

		public virtual genrap.fileformatold.types.query.CmpManyKind getKind()
		{
			return this.kind;
		}

		/// <summary>
		/// Setters never mutate. Each one returns a new instance that differs only in the named
		/// field, leaving the receiver and its cached hash untouched.
		/// </summary>
		public virtual genrap.fileformatold.types.query.CmpManyExpr setValueExpr(genrap.fileformatold.types.query.ValueExpr valueExpr)
		{
			schema.runtime.err.SchemaException.ensure(valueExpr != null);
			return new genrap.fileformatold.types.query.CmpManyExpr(valueExpr, this.iter, this.expr, this.cmpKind, this.kind);
		}

		public virtual genrap.fileformatold.types.query.CmpManyExpr setIter(genrap.fileformatold.types.query.ForExpr iter)
		{
			schema.runtime.err.SchemaException.ensure(iter != null);
			return new genrap.fileformatold.types.query.CmpManyExpr(this.valueExpr, iter, this.expr, this.cmpKind, this.kind);
		}

		public virtual genrap.fileformatold.types.query.CmpManyExpr setExpr(genrap.fileformatold.types.query.ValueExpr expr)
		{
			schema.runtime.err.SchemaException.ensure(expr != null);
			return new genrap.fileformatold.types.query.CmpManyExpr(this.valueExpr, this.iter, expr, this.cmpKind, this.kind);
		}

		public virtual genrap.fileformatold.types.query.CmpManyExpr setCmpKind(genrap.fileformatold.types.query.CmpExprKind cmpKind)
		{
			schema.runtime.err.SchemaException.ensure(cmpKind != null);
			return new genrap.fileformatold.types.query.CmpManyExpr(this.valueExpr, this.iter, this.expr, cmpKind, this.kind);
		}

		public virtual genrap.fileformatold.types.query.CmpManyExpr setKind(genrap.fileformatold.types.query.CmpManyKind kind)
		{
			schema.runtime.err.SchemaException.ensure(kind != null);
			return new genrap.fileformatold.types.query.CmpManyExpr(this.valueExpr, this.iter, this.expr, this.cmpKind, kind);
		}

		/// <summary>
		/// Accepts any object whose runtime type is CmpManyExpr or a subclass, then defers to the
		/// field-by-field eq.
		/// </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is genrap.fileformatold.types.query.CmpManyExpr && eq((genrap.fileformatold.types.query.CmpManyExpr) obj);
		}

		/// <summary>
		/// Reference identity short-circuits to true. Otherwise all five parts must be equal by
		/// their own eq, checked in declaration order, and the first mismatch stops the comparison.
		/// </summary>
		public virtual System.Boolean eq(genrap.fileformatold.types.query.CmpManyExpr obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return eqValueExpr(this, obj) && eqIter(this, obj) && eqExpr(this, obj) && eqCmpKind(this, obj) && eqKind(this, obj);
		}
		
		/// <summary>
		/// Two null parts count as equal, while exactly one null part counts as unequal. When both
		/// parts are present, equality is decided by the part's own eq. The four helpers below
		/// follow the same pattern.
		/// </summary>
		private static System.Boolean eqValueExpr(genrap.fileformatold.types.query.CmpManyExpr o1, genrap.fileformatold.types.query.CmpManyExpr o2)
		{
			genrap.fileformatold.types.query.ValueExpr f1 = o1.getValueExpr();
			genrap.fileformatold.types.query.ValueExpr f2 = o2.getValueExpr();
			if (f1 == null)
				{
					if (f2 != null) return false;
				}
				else 
				{
					if (f2 == null || !f1.eq(f2)) return false;
				}
			return true;
		}
		
		private static System.Boolean eqIter(genrap.fileformatold.types.query.CmpManyExpr o1, genrap.fileformatold.types.query.CmpManyExpr o2)
		{
			genrap.fileformatold.types.query.ForExpr f1 = o1.getIter();
			genrap.fileformatold.types.query.ForExpr f2 = o2.getIter();
			if (f1 == null)
				{
					if (f2 != null) return false;
				}
				else 
				{
					if (f2 == null || !f1.eq(f2)) return false;
				}
			return true;
		}
		
		private static System.Boolean eqExpr(genrap.fileformatold.types.query.CmpManyExpr o1, genrap.fileformatold.types.query.CmpManyExpr o2)
		{
			genrap.fileformatold.types.query.ValueExpr f1 = o1.getExpr();
			genrap.fileformatold.types.query.ValueExpr f2 = o2.getExpr();
			if (f1 == null)
				{
					if (f2 != null) return false;
				}
				else 
				{
					if (f2 == null || !f1.eq(f2)) return false;
				}
			return true;
		}
		
		private static System.Boolean eqCmpKind(genrap.fileformatold.types.query.CmpManyExpr o1, genrap.fileformatold.types.query.CmpManyExpr o2)
		{
			genrap.fileformatold.types.query.CmpExprKind f1 = o1.getCmpKind();
			genrap.fileformatold.types.query.CmpExprKind f2 = o2.getCmpKind();
			if (f1 == null)
				{
					if (f2 != null) return false;
				}
				else 
				{
					if (f2 == null || !f1.eq(f2)) return false;
				}
			return true;
		}
		
		private static System.Boolean eqKind(genrap.fileformatold.types.query.CmpManyExpr o1, genrap.fileformatold.types.query.CmpManyExpr o2)
		{
			genrap.fileformatold.types.query.CmpManyKind f1 = o1.getKind();
			genrap.fileformatold.types.query.CmpManyKind f2 = o2.getKind();
			if (f1 == null)
				{
					if (f2 != null) return false;
				}
				else 
				{
					if (f2 == null || !f1.eq(f2)) return false;
				}
			return true;
		}

		/// <summary>
		/// Produces text like {valueExpr=…, iter=…, expr=…, cmpKind=…, kind=all}, using each part's
		/// ToString, so the kind shows as all or any.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append("{").Append("valueExpr=").Append(getValueExpr());
			builder.Append(", ").Append("iter=").Append(getIter());
			builder.Append(", ").Append("expr=").Append(getExpr());
			builder.Append(", ").Append("cmpKind=").Append(getCmpKind());
			builder.Append(", ").Append("kind=").Append(getKind()).Append("}");
			return builder.ToString();
		}

		/// <summary>
		/// Because + binds tighter than ^, each step computes h ^ (part hash + constant), and these
		/// XORs are folded in field order starting from TYPE_HASH.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (this.hash == 0)
			{
				System.Int32 h = TYPE_HASH;
				h = h ^ this.valueExpr.GetHashCode() + -2419786;
				h = h ^ this.iter.GetHashCode() + -605955992;
				h = h ^ this.expr.GetHashCode() + -606070971;
				h = h ^ this.cmpKind.GetHashCode() + -1508770134;
				h = h ^ this.kind.GetHashCode() + -605906716;
				// A combined result of 0 is replaced by TYPE_HASH, which is non-zero. This keeps 0
				// free to mean "not computed" and stops the value from being recomputed on every
				// call.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}
		
		/// <summary>
		/// Builder driven through an UntypedConstr. Fields are requested one at a time as
		/// valueExpr, iter, expr, cmpKind, kind, and each sub-constructor is finished before its
		/// value is stored.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start, from 0 to 5. The value next - 1 is therefore the
			/// field whose sub-constructor is still open.
			/// </summary>
			private System.Int32 next;
			private System.Boolean isDone;
			/// <summary>
			/// The *ConstrOrNull fields hold the sub-constructor of the field currently being
			/// built. The matching *Val fields receive the finished value once disposePrevious has
			/// run.
			/// </summary>
			private genrap.fileformatold.types.query.ValueExpr.Constr valueExprConstrOrNull;
			private genrap.fileformatold.types.query.ForExpr.Constr iterConstrOrNull;
			private genrap.fileformatold.types.query.ValueExpr.Constr exprConstrOrNull;
			private genrap.fileformatold.types.query.CmpExprKind.Constr cmpKindConstrOrNull;
			private genrap.fileformatold.types.query.CmpManyKind.Constr kindConstrOrNull;
			private genrap.fileformatold.types.query.ValueExpr valueExprVal;
			private genrap.fileformatold.types.query.ForExpr iterVal;
			private genrap.fileformatold.types.query.ValueExpr exprVal;
			private genrap.fileformatold.types.query.CmpExprKind cmpKindVal;
			private genrap.fileformatold.types.query.CmpManyKind kindVal;
			
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.valueExprConstrOrNull = null;
				this.iterConstrOrNull = null;
				this.exprConstrOrNull = null;
				this.cmpKindConstrOrNull = null;
				this.kindConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformatold.types.query.CmpManyExpr.Constr.FieldConstr(this));
			}

			/// <summary>
			/// Valid only after FieldConstr.done. create then re-checks every value, so a field
			/// that was never built fails here instead of producing a partial object.
			/// </summary>
			public virtual genrap.fileformatold.types.query.CmpManyExpr dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return genrap.fileformatold.types.query.CmpManyExpr.create(this.valueExprVal, this.iterVal, this.exprVal, this.cmpKindVal, this.kindVal);
			}

			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				private genrap.fileformatold.types.query.CmpManyExpr.Constr owner;

				/// <summary>
				/// Finalizes the field started by the last nextFieldConstr call. For example, with
				/// next = 2 the switch sees 1, disposes the iter sub-constructor into iterVal and
				/// clears it. With next = 0 nothing has started, so case -1 does nothing. Disposing
				/// a field's sub-constructor needs that sub-constructor to have completed; for
				/// CmpManyKind, this means its KindChooser.done must have run first.
				/// </summary>
				private void disposePrevious()
				{
					switch (owner.next - 1)
					{
						case -1:
							break;
						case 0:
							schema.runtime.err.SchemaException.ensure(owner.valueExprConstrOrNull != null);
							owner.valueExprVal = owner.valueExprConstrOrNull.dispose();
							owner.valueExprConstrOrNull = null;
							break;
						case 1:
							schema.runtime.err.SchemaException.ensure(owner.iterConstrOrNull != null);
							owner.iterVal = owner.iterConstrOrNull.dispose();
							owner.iterConstrOrNull = null;
							break;
						case 2:
							schema.runtime.err.SchemaException.ensure(owner.exprConstrOrNull != null);
							owner.exprVal = owner.exprConstrOrNull.dispose();
							owner.exprConstrOrNull = null;
							break;
						case 3:
							schema.runtime.err.SchemaException.ensure(owner.cmpKindConstrOrNull != null);
							owner.cmpKindVal = owner.cmpKindConstrOrNull.dispose();
							owner.cmpKindConstrOrNull = null;
							break;
						case 4:
							schema.runtime.err.SchemaException.ensure(owner.kindConstrOrNull != null);
							owner.kindVal = owner.kindConstrOrNull.dispose();
							owner.kindConstrOrNull = null;
							break;
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}

				/// <summary>
				/// Closes the previous field, then opens the field at next and advances the index.
				/// Trace: the first call opens valueExpr and sets next to 1. The second call stores
				/// valueExprVal, opens iter and sets next to 2. A sixth call reaches the default
				/// case and throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (owner.next++)
					{
						case 0:
							owner.valueExprConstrOrNull = genrap.fileformatold.types.query.ValueExpr.constructor();
							return owner.valueExprConstrOrNull.asUntyped();
						case 1:
							owner.iterConstrOrNull = genrap.fileformatold.types.query.ForExpr.constructor();
							return owner.iterConstrOrNull.asUntyped();
						case 2:
							owner.exprConstrOrNull = genrap.fileformatold.types.query.ValueExpr.constructor();
							return owner.exprConstrOrNull.asUntyped();
						case 3:
							owner.cmpKindConstrOrNull = genrap.fileformatold.types.query.CmpExprKind.constructor();
							return owner.cmpKindConstrOrNull.asUntyped();
						case 4:
							owner.kindConstrOrNull = genrap.fileformatold.types.query.CmpManyKind.constructor();
							return owner.kindConstrOrNull.asUntyped();
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}

				/// <summary>
				/// No field of this type is optional or has a default, so both skip methods end in
				/// a SchemaException.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					owner.next++;
					throw schema.runtime.err.SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Requires that all five fields were started (next == 5) and that done has not
				/// already run. It then closes the still-open kind sub-constructor and marks the
				/// builder ready for dispose.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!owner.isDone);
					schema.runtime.err.SchemaException.ensure(owner.next == 5);
					disposePrevious();
					owner.isDone = true;
				}

				public FieldConstr(genrap.fileformatold.types.query.CmpManyExpr.Constr owner)
				{
					this.owner = owner;
				}
			}
		}

		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			private genrap.fileformatold.types.query.CmpManyExpr target;

			/// <summary>
			/// Field indexes follow the same order Constr uses. Any index outside 0 to 4 throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0: 
						return target.getValueExpr().traverser();
					case 1: 
						return target.getIter().traverser();
					case 2: 
						return target.getExpr().traverser();
					case 3: 
						return target.getCmpKind().traverser();
					case 4: 
						return target.getKind().traverser();
					default: 
						throw schema.runtime.err.SchemaException.err();
				}
			}

			/// <summary>
			/// Always reports false, since no field has a default value.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				return false;
			}
			
			public FieldTraverser(genrap.fileformatold.types.query.CmpManyExpr target)
			{
				this.target = target;
			}
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformatold.types.query.CmpManyExpr.FieldTraverser(this));
		}

		public static Constr constructor()
		{
			return new Constr();
		}
	}
}
#pragma warning restore 109
	
#pragma warning disable 109

namespace genrap.fileformatold.types.query
{
	/// <summary>
	/// Closed set of two variants held as an integer. Because the constructor is private, only the
	/// two shared instances below ever exist.
	/// </summary>
	public class CmpManyKind : schema.runtime.datatypes.ImmObject
	{
		public static readonly new schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(CmpManyKind));
		public const System.String TYPE_NAME = "CmpManyKind";
		private const System.Int32 TYPE_HASH = -443984423;
		/// <summary>
		/// Shared singletons returned by createAll and createAny, so every all kind is the same
		/// object and likewise every any kind.
		/// </summary>
		private static readonly genrap.fileformatold.types.query.CmpManyKind CONST_ALL = new genrap.fileformatold.types.query.CmpManyKind(0);
		private static readonly genrap.fileformatold.types.query.CmpManyKind CONST_ANY = new genrap.fileformatold.types.query.CmpManyKind(1);
		private readonly System.Int32 variant;

		private CmpManyKind(System.Int32 variant)
		{
			this.variant = variant;
		}

		public static genrap.fileformatold.types.query.CmpManyKind createAll()
		{
			return CONST_ALL;
		}

		public static genrap.fileformatold.types.query.CmpManyKind createAny()
		{
			return CONST_ANY;
		}

		/// <summary>
		/// Acts as a validity check only. It has empty branches for the all and any variants and
		/// raises an error for any other variant.
		/// </summary>
		public virtual void match()
		{
			if (isAll())
			{
			}
			else
			{
				if (!isAny())
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		public virtual System.Boolean isAll()
		{
			return this.variant == 0;
		}

		public virtual System.Boolean isAny()
		{
			return this.variant == 1;
		}

		public override System.String ToString()
		{
			if (isAll())
			{
				return "all";
			}
			if (isAny())
			{
				return "any";
			}
			throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Compares by variant number rather than by reference. A null argument compares unequal.
		/// </summary>
		public virtual System.Boolean eq(genrap.fileformatold.types.query.CmpManyKind obj)
		{
			if (obj == null) return false;
			return this.variant == obj.variant;
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is genrap.fileformatold.types.query.CmpManyKind && eq((genrap.fileformatold.types.query.CmpManyKind) obj);
		}

		/// <summary>
		/// Because + binds tighter than ^, the value is (v*(v-79)+1601) ^ TYPE_HASH. For all (v =
		/// 0) this gives 1601 ^ TYPE_HASH. For any (v = 1) it gives (1*(-78)+1601) = 1523 ^
		/// TYPE_HASH.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}

		public class KindTraverser : schema.runtime.accessors.traversers.VariantTraverser
		{
			private genrap.fileformatold.types.query.CmpManyKind target;

			/// <summary>
			/// Returns null because neither variant carries a payload value.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				return null;
			}

			/// <summary>
			/// Returns the same names that ToString emits and that KindChooser.untypedVariantConstr
			/// accepts, so a traversed value can be rebuilt.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (target.isAll())
				{
					return "all";
				}
				if (target.isAny())
				{
					return "any";
				}
				throw schema.runtime.err.SchemaException.err();
			}
			
			public KindTraverser(genrap.fileformatold.types.query.CmpManyKind target)
			{
				this.target = target;
			}
		}

		public class Constr
		{
			/// <summary>
			/// Holds -1 until a variant name is accepted, and 0 or 1 afterwards, matching the
			/// variant numbers.
			/// </summary>
			private System.Int32 chosen;
			private genrap.fileformatold.types.query.CmpManyKind resultOrNull;
			
			public Constr()
			{
				this.chosen = - 1;
				this.resultOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformatold.types.query.CmpManyKind.Constr.KindChooser(this));
			}

			/// <summary>
			/// Throws until KindChooser.done has stored a result.
			/// </summary>
			public virtual genrap.fileformatold.types.query.CmpManyKind dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}

			public class KindChooser : schema.runtime.accessors.constructors.VariantConstr
			{
				private genrap.fileformatold.types.query.CmpManyKind.Constr owner;

				/// <summary>
				/// Always throws, because neither variant takes a value to construct.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
				{
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Accepts exactly one choice per builder, because chosen must still be -1. The
				/// name must match all or any exactly, using ordinal, case-sensitive string
				/// equality. Any other name throws.
				/// </summary>
				public virtual void untypedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(owner.chosen == - 1);
					if ((@"all").Equals(variantName))
					{
						owner.chosen = 0;
					}
					else if ((@"any").Equals(variantName))
					{
						owner.chosen = 1;
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}

				/// <summary>
				/// May run only once, because resultOrNull must still be null. If no variant was
				/// chosen, chosen is still -1, so the default case throws. Otherwise it stores the
				/// matching shared instance for dispose to return.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
						case 0: 
							owner.resultOrNull = genrap.fileformatold.types.query.CmpManyKind.createAll();
							break;
						case 1: 
							owner.resultOrNull = genrap.fileformatold.types.query.CmpManyKind.createAny();
							break;
						default: 
							throw schema.runtime.err.SchemaException.err();
					}
				}
				
				public KindChooser(genrap.fileformatold.types.query.CmpManyKind.Constr owner)
				{
					this.owner = owner;
				}
			}
		}

		/// <summary>
		/// Wraps this value for generic schema traversal. KindTraverser reports its variant name
		/// and no payload.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformatold.types.query.CmpManyKind.KindTraverser(this));
		}

		/// <summary>
		/// Returns a fresh builder with no variant chosen. Use asUntyped to drive it generically,
		/// then dispose after done to read the result.
		/// </summary>
		public static Constr constructor()
		{
			return new Constr();
		}
	}
}
#pragma warning restore 109
