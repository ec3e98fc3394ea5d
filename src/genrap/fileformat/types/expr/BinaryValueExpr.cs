/*
 * Holds two ValueExpr operands and a BinaryExprKind as one immutable value. The factory and the
 * copy-style setters check for null, and each setter returns a new instance. Equality compares the
 * three parts through their own eq methods, and the hash is computed once and cached. Constr
 * builds an instance field by field: its FieldConstr hands out a nested constructor for e1, then
 * e2, then kind, and finishes each one when the next is requested. done finishes the last one, and
 * only after that may dispose be called. FieldTraverser reads the same three fields back by index
 * 0, 1 and 2.
 */
namespace genrap.fileformat.types.expr
{
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.io;
	using java.lang;
	using java.math;
	using java.util;
	using schema.runtime;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BinaryValueExpr : ImmObject
	{
		[JavaFlags(25)]
		public static BinaryValueExpr.Constr constructor()
		{
			return new BinaryValueExpr.Constr();
		}
		/// <summary>
		/// Performs no checks. Outside code reaches it only through create and the setters, which
		/// reject null arguments first, so getters and GetHashCode can dereference the fields
		/// directly.
		/// </summary>
		private BinaryValueExpr(ValueExpr e1, ValueExpr e2, BinaryExprKind kind)
		{
			this.hash = 0;
			this.e1 = e1;
			this.e2 = e2;
			this.kind = kind;
		}
		public static BinaryValueExpr create(ValueExpr e1, ValueExpr e2, BinaryExprKind kind)
		{
			SchemaException.ensure(e1 != null);
			SchemaException.ensure(e2 != null);
			SchemaException.ensure(kind != null);
			return new BinaryValueExpr(e1, e2, kind);
		}
		public virtual ValueExpr getE1()
		{
			return this.e1;
		}
		public virtual ValueExpr getE2()
		{
			return this.e2;
		}
		public virtual BinaryExprKind getKind()
		{
			return this.kind;
		}
		/// <summary>
		/// The receiver is left unchanged. The new instance copies the other two fields and gets a
		/// fresh hash cache of 0.
		/// </summary>
		public virtual BinaryValueExpr setE1(ValueExpr e1)
		{
			SchemaException.ensure(e1 != null);
			return new BinaryValueExpr(e1, this.e2, this.kind);
		}
		public virtual BinaryValueExpr setE2(ValueExpr e2)
		{
			SchemaException.ensure(e2 != null);
			return new BinaryValueExpr(this.e1, e2, this.kind);
		}
		public virtual BinaryValueExpr setKind(BinaryExprKind kind)
		{
			SchemaException.ensure(kind != null);
			return new BinaryValueExpr(this.e1, this.e2, kind);
		}
		public override bool Equals(object obj)
		{
			return obj is BinaryValueExpr && this.eq((BinaryValueExpr)obj);
		}
		public virtual bool eq(BinaryValueExpr obj)
		{
			// Reference identity gives a fast true. Otherwise the fields are compared in the order
			// e1, e2, kind, and the comparison stops at the first mismatch.
			return obj != null && (this == obj || (BinaryValueExpr.eqE1(this, obj) && BinaryValueExpr.eqE2(this, obj) && BinaryValueExpr.eqKind(this, obj)));
		}
		private static bool eqE1(BinaryValueExpr o1, BinaryValueExpr o2)
		{
			ValueExpr valueExpr = o1.getE1();
			ValueExpr valueExpr2 = o2.getE1();
			// Two null operands count as equal and a single null counts as unequal. Instances
			// built through create never hold null here, but the helpers still handle that case.
			return ((valueExpr == null) ? (valueExpr2 == null) : (valueExpr2 != null && valueExpr.eq(valueExpr2)));
		}
		private static bool eqE2(BinaryValueExpr o1, BinaryValueExpr o2)
		{
			ValueExpr valueExpr = o1.getE2();
			ValueExpr valueExpr2 = o2.getE2();
			return ((valueExpr == null) ? (valueExpr2 == null) : (valueExpr2 != null && valueExpr.eq(valueExpr2)));
		}
		private static bool eqKind(BinaryValueExpr o1, BinaryValueExpr o2)
		{
			BinaryExprKind binaryExprKind = o1.getKind();
			BinaryExprKind binaryExprKind2 = o2.getKind();
			return ((binaryExprKind == null) ? (binaryExprKind2 == null) : (binaryExprKind2 != null && binaryExprKind.eq(binaryExprKind2)));
		}
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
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
		public override int GetHashCode()
		{
			// A hash of 0 means the hash has not been computed yet. The fields are readonly, so
			// the first result stays valid for the life of the instance.
			if (this.hash == 0)
			{
				int num = TYPE_HASH;
				// Each field's hash is shifted by its own offset before the XOR. With a plain XOR,
				// swapping e1 and e2 would give the same hash; with these offsets a swap usually
				// gives a different one.
				num ^= this.e1.GetHashCode() + -1345880644;
				num ^= this.e2.GetHashCode() + -1345880643;
				num ^= this.kind.GetHashCode() + -605906716;
				// A computed value of exactly 0 is stored as TYPE_HASH instead. Otherwise the
				// cache would look empty and the hash would be recomputed on every call.
				this.hash = ((num == 0) ? TYPE_HASH : num);
			}
			return this.hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new BinaryValueExpr.FieldTraverser(this));
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// The field order here, e1, e2 then kind, must match the indices 0, 1 and 2 used by
		/// FieldConstr and FieldTraverser.
		/// </summary>
		public static readonly Schema SCHEMA = Schema.parse("(struct BinaryValueExpr (field e1 ValueExpr) (field e2 ValueExpr) (field kind BinaryExprKind))");
		public const string TYPE_NAME = "BinaryValueExpr";
		private const int TYPE_HASH = 1132157925;
		/// <summary>
		/// Lazy hash cache, written by GetHashCode, where 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly ValueExpr e1;
		private readonly ValueExpr e2;
		private readonly BinaryExprKind kind;
		[JavaFlags(41)]
		public class Constr
		{
			[JavaFlags(2)]
			public Constr()
			{
				// next counts how many fields have been started. Each ConstrOrNull slot holds the
				// nested constructor of the field in progress until disposePrevious turns it into
				// the matching Val field.
				this.next = 0;
				this.isDone = false;
				this.e1ConstrOrNull = null;
				this.e2ConstrOrNull = null;
				this.kindConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new BinaryValueExpr.Constr.FieldConstr(this));
			}
			/// <summary>
			/// Valid only after FieldConstr.done has set isDone. create then re-checks that every
			/// value is non-null.
			/// </summary>
			public virtual BinaryValueExpr dispose()
			{
				SchemaException.ensure(this.isDone);
				return BinaryValueExpr.create(this.e1Val, this.e2Val, this.kindVal);
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			private int next;
			private bool isDone;
			private ValueExpr.Constr e1ConstrOrNull;
			private ValueExpr.Constr e2ConstrOrNull;
			private BinaryExprKind.Constr kindConstrOrNull;
			private ValueExpr e1Val;
			private ValueExpr e2Val;
			private BinaryExprKind kindVal;
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			public class FieldConstr : StructConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private BinaryValueExpr.Constr owner;
				private void disposePrevious()
				{
					// num is the index of the most recently started field, or -1 before the first
					// one. For example, after the second nextFieldConstr call next is 2, so num is
					// 1 and e2's constructor is finished into e2Val.
					int num = this.owner.next - 1;
					if (num != -1)
					{
						switch (num)
						{
						case 0:
							SchemaException.ensure(this.owner.e1ConstrOrNull != null);
							this.owner.e1Val = this.owner.e1ConstrOrNull.dispose();
							// Clearing the slot means the same nested constructor cannot be
							// disposed twice.
							this.owner.e1ConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(this.owner.e2ConstrOrNull != null);
							this.owner.e2Val = this.owner.e2ConstrOrNull.dispose();
							this.owner.e2ConstrOrNull = null;
							break;
						case 2:
							SchemaException.ensure(this.owner.kindConstrOrNull != null);
							this.owner.kindVal = this.owner.kindConstrOrNull.dispose();
							this.owner.kindConstrOrNull = null;
							break;
						default:
							throw SchemaException.err();
						}
					}
				}
				/// <summary>
				/// Finishes the previous field before starting the next, so at most one nested
				/// constructor is open at a time. A fourth call finds next at 3 and reaches the
				/// error branch.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					int num = this.owner.next++;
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
						throw SchemaException.err();
					}
				}
				/// <summary>
				/// No field of this struct is optional. Even after advancing next, the call still
				/// ends in an error.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					this.owner.next++;
					throw SchemaException.err();
				}
				/// <summary>
				/// No field has a default value, so skipping one is always an error.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				/// <summary>
				/// Requires all three fields to have been started (next == 3) and done not to have
				/// run already. disposePrevious then finishes the kind field.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.owner.isDone);
					SchemaException.ensure(this.owner.next == 3);
					this.disposePrevious();
					this.owner.isDone = true;
				}
				public FieldConstr(BinaryValueExpr.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class FieldTraverser : StructTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private BinaryValueExpr owner;
			/// <summary>
			/// Indices follow the SCHEMA field order. Any index outside 0 to 2 reaches the error
			/// branch.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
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
				default:
					throw SchemaException.err();
				}
			}
			/// <summary>
			/// No field declares a default, so the answer is false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public FieldTraverser(BinaryValueExpr owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
