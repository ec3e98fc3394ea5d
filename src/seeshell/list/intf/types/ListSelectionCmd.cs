/*
 * Immutable command describing a selection move in a list: two flags and a non-null Direction.
 * create validates the Direction, and each setter copies the other two fields into a new instance.
 * eq compares all three fields. GetHashCode caches its result in the only mutable field.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace seeshell.list.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ListSelectionCmd : ImmObject
	{
		/// <summary>
		/// Private, so every instance passes through create or a setter, and both reject a null
		/// direction.
		/// </summary>
		private ListSelectionCmd(bool expandSelection, bool focusOnly, Direction direction)
		{
			this.hash = 0;
			this.expandSelection = expandSelection;
			this.focusOnly = focusOnly;
			this.direction = direction;
		}
		public virtual bool getExpandSelection()
		{
			return this.expandSelection;
		}
		public virtual bool getFocusOnly()
		{
			return this.focusOnly;
		}
		public virtual Direction getDirection()
		{
			return this.direction;
		}
		/// <summary>
		/// The two boolean checks pass a constant true, so any flag combination is accepted; only a
		/// null direction fails.
		/// </summary>
		public static ListSelectionCmd create(bool expandSelection, bool focusOnly, Direction direction)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(direction != null);
			return new ListSelectionCmd(expandSelection, focusOnly, direction);
		}
		public virtual ListSelectionCmd setExpandSelection(bool expandSelection)
		{
			SchemaException.ensure(true);
			return new ListSelectionCmd(expandSelection, this.focusOnly, this.direction);
		}
		public virtual ListSelectionCmd setFocusOnly(bool focusOnly)
		{
			SchemaException.ensure(true);
			return new ListSelectionCmd(this.expandSelection, focusOnly, this.direction);
		}
		/// <summary>
		/// Returns a new command with the given direction and both flags copied; the receiver is
		/// unchanged.
		/// </summary>
		public virtual ListSelectionCmd setDirection(Direction direction)
		{
			SchemaException.ensure(direction != null);
			return new ListSelectionCmd(this.expandSelection, this.focusOnly, direction);
		}
		public override bool Equals(object obj)
		{
			return obj is ListSelectionCmd && this.eq((ListSelectionCmd)obj);
		}
		/// <summary>
		/// Null is unequal and the same reference is equal; otherwise the flags compare by value
		/// and the directions compare through Direction.eq.
		/// </summary>
		public virtual bool eq(ListSelectionCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return ListSelectionCmd.eqExpandSelection(this, obj) && ListSelectionCmd.eqFocusOnly(this, obj) && ListSelectionCmd.eqDirection(this, obj);
		}
		private static bool eqExpandSelection(ListSelectionCmd o1, ListSelectionCmd o2)
		{
			bool expandSelection = o1.getExpandSelection();
			bool expandSelection2 = o2.getExpandSelection();
			return expandSelection == expandSelection2;
		}
		private static bool eqFocusOnly(ListSelectionCmd o1, ListSelectionCmd o2)
		{
			bool focusOnly = o1.getFocusOnly();
			bool focusOnly2 = o2.getFocusOnly();
			return focusOnly == focusOnly2;
		}
		private static bool eqDirection(ListSelectionCmd o1, ListSelectionCmd o2)
		{
			Direction direction = o1.getDirection();
			Direction direction2 = o2.getDirection();
			// Two null directions count as equal, and exactly one null as unequal.
			return (direction == null && direction2 == null) || (direction != null && direction2 != null && direction.eq(direction2));
		}
		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("expandSelection=");
			// Output looks like {expandSelection=true, focusOnly=false, direction=...}, with the
			// direction appended through StringBuffer.
			stringBuffer.append(this.getExpandSelection());
			stringBuffer.append(", ");
			stringBuffer.append("focusOnly=");
			stringBuffer.append(this.getFocusOnly());
			stringBuffer.append(", ");
			stringBuffer.append("direction=");
			stringBuffer.append(this.getDirection());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			// 0 marks an uncomputed hash; a computed 0 is replaced by TYPE_HASH so the cache still
			// takes effect.
			if (this.hash == 0)
			{
				int num = 83814380;
				// Each flag XORs in one of two constants that are bitwise complements of each
				// other (~164581181 equals -164581182), so flipping a flag flips every bit of its
				// contribution. The direction is dereferenced without a null test, relying on
				// create and setDirection.
				num ^= ((!this.expandSelection) ? 164581181 : -164581182);
				num ^= ((!this.focusOnly) ? 1902759595 : -1902759596);
				num ^= this.direction.GetHashCode() + -198869969;
				this.hash = ((num != 0) ? num : 83814380);
			}
			return this.hash;
		}
		/// <summary>
		/// Hides object.MemberwiseClone behind a public method that calls ObjectImpl.clone(this)
		/// and then returns a shallow copy, cached hash included.
		/// </summary>
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = 83814380;

		private int hash;

		private readonly bool expandSelection;

		private readonly bool focusOnly;

		private readonly Direction direction;
	}
}
