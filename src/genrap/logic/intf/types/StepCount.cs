namespace genrap.logic.intf.types
{
	///	<summary>
	/// 
	///	 <!--L798-->
	/// 
	///	 <p>
	///	 Klasa opisująca typ zawierający liczbę kroków wykonanych przez
	///	 Solver potrzebna do raportowania postępu wykonania
	///	 </p>
	/// 	</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StepCount : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = unchecked((int) (-971974269));
		
		private int hash;
		
		// problem z nazwami p\uFFFDl hashCode() i HASHCODE: atrybut nie mo\uFFFDe si\uFFFD nazywa\uFFFD HASHCODE gdy\uFFFD
		// funkcja hashCode() ju\uFFFD na ni\uFFFD bazuje i dwie metody nie mog\u0105 r\uFFFDwnocze\uFFFAnie nazywa\uFFFD 
		// si\uFFFD hashCode (nazwy s\u0105 r\uFFFDwnormocne przy operacji toUpperCase()).
		
		private static readonly StepCount CONST_UNKNOWN = new StepCount(0);
		
		/// <summary>
		/// 0 means unknown, with value null; 1 means known, with value holding a boxed Integer.
		/// </summary>
		private readonly int variant;
		
		private readonly object value;
		
		private StepCount(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Only the known variant carries a payload, and it is required to be non-null.
		/// </summary>
		private StepCount(int variant, object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static StepCount createUnknown()
		{
			return CONST_UNKNOWN;
		}
		
		public static StepCount createKnown(int value)
		{
			// Any int is accepted, including negative and zero.
			return new StepCount(1, new java.lang.Integer(value));
		}
		
		public virtual bool isUnknown()
		{
			return variant == 0;
		}
		
		public virtual bool isKnown()
		{
			return variant == 1;
		}
		
		public virtual int asKnown()
		{
			// Fails when called on an unknown count; check isKnown first.
			schema.runtime.err.SchemaException.ensure(isKnown());
			return ((java.lang.Integer) value).intValue();
		}
		
		public virtual void  match()
		{
			if (isUnknown())
			{
			}
			else if (isKnown())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}
		
		public virtual void  matchUnpack()
		{
			if (isUnknown())
			{
			}
			else if (isKnown())
				asKnown();
			else
				throw ocean.common.Err.errM(this);
		}
		
		public override System.String ToString()
		{
			if (isUnknown())
			{
				return "unknown";
			}
			else if (isKnown())
			{
				// For example, createKnown(5) prints as "known(5)".
				return new java.lang.StringBuffer().append("known(").append(asKnown()).append(")").ToString();
			}
			else
				throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(StepCount obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Known counts are equal when their boxed Integers are equal by value, not by
			// reference.
			if (variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value)))
			{
				return true;
			}
			else
				return false;
		}
		
		public override bool Equals(object obj)
		{
			return obj is StepCount && eq((StepCount) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Variant seed: 0 gives 1601 and 1 gives 1523, so the two variants start from
				// different values.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					int vh = h;
					// wyliczamy hashcode dla logicznego typu parametru value:
					System.Object obj = value;
					h = vh ^ (obj is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) obj) : com.ms.vjsharp.lang.ObjectImpl.hashCode(obj));
				}
				else
				{
					// Only the unknown variant mixes in TYPE_HASH, since it has no payload to
					// contribute.
					h ^= TYPE_HASH;
				}
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
		
		static StepCount()
		{
			CONST_UNKNOWN = new StepCount(0);
		}
	}
}
