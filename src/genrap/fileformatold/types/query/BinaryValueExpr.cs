/*
 * Holds an immutable binary expression made of two ValueExpr operands and a BinaryExprKind, each
 * checked non-null when an instance is made. Changing a field means getting a new instance from a
 * set method, and instances compare and hash by value. Constr builds an instance field by field:
 * its StructConstrImpl hands out a sub-constructor for e1, e2 and kind in that order, finishes
 * each one when the next is requested or when done is called, and Constr.dispose then yields the
 * instance. StructTraverserImpl reads the same three fields back by index 0, 1 and 2.
 */
using genrap.fileformatold.types.query;

namespace genrap.fileformatold.types.query
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BinaryValueExpr : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(BinaryValueExpr));

		public const string TYPE_NAME = "BinaryValueExpr";

		/// <summary>
		/// Starting value for the hash mix in GetHashCode, and the value used instead when the mix
		/// comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 1132157925;

		/// <summary>
		/// Cached hash code, where 0 means "not computed yet"; it is filled in lazily by
		/// GetHashCode.
		/// </summary>
		private int hash;

		private readonly ValueExpr e1;

		private readonly ValueExpr e2;

		private readonly BinaryExprKind kind;

		/// <summary>
		/// Private, so every instance comes through create, the set methods or Constr.dispose, and
		/// create is where the non-null checks happen.
		/// </summary>
		private BinaryValueExpr(ValueExpr e1, ValueExpr e2, BinaryExprKind kind)
		{
			this.hash = 0;
			this.e1 = e1;
			this.e2 = e2;
			this.kind = kind;
		}

		/// <summary>
		/// Fails through SchemaException.ensure if any argument is null, so all three fields of
		/// every instance are non-null.
		/// </summary>
		public static BinaryValueExpr create(ValueExpr e1, ValueExpr e2, BinaryExprKind kind)
		{
			schema.runtime.err.SchemaException.ensure((e1 != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((e2 != null ? 1 : 0) != 0);
			schema.runtime.err.SchemaException.ensure((kind != null ? 1 : 0) != 0);
			return new BinaryValueExpr(e1, e2, kind);
		}

		public virtual ValueExpr getE1()
		{
			return e1;
		}

		public virtual ValueExpr getE2()
		{
			return e2;
		}

		public virtual BinaryExprKind getKind()
		{
			return kind;
		}

		/// <summary>
		/// Leaves this instance unchanged and returns a copy with only e1 replaced; the new copy
		/// starts with an uncomputed hash.
		/// </summary>
		public virtual BinaryValueExpr setE1(ValueExpr e1)
		{
			schema.runtime.err.SchemaException.ensure((e1 != null ? 1 : 0) != 0);
			return new BinaryValueExpr(e1, this.e2, this.kind);
		}

		public virtual BinaryValueExpr setE2(ValueExpr e2)
		{
			schema.runtime.err.SchemaException.ensure((e2 != null ? 1 : 0) != 0);
			return new BinaryValueExpr(this.e1, e2, this.kind);
		}

		public virtual BinaryValueExpr setKind(BinaryExprKind kind)
		{
			schema.runtime.err.SchemaException.ensure((kind != null ? 1 : 0) != 0);
			return new BinaryValueExpr(this.e1, this.e2, kind);
		}

		public override bool Equals(object obj)
		{
			// Any object that is not a BinaryValueExpr, null included, compares unequal; otherwise
			// the check is done field by field in eq.
			return ((obj is BinaryValueExpr && this.eq((BinaryValueExpr) obj)) ? 1 : 0) != 0;
		}

		/// <summary>
		/// Returns true at once for the same reference; otherwise all three fields must match
		/// through their own eq methods.
		/// </summary>
		public virtual bool eq(BinaryValueExpr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return (BinaryValueExpr.eqE1(this, obj) && BinaryValueExpr.eqE2(this, obj) && BinaryValueExpr.eqKind(this, obj) ? 1 : 0) != 0;
		}

		/// <summary>
		/// Two nulls count as equal and one null as unequal; the null cases cannot arise through
		/// create but are still handled.
		/// </summary>
		private static bool eqE1(BinaryValueExpr o1, BinaryValueExpr o2)
		{
			ValueExpr valueExpr = o1.getE1();
			ValueExpr valueExpr2 = o2.getE1();
			return (((valueExpr == null) ? (valueExpr2 == null) : (valueExpr2 != null && valueExpr.eq(valueExpr2))) ? 1 : 0) != 0;
		}

		private static bool eqE2(BinaryValueExpr o1, BinaryValueExpr o2)
		{
			ValueExpr valueExpr = o1.getE2();
			ValueExpr valueExpr2 = o2.getE2();
			return (((valueExpr == null) ? (valueExpr2 == null) : (valueExpr2 != null && valueExpr.eq(valueExpr2))) ? 1 : 0) != 0;
		}

		private static bool eqKind(BinaryValueExpr o1, BinaryValueExpr o2)
		{
			BinaryExprKind binaryExprKind = o1.getKind();
			BinaryExprKind binaryExprKind2 = o2.getKind();
			return (((binaryExprKind == null) ? (binaryExprKind2 == null) : (binaryExprKind2 != null && binaryExprKind.eq(binaryExprKind2))) ? 1 : 0) != 0;
		}

		/// <summary>
		/// Produces text such as "{e1=..., e2=..., kind=...}", with each field written through its
		/// own string form.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("e1=");
			stringBuffer.append(this.getE1());
			stringBuffer.append(", ");
			stringBuffer.append("e2=");
			stringBuffer.append(this.getE2());
			stringBuffer.append(", ");
			stringBuffer.append("kind=");
			stringBuffer.append(this.getKind());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Reads the fields without null checks, which relies on create having rejected nulls.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = 1132157925;
				// Each field gets a different offset before it is XORed in, so the same value
				// sitting in e1 or in e2 adds a different amount to the mix.
				num ^= this.e1.GetHashCode() + -1345880644;
				num ^= this.e2.GetHashCode() + -1345880643;
				num ^= this.kind.GetHashCode() + -605906716;
				// Zero is the "not computed" marker, so a mix that happens to equal zero is
				// swapped for the seed; otherwise it would be recomputed on every call.
				this.hash = ((num != 0) ? num : 1132157925);
			}
			return this.hash;
		}

		/// <summary>
		/// Walks the fields of this instance through StructTraverserImpl.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new BinaryValueExpr.StructTraverserImpl(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static BinaryValueExpr.Constr constructor()
		{
			return new BinaryValueExpr.Constr();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start: 0 is e1, 1 is e2, 2 is kind, and 3 means all three
			/// have been started.
			/// </summary>
			private int next;

			private bool isDone;

			private ValueExpr.Constr e1ConstrOrNull;

			private ValueExpr.Constr e2ConstrOrNull;

			private BinaryExprKind.Constr kindConstrOrNull;

			/// <summary>
			/// Finished field values, filled in one at a time as each sub-constructor is disposed.
			/// </summary>
			private ValueExpr e1Val;

			private ValueExpr e2Val;

			private BinaryExprKind kindVal;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.e1ConstrOrNull = null;
				this.e2ConstrOrNull = null;
				this.kindConstrOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new BinaryValueExpr.Constr.StructConstrImpl(this));
			}

			/// <summary>
			/// Allowed only after done has run; create then checks the collected values again.
			/// </summary>
			public virtual BinaryValueExpr dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return BinaryValueExpr.create(this.e1Val, this.e2Val, this.kindVal);
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			[com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
				private BinaryValueExpr.Constr owner;

				/// <summary>
				/// Finishes the field started by the previous call. For example, when next is 2,
				/// index 1 is finished, so e2Val receives the e2 sub-constructor's result and that
				/// sub-constructor is cleared.
				/// </summary>
				private void disposePrevious()
				{
					int num = this.owner.next - 1;
					// When next is 0 no field has been started yet, so there is nothing to finish.
					if (num != -1)
					{
						switch (num)
						{
							case 0:
								schema.runtime.err.SchemaException.ensure((this.owner.e1ConstrOrNull != null ? 1 : 0) != 0);
								this.owner.e1Val = this.owner.e1ConstrOrNull.dispose();
								this.owner.e1ConstrOrNull = null;
								break;
							case 1:
								schema.runtime.err.SchemaException.ensure((this.owner.e2ConstrOrNull != null ? 1 : 0) != 0);
								this.owner.e2Val = this.owner.e2ConstrOrNull.dispose();
								this.owner.e2ConstrOrNull = null;
								break;
							case 2:
								schema.runtime.err.SchemaException.ensure((this.owner.kindConstrOrNull != null ? 1 : 0) != 0);
								this.owner.kindVal = this.owner.kindConstrOrNull.dispose();
								this.owner.kindConstrOrNull = null;
								break;
							default:
								throw schema.runtime.err.SchemaException.err();
						}
					}
				}

				/// <summary>
				/// The previous field must be finished before its index moves on, otherwise its
				/// value would never reach the Val fields.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					BinaryValueExpr.Constr.StructConstrImpl self = this;
					self.disposePrevious();
					int num;
					BinaryValueExpr.Constr constr = this.owner;
					// Post-increment: the old value picks the field to start, so the first call
					// starts e1 and leaves next at 1.
					int num2 = constr.next;
					constr.next = num2 + 1;
					num = num2;
					switch (num)
					{
						case 0:
							this.owner.e1ConstrOrNull = ValueExpr.constructor();
							return this.owner.e1ConstrOrNull.asUntyped();
						case 1:
							this.owner.e2ConstrOrNull = ValueExpr.constructor();
							return this.owner.e2ConstrOrNull.asUntyped();
						case 2:
							this.owner.kindConstrOrNull = BinaryExprKind.constructor();
							return this.owner.kindConstrOrNull.asUntyped();
						default:
							// Asking for a fourth field ends here, because only three fields
							// exist.
							throw schema.runtime.err.SchemaException.err();
					}
				}

				/// <summary>
				/// Every field is required, so after the bookkeeping this always ends in an error.
				/// </summary>
				public virtual void skipNextOptField()
				{
					BinaryValueExpr.Constr.StructConstrImpl self = this;
					self.disposePrevious();
					BinaryValueExpr.Constr constr = this.owner;
					int num2 = constr.next;
					constr.next = num2 + 1;
					throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// No field has a default, so skipping to one is always an error.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}

				public virtual void done()
				{
					bool negate = true;
					BinaryValueExpr.Constr.StructConstrImpl self = this;
					// Fails if done has already run on this builder.
					schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ negate);
					// Fails unless all three fields were started, so a builder that stops early
					// cannot finish.
					schema.runtime.err.SchemaException.ensure(this.owner.next == 3);
					// Finishes the last field, kind, which no later nextFieldConstr call would
					// otherwise close.
					self.disposePrevious();
					this.owner.isDone = true;
				}

				public StructConstrImpl(BinaryValueExpr.Constr outer)
				{
					this.owner = outer;
					if (outer == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
					}
				}

				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		[com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaFlags(32), com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
			private BinaryValueExpr owner;

			/// <summary>
			/// The field indices match the order used by nextFieldConstr; any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				int num = fieldIndex;
				switch (num)
				{
					case 0:
						return this.owner.getE1().traverser();
					case 1:
						return this.owner.getE2().traverser();
					case 2:
						return this.owner.getKind().traverser();
				}
				throw schema.runtime.err.SchemaException.err();
			}

			public virtual bool isDefault(int fieldIndex)
			{
				// Always false, since every field is stored explicitly.
				return false;
			}

			public StructTraverserImpl(BinaryValueExpr outer)
			{
				this.owner = outer;
				if (outer == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
				}
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
