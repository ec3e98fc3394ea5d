namespace genrap.ui.compLib.types
{
	
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InFdSel:ImmObject
	{
		private const int TYPE_HASH = - 714792841;
		private int hash;
		/// <summary>
		/// 0 = before, 1 = selection.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;

		private InFdSel(int variant, System.Object value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static InFdSel createBefore(int value)
		{
			// The int is boxed as System.Int32; equality compares boxed Int32 values by value, so
			// two separate before(3) carets are equal.
			return new InFdSel(0, (System.Int32) value);
		}

		public static InFdSel createSelection(Selection value)
		{
			return new InFdSel(1, value);
		}

		public static InFdSel mkSelection(int first, int last)
		{
			// Shorthand that builds the Selection from its two ends through Selection.create.
			return createSelection(Selection.create(first, last));
		}

		public virtual bool isBefore()
		{
			return variant == 0;
		}
		public virtual int asBefore()
		{
			schema.runtime.err.SchemaException.ensure(isBefore());
			// Unboxes the stored Int32 and is valid only for the before case.
			return ((System.Int32) value);
		}

		public virtual bool isSelection()
		{
			return variant == 1;
		}
		public virtual Selection asSelection()
		{
			schema.runtime.err.SchemaException.ensure(isSelection());
			return ((Selection) value);
		}

		public virtual void match()
		{
			
			if(isBefore())
			{}
			else if(isSelection())
			{}
			else
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Runs the accessor for the current case and discards its result; a variant other than 0
		/// or 1 throws through ocean.common.Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			
			if(isBefore())
				asBefore();
			else if(isSelection())
				asSelection();
			else
				throw ocean.common.Err.errM(this);
		}

		public override System.String ToString()
		{
			if(isBefore())
				return new System.Text.StringBuilder().Append("before(").Append(asBefore()).Append(")").ToString();
			if(isSelection())
				return new System.Text.StringBuilder().Append("selection(").Append(asSelection()).Append(")").ToString();
			throw SchemaException.err();
		}

		public virtual bool eq(InFdSel obj)
		{
			if(obj == null)
				return false;
			if(this == obj)
				return true;
			if(variant == obj.variant && (value == null?obj.value == null:value.Equals(obj.value)))
			{}
			else
				return false;
			return true;
		}
		public override bool Equals(System.Object obj)
		{
			if(!(obj is InFdSel) || !eq((InFdSel) obj))
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			if(hash == 0)
			{
				// Worked example for before(5): the seed is 1601, and since a boxed Int32 hashes
				// to its own value, 1601 ^ 5 = 1604 is cached.
				hash = variant * (variant - 79) + 1601;
				if(value != null)
					hash ^= (value is System.String)?(com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value)):value.GetHashCode();
				else
					hash ^= TYPE_HASH;
				if(hash == 0)
					hash = TYPE_HASH;
			}
			return hash;
		}
	}
}
