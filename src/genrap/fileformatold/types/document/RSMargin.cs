/*
 * Defines an immutable four-sided margin (left, right, top, bottom), each side a Length, plus the
 * machinery the schema runtime uses to build and inspect it. Values come from create, which
 * rejects null sides, or from the nested Constr, which fills the four fields strictly in order 0
 * to 3. Each field is either built through a nested Length constructor or skipped so that it takes
 * its zero-point default. FieldTraverser reads the fields back by the same indexes and reports
 * which ones still hold their default. The "set" methods never modify an instance; each returns a
 * new margin.
 */
namespace genrap.fileformatold.types.document
{
	using SchemaException = schema.runtime.err.SchemaException;
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	public class RSMargin : ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSMargin));
		public const string TYPE_NAME = "RSMargin";
		/// <summary>
		/// Seed for the hash, and also the value stored when the mixed hash comes out as 0, so that
		/// 0 can keep meaning "not computed".
		/// </summary>
		private const int TYPE_HASH = -172554417;
		/// <summary>
		/// Lazily computed hash cache, where 0 means not yet computed; it is not readonly because
		/// GetHashCode fills it on first use.
		/// </summary>
		private int hash;
		private readonly genrap.fileformatold.types.@base.Length left, right, top, bottom;
		/// <summary>
		/// Each default is 0 "pt". skipNextDefField assigns these, and isDefault compares against
		/// them.
		/// </summary>
		private static readonly genrap.fileformatold.types.@base.Length DEFAULT_LEFT_VALUE = genrap.fileformatold.types.@base.Length.create(0, "pt"), DEFAULT_RIGHT_VALUE = genrap.fileformatold.types.@base.Length.create(0, "pt"), DEFAULT_TOP_VALUE = genrap.fileformatold.types.@base.Length.create(0, "pt"), DEFAULT_BOTTOM_VALUE = genrap.fileformatold.types.@base.Length.create(0, "pt");
		/// <summary>
		/// Does no null checks of its own, so every caller (create and the setters) validates its
		/// arguments first.
		/// </summary>
		private RSMargin(genrap.fileformatold.types.@base.Length left, genrap.fileformatold.types.@base.Length right, genrap.fileformatold.types.@base.Length top, genrap.fileformatold.types.@base.Length bottom)
		{
			this.hash = 0;
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}
		/// <summary>
		/// Rejects any null side through SchemaException.ensure. Because of this, every instance
		/// that is built can call GetHashCode on its fields without a null test.
		/// </summary>
		public static RSMargin create(genrap.fileformatold.types.@base.Length left, genrap.fileformatold.types.@base.Length right, genrap.fileformatold.types.@base.Length top, genrap.fileformatold.types.@base.Length bottom)
		{
			SchemaException.ensure(left != null);
			SchemaException.ensure(right != null);
			SchemaException.ensure(top != null);
			SchemaException.ensure(bottom != null);
			return new RSMargin(left, right, top, bottom);
		}
		public virtual genrap.fileformatold.types.@base.Length getLeft()
		{
			return this.left;
		}
		public virtual genrap.fileformatold.types.@base.Length getRight()
		{
			return this.right;
		}
		public virtual genrap.fileformatold.types.@base.Length getTop()
		{
			return this.top;
		}
		public virtual genrap.fileformatold.types.@base.Length getBottom()
		{
			return this.bottom;
		}
		/// <summary>
		/// This and the other three setters check only the replaced side and reuse the other three
		/// references. The new instance starts with an uncomputed hash.
		/// </summary>
		public virtual RSMargin setLeft(genrap.fileformatold.types.@base.Length left)
		{
			SchemaException.ensure(left != null);
			return new genrap.fileformatold.types.document.RSMargin(left, this.right, this.top, this.bottom);
		}
		public virtual RSMargin setRight(genrap.fileformatold.types.@base.Length right)
		{
			SchemaException.ensure(right != null);
			return new genrap.fileformatold.types.document.RSMargin(this.left, right, this.top, this.bottom);
		}
		public virtual RSMargin setTop(genrap.fileformatold.types.@base.Length top)
		{
			SchemaException.ensure(top != null);
			return new genrap.fileformatold.types.document.RSMargin(this.left, this.right, top, this.bottom);
		}
		public virtual RSMargin setBottom(genrap.fileformatold.types.@base.Length bottom)
		{
			SchemaException.ensure(bottom != null);
			return new genrap.fileformatold.types.document.RSMargin(this.left, this.right, this.top, bottom);
		}
		/// <summary>
		/// Any non-RSMargin argument, including null, gives false before eq is reached.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is RSMargin && this.eq((RSMargin) obj);
		}
		public virtual bool eq(RSMargin obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			// Fields are compared in declaration order and the comparison stops at the first side
			// that differs, using Length.eq rather than reference identity.
			return RSMargin.eqLeft(this, obj) && RSMargin.eqRight(this, obj) && RSMargin.eqTop(this, obj) && RSMargin.eqBottom(this, obj);
		}
		private static bool eqLeft(RSMargin o1, RSMargin o2)
		{
			genrap.fileformatold.types.@base.Length val = o1.getLeft();
			genrap.fileformatold.types.@base.Length o = o2.getLeft();
			// Two nulls count as equal, and a null never equals a non-null. For instances built by
			// create, this reduces to val.eq(o).
			return val != null ? o != null && val.eq(o) : o == null;
		}
		private static bool eqRight(RSMargin o1, RSMargin o2)
		{
			genrap.fileformatold.types.@base.Length val = o1.getRight();
			genrap.fileformatold.types.@base.Length o = o2.getRight();
			return val != null ? o != null && val.eq(o) : o == null;
		}
		private static bool eqTop(RSMargin o1, RSMargin o2)
		{
			genrap.fileformatold.types.@base.Length val = o1.getTop();
			genrap.fileformatold.types.@base.Length o = o2.getTop();
			return val != null ? o != null && val.eq(o) : o == null;
		}
		private static bool eqBottom(RSMargin o1, RSMargin o2)
		{
			genrap.fileformatold.types.@base.Length val = o1.getBottom();
			genrap.fileformatold.types.@base.Length o = o2.getBottom();
			return val != null ? o != null && val.eq(o) : o == null;
		}
		public override string ToString()
		{
			// Produces text such as "{left=..., right=..., top=..., bottom=...}", where each side
			// uses its own ToString.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("left=");
			sb.append((object) this.getLeft());
			sb.append(", ");
			sb.append("right=");
			sb.append((object) this.getRight());
			sb.append(", ");
			sb.append("top=");
			sb.append((object) this.getTop());
			sb.append(", ");
			sb.append("bottom=");
			sb.append((object) this.getBottom());
			sb.append("}");
			return sb.ToString();
		}
		/// <summary>
		/// Each field hash is offset by its own constant before being XORed in. Without the
		/// offsets, swapping two sides with equal hashes (for example left and right) would cancel
		/// out in the same way.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = genrap.fileformatold.types.document.RSMargin.TYPE_HASH;
				result ^= this.left.GetHashCode() + -605881001;
				result ^= this.right.GetHashCode() + -1596780852;
				result ^= this.top.GetHashCode() + 1227389445;
				result ^= this.bottom.GetHashCode() + 1587274619;
				// If the XOR chain happens to give 0, TYPE_HASH (-172554417) is stored instead, so
				// the cache still counts as filled and is not recomputed on every call.
				this.hash = result != 0 ? result : genrap.fileformatold.types.document.RSMargin.TYPE_HASH;
			}
			return this.hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}
		public static Constr constructor()
		{
			return new Constr();
		}
		/// <summary>
		/// A one-shot builder. A caller walks the fields through the FieldConstr from asUntyped,
		/// calls done, and only then calls dispose.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// The index of the next field to handle (0 = left … 3 = bottom). The field at next - 1
			/// is the one that may still have an open nested constructor.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Holds a nested Length builder while its field is being filled. It stays null when
			/// the field was skipped to its default or has already been finalized.
			/// </summary>
			private genrap.fileformatold.types.@base.Length.Constr leftConstrOrNull;
			private genrap.fileformatold.types.@base.Length.Constr rightConstrOrNull;
			private genrap.fileformatold.types.@base.Length.Constr topConstrOrNull;
			private genrap.fileformatold.types.@base.Length.Constr bottomConstrOrNull;
			/// <summary>
			/// Finished side values. They are assigned either from a nested builder's dispose or
			/// from a default.
			/// </summary>
			private genrap.fileformatold.types.@base.Length leftVal;
			private genrap.fileformatold.types.@base.Length rightVal;
			private genrap.fileformatold.types.@base.Length topVal;
			private genrap.fileformatold.types.@base.Length bottomVal;
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.leftConstrOrNull = null;
				this.rightConstrOrNull = null;
				this.topConstrOrNull = null;
				this.bottomConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			/// <summary>
			/// Can only succeed after done. create then checks again that all four values are
			/// non-null.
			/// </summary>
			public virtual RSMargin dispose()
			{
				SchemaException.ensure(this.isDone);
				return genrap.fileformatold.types.document.RSMargin.create(this.leftVal, this.rightVal, this.topVal, this.bottomVal);
			}
			public class FieldConstr : StructConstr
			{
				private RSMargin.Constr owner;
				public FieldConstr(RSMargin.Constr owner)
				{
					this.owner = owner;
				}
				/// <summary>
				/// Finalizes the field at index next - 1 before the builder moves on. When next is
				/// 0 there is nothing before it, so case -1 does nothing.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.owner.next - 1)
					{
					case -1:
						break;
					case 0:
						// The null test allows a field that was skipped with skipNextDefField: its
						// value was already set and there is no builder to dispose.
						if (this.owner.leftConstrOrNull != null)
						{
							this.owner.leftVal = this.owner.leftConstrOrNull.dispose();
							this.owner.leftConstrOrNull = null;
						}
						break;
					case 1:
						if (this.owner.rightConstrOrNull != null)
						{
							this.owner.rightVal = this.owner.rightConstrOrNull.dispose();
							this.owner.rightConstrOrNull = null;
						}
						break;
					case 2:
						if (this.owner.topConstrOrNull != null)
						{
							this.owner.topVal = this.owner.topConstrOrNull.dispose();
							this.owner.topConstrOrNull = null;
						}
						break;
					case 3:
						if (this.owner.bottomConstrOrNull != null)
						{
							this.owner.bottomVal = this.owner.bottomConstrOrNull.dispose();
							this.owner.bottomConstrOrNull = null;
						}
						break;
					default:
						throw SchemaException.err();
					}
				}
				/// <summary>
				/// Example: the first call sees next 0, disposes nothing, opens the left builder
				/// and leaves next at 1. The second call finalizes left into leftVal, opens the
				/// right builder and leaves next at 2. A fifth call throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					switch (this.owner.next++)
					{
					case 0:
						this.owner.leftConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
						return this.owner.leftConstrOrNull.asUntyped();
					case 1:
						this.owner.rightConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
						return this.owner.rightConstrOrNull.asUntyped();
					case 2:
						this.owner.topConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
						return this.owner.topConstrOrNull.asUntyped();
					case 3:
						this.owner.bottomConstrOrNull = genrap.fileformatold.types.@base.Length.constructor();
						return this.owner.bottomConstrOrNull.asUntyped();
					}
					throw SchemaException.err();
				}
				/// <summary>
				/// Every side has a default and none is optional, so this always ends in
				/// SchemaException.err().
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					this.owner.next++;
					throw SchemaException.err();
				}
				/// <summary>
				/// Finalizes the previous field, then stores the zero-point default for the current
				/// field and advances next. No nested builder is created for the skipped field.
				/// </summary>
				public virtual void skipNextDefField()
				{
					this.disposePrevious();
					switch (this.owner.next++)
					{
					case 0:
						this.owner.leftVal = genrap.fileformatold.types.document.RSMargin.DEFAULT_LEFT_VALUE;
						break;
					case 1:
						this.owner.rightVal = genrap.fileformatold.types.document.RSMargin.DEFAULT_RIGHT_VALUE;
						break;
					case 2:
						this.owner.topVal = genrap.fileformatold.types.document.RSMargin.DEFAULT_TOP_VALUE;
						break;
					case 3:
						this.owner.bottomVal = genrap.fileformatold.types.document.RSMargin.DEFAULT_BOTTOM_VALUE;
						break;
					default:
						throw SchemaException.err();
					}
				}
				/// <summary>
				/// Requires all four fields to have been handled (next == 4) and done not to have
				/// been called already. It then finalizes bottom, whose builder would otherwise
				/// never be disposed.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.owner.isDone);
					SchemaException.ensure(this.owner.next == 4);
					this.disposePrevious();
					this.owner.isDone = true;
				}
			}
		}
		public class FieldTraverser : StructTraverser
		{
			private RSMargin owner;
			public FieldTraverser(RSMargin owner)
			{
				this.owner = owner;
			}
			/// <summary>
			/// Indexes match the construction order: 0 left, 1 right, 2 top, 3 bottom. Any other
			/// index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return this.owner.getLeft().traverser();
				case 1:
					return this.owner.getRight().traverser();
				case 2:
					return this.owner.getTop().traverser();
				case 3:
					return this.owner.getBottom().traverser();
				}
				throw SchemaException.err();
			}
			/// <summary>
			/// Each default is non-null, so every case reduces to comparing the side with 0 pt
			/// using Length.eq.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return DEFAULT_LEFT_VALUE != null ? this.owner.getLeft() != null && genrap.fileformatold.types.document.RSMargin.DEFAULT_LEFT_VALUE.eq(this.owner.getLeft()) : this.owner.getLeft() == null;
				case 1:
					return DEFAULT_RIGHT_VALUE != null ? this.owner.getRight() != null && genrap.fileformatold.types.document.RSMargin.DEFAULT_RIGHT_VALUE.eq(this.owner.getRight()) : this.owner.getRight() == null;
				case 2:
					return DEFAULT_TOP_VALUE != null ? this.owner.getTop() != null && genrap.fileformatold.types.document.RSMargin.DEFAULT_TOP_VALUE.eq(this.owner.getTop()) : this.owner.getTop() == null;
				case 3:
					return DEFAULT_BOTTOM_VALUE != null ? this.owner.getBottom() != null && genrap.fileformatold.types.document.RSMargin.DEFAULT_BOTTOM_VALUE.eq(this.owner.getBottom()) : this.owner.getBottom() == null;
				}
				// An out-of-range index is reported as not default instead of throwing, unlike
				// tryGetField.
				return false;
			}
		}
	}
}
