/*
 * Holds an immutable set of four border lines (left, right, top, bottom) and lets schema code read
 * and build it. Instances come only from create or from the setters; each rejects null and returns
 * a new object rather than changing this one. Equality compares the four sides in order with their
 * own eq, and the hash is computed once and cached. Building goes through Constr, whose
 * FieldConstr steps through the sides by index 0 to 3, filling each from a nested RSBorderLine
 * builder or from its default, and dispose builds the result only after done. FieldTraverser gives
 * read access by the same indices.
 */
using System;
using System.ComponentModel;
using genrap.fileformatold.types.@base;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{
	public class RSParBorder : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSParBorder));

		public const String TYPE_NAME = "RSParBorder";

		/// <summary>
		/// GetHashCode uses this same value literally, both as its seed and as its fallback.
		/// </summary>
		private const int TYPE_HASH = -1673698580;

		/// <summary>
		/// Cached hash code where 0 means not yet computed; GetHashCode never stores 0, so once a
		/// value is stored it is not recomputed.
		/// </summary>
		private int hash;

		private readonly RSBorderLine left;

		private readonly RSBorderLine right;

		private readonly RSBorderLine top;

		private readonly RSBorderLine bottom;

		/// <summary>
		/// The defaults are used when a builder skips a side and by FieldTraverser.isDefault. Each
		/// side gets its own instance, built from LineStyle.createNone, a length of 0 "pt" and
		/// Color.createTransparent.
		/// </summary>
		private static readonly RSBorderLine DEFAULT_LEFT_VALUE = genrap.fileformatold.types.@base.RSBorderLine.create(genrap.fileformatold.types.@base.LineStyle.createNone(), genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Color.createTransparent());

		private static readonly RSBorderLine DEFAULT_RIGHT_VALUE = genrap.fileformatold.types.@base.RSBorderLine.create(genrap.fileformatold.types.@base.LineStyle.createNone(), genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Color.createTransparent());

		private static readonly RSBorderLine DEFAULT_TOP_VALUE = genrap.fileformatold.types.@base.RSBorderLine.create(genrap.fileformatold.types.@base.LineStyle.createNone(), genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Color.createTransparent());

		private static readonly RSBorderLine DEFAULT_BOTTOM_VALUE = genrap.fileformatold.types.@base.RSBorderLine.create(genrap.fileformatold.types.@base.LineStyle.createNone(), genrap.fileformatold.types.@base.Length.create(0, "pt"), genrap.fileformatold.types.@base.Color.createTransparent());

		/// <summary>
		/// Private, so every instance goes through create or a setter, which check for null first;
		/// hash starts at 0 so the hash code is computed lazily.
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
		/// Each side is checked with SchemaException.ensure before building. The argument order
		/// left, right, top, bottom matches the field indices 0 to 3 that the builder and traverser
		/// use.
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
		/// The setters leave this object unchanged. Each checks the new value and returns a copy
		/// with only that side replaced, so a cached hash never goes stale.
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
		/// Only an RSParBorder can compare equal; the field comparison is delegated to eq.
		/// </summary>
		public override bool Equals(Object obj)
		{
			return obj is RSParBorder && this.eq((RSParBorder)obj);
		}

		/// <summary>
		/// Returns false for null and true for the same reference, then compares left, right, top
		/// and bottom in that order, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(RSParBorder obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (((Object)(this)) == ((Object)obj))
			{
				return true;
			}
			return RSParBorder.eqLeft(this, obj) && RSParBorder.eqRight(this, obj) && RSParBorder.eqTop(this, obj) && RSParBorder.eqBottom(this, obj);
		}

		/// <summary>
		/// Two null sides count as equal and one null side as unequal; otherwise RSBorderLine.eq
		/// decides. eqRight, eqTop and eqBottom apply the same rule to their sides.
		/// </summary>
		private static bool eqLeft(RSParBorder o1, RSParBorder o2)
		{
			RSBorderLine o3 = o1.getLeft();
			RSBorderLine o4 = o2.getLeft();
			if (o3 == null)
			{
				if (o4 != null)
				{
					return false;
				}
			}
			else if (o4 == null || !o3.eq(o4))
			{
				return false;
			}
			return true;
		}

		private static bool eqRight(RSParBorder o1, RSParBorder o2)
		{
			RSBorderLine o3 = o1.getRight();
			RSBorderLine o4 = o2.getRight();
			if (o3 == null)
			{
				if (o4 != null)
				{
					return false;
				}
			}
			else if (o4 == null || !o3.eq(o4))
			{
				return false;
			}
			return true;
		}

		private static bool eqTop(RSParBorder o1, RSParBorder o2)
		{
			RSBorderLine o3 = o1.getTop();
			RSBorderLine o4 = o2.getTop();
			if (o3 == null)
			{
				if (o4 != null)
				{
					return false;
				}
			}
			else if (o4 == null || !o3.eq(o4))
			{
				return false;
			}
			return true;
		}

		private static bool eqBottom(RSParBorder o1, RSParBorder o2)
		{
			RSBorderLine o3 = o1.getBottom();
			RSBorderLine o4 = o2.getBottom();
			if (o3 == null)
			{
				if (o4 != null)
				{
					return false;
				}
			}
			else if (o4 == null || !o3.eq(o4))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Produces text such as {left=L, right=R, top=T, bottom=B}, where each part is that side's
		/// own string form.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("left=");
			stringBuffer.append(this.getLeft());
			stringBuffer.append(", ");
			stringBuffer.append("right=");
			stringBuffer.append(this.getRight());
			stringBuffer.append(", ");
			stringBuffer.append("top=");
			stringBuffer.append(this.getTop());
			stringBuffer.append(", ");
			stringBuffer.append("bottom=");
			stringBuffer.append(this.getBottom());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Starts from TYPE_HASH and XORs in each side's hash plus a per-field constant, so the
		/// same line on different sides contributes differently. If the result is 0, TYPE_HASH is
		/// stored instead, because 0 marks the cache as empty.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = -1673698580;
				num ^= -605881001 + this.left.GetHashCode();
				num ^= -1596780852 + this.right.GetHashCode();
				num ^= 1227389445 + this.top.GetHashCode();
				num ^= 1587274619 + this.bottom.GetHashCode();
				this.hash = ((num != 0) ? num : -1673698580);
			}
			return this.hash;
		}

		/// <summary>
		/// Wraps a FieldTraverser so schema code can walk the four sides by index.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSParBorder.FieldTraverser(this));
		}

		public static RSParBorder.Constr constructor()
		{
			return new RSParBorder.Constr();
		}

		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Collects the four sides one at a time. The expected sequence is asUntyped to get a
		/// FieldConstr, then for each index 0 to 3 either nextFieldConstr or skipNextDefField, then
		/// done, then dispose. For example, nextFieldConstr for left followed by three
		/// skipNextDefField calls gives a border whose left side came from the nested builder and
		/// whose other three sides are the defaults.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// Index of the next side to fill. It runs from 0 to 4, and done requires 4.
			/// </summary>
			private int next;

			private bool isDone;

			/// <summary>
			/// Pending nested builder for one side. It is set by nextFieldConstr for that side, and
			/// the next step disposes it into the matching Val field and clears it.
			/// </summary>
			private RSBorderLine.Constr leftConstrOrNull;

			private RSBorderLine.Constr rightConstrOrNull;

			private RSBorderLine.Constr topConstrOrNull;

			private RSBorderLine.Constr bottomConstrOrNull;

			/// <summary>
			/// Finished side values that dispose passes to create; each stays null until its step
			/// has been finalised.
			/// </summary>
			private RSBorderLine leftVal;

			private RSBorderLine rightVal;

			private RSBorderLine topVal;

			private RSBorderLine bottomVal;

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
			/// Each call creates a new FieldConstr over this same Constr, so all of them share and
			/// advance one builder state.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// Fails unless done has run; create then performs the final null checks.
			/// </summary>
			public virtual RSParBorder dispose()
			{
				SchemaException.ensure(this.isDone);
				return RSParBorder.create(this.leftVal, this.rightVal, this.topVal, this.bottomVal);
			}

			public virtual Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			public class FieldConstr : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr owner;

				/// <summary>
				/// Finalises the side handled by the previous step (index next - 1). The null check
				/// is needed because skipNextDefField stores a default directly and leaves no
				/// nested builder. When next is 0 there is nothing to finalise, and an index above
				/// 3 throws.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.owner.next - 1)
					{
					case -1:
						break;
					case 0:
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
				/// Finalises the previous side, advances next, and returns a fresh nested builder
				/// for the old index. For example, with next at 1 it disposes the left builder into
				/// leftVal, sets next to 2 and returns a builder for right. A call after all four
				/// sides throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					int num = this.owner.next++;
					int num2 = num;
					switch (num2)
					{
					case 0:
						this.owner.leftConstrOrNull = RSBorderLine.constructor();
						return this.owner.leftConstrOrNull.asUntyped();
					case 1:
						this.owner.rightConstrOrNull = RSBorderLine.constructor();
						return this.owner.rightConstrOrNull.asUntyped();
					case 2:
						this.owner.topConstrOrNull = RSBorderLine.constructor();
						return this.owner.topConstrOrNull.asUntyped();
					case 3:
						this.owner.bottomConstrOrNull = RSBorderLine.constructor();
						return this.owner.bottomConstrOrNull.asUntyped();
					}
					throw SchemaException.err();
				}

				/// <summary>
				/// After finalising the previous side and advancing the index, this always throws;
				/// only skipNextDefField can skip a side.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					this.owner.next++;
					throw SchemaException.err();
				}

				/// <summary>
				/// Skips a side by storing its default directly. Because no nested builder is
				/// created, the next disposePrevious finds nothing to finalise for it. A call after
				/// all four sides throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					this.disposePrevious();
					int num = this.owner.next++;
					int num2 = num;
					switch (num2)
					{
					case 0:
						this.owner.leftVal = RSParBorder.DEFAULT_LEFT_VALUE;
						break;
					case 1:
						this.owner.rightVal = RSParBorder.DEFAULT_RIGHT_VALUE;
						break;
					case 2:
						this.owner.topVal = RSParBorder.DEFAULT_TOP_VALUE;
						break;
					case 3:
						this.owner.bottomVal = RSParBorder.DEFAULT_BOTTOM_VALUE;
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// flag is true, so the first check passes only if done has not run yet. The index
				/// must be 4, meaning all four sides were stepped through. The last side is then
				/// finalised and the builder is marked ready for dispose.
				/// </summary>
				public virtual void done()
				{
					bool flag = true;
					SchemaException.ensure(this.owner.isDone ^ flag);
					SchemaException.ensure(this.owner.next == 4);
					this.disposePrevious();
					this.owner.isDone = flag;
				}

				public FieldConstr(Constr owner)
				{
					this.owner = owner;
				}

				public virtual Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		/// <summary>
		/// Gives read-only access to the sides by index: 0 left, 1 right, 2 top, 3 bottom, the same
		/// order the builder uses.
		/// </summary>
		public class FieldTraverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSParBorder owner;

			/// <summary>
			/// Returns a traverser over the side's own value; any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				int num = fieldIndex;
				switch (num)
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
			/// Returns true when the side at the index equals that side's default by
			/// RSBorderLine.eq. An unknown index returns false instead of throwing.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				int num = fieldIndex;
				switch (num)
				{
				case 0:
					return (RSParBorder.DEFAULT_LEFT_VALUE == null) ? (this.owner.getLeft() == null) : (this.owner.getLeft() != null && RSParBorder.DEFAULT_LEFT_VALUE.eq(this.owner.getLeft()));
				case 1:
					return (RSParBorder.DEFAULT_RIGHT_VALUE == null) ? (this.owner.getRight() == null) : (this.owner.getRight() != null && RSParBorder.DEFAULT_RIGHT_VALUE.eq(this.owner.getRight()));
				case 2:
					return (RSParBorder.DEFAULT_TOP_VALUE == null) ? (this.owner.getTop() == null) : (this.owner.getTop() != null && RSParBorder.DEFAULT_TOP_VALUE.eq(this.owner.getTop()));
				case 3:
					return (RSParBorder.DEFAULT_BOTTOM_VALUE == null) ? (this.owner.getBottom() == null) : (this.owner.getBottom() != null && RSParBorder.DEFAULT_BOTTOM_VALUE.eq(this.owner.getBottom()));
				default:
					return false;
				}
			}

			public FieldTraverser(RSParBorder owner)
			{
				this.owner = owner;
			}

			public virtual Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
