/*
 * Holds an immutable pair of a text conversion state and a GenericComplex. create and both setters
 * require each part to be non-null. Each setter returns a new result with one field replaced and
 * the other shared, so a caller can update the pair step by step without altering earlier values.
 * eq compares both parts through their own eq methods. GetHashCode folds both part hashes into one
 * value, which is cached after the first call.
 */
namespace genrap.rtfimporter.types
{
	using System;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CtrlWordProcessingResult : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1581283173;
		
		/// <summary>
		/// Hash cache that is filled on first use; 0 marks it as empty.
		/// </summary>
		private int hash;
		private readonly TextConversionState tcState;
		private readonly GenericComplex complex;
		
		private CtrlWordProcessingResult(TextConversionState tcState, GenericComplex complex)
		{
			hash = 0;
			this.tcState = tcState;
			this.complex = complex;
		}
		
		/// <param name="tcState">not null;</param>
		/// <param name="complex">not null;</param>
		public static CtrlWordProcessingResult create(TextConversionState tcState, GenericComplex complex)
		{
			schema.runtime.err.SchemaException.ensure(tcState != null);
			schema.runtime.err.SchemaException.ensure(complex != null);
			return new CtrlWordProcessingResult(tcState, complex);
		}
		
		public virtual TextConversionState getTcState()
		{
			return tcState;
		}
		
		public virtual GenericComplex getComplex()
		{
			return complex;
		}
		
		public virtual CtrlWordProcessingResult setTcState(TextConversionState tcState)
		{
			schema.runtime.err.SchemaException.ensure(tcState != null);
			// Keeps the current complex and swaps in only the new state.
			return new CtrlWordProcessingResult(tcState, complex);
		}
		
		public virtual CtrlWordProcessingResult setComplex(GenericComplex complex)
		{
			schema.runtime.err.SchemaException.ensure(complex != null);
			return new CtrlWordProcessingResult(tcState, complex);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is CtrlWordProcessingResult && eq((CtrlWordProcessingResult) obj);
		}
		
		public virtual bool eq(CtrlWordProcessingResult obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The complex is compared only when the states match, because && stops at the first
			// false.
			return
				eqTcState(this, obj) &&
				eqComplex(this, obj);
		}
		
		private static bool eqTcState(CtrlWordProcessingResult o1, CtrlWordProcessingResult o2)
		{
			TextConversionState x1 = o1.getTcState();
			TextConversionState x2 = o2.getTcState();
			// Two nulls count as equal, and a null against a non-null counts as unequal; otherwise
			// the state's own eq decides.
			return
				(x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}
		
		private static bool eqComplex(CtrlWordProcessingResult o1, CtrlWordProcessingResult o2)
		{
			GenericComplex x1 = o1.getComplex();
			GenericComplex x2 = o2.getComplex();
			return
				(x1 == null ? x2 == null : x2 != null && x1.eq(x2));
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("tcState=");
			// Produces text like {tcState=..., complex=...}, using each part's own ToString.
			buf.Append(getTcState());
			buf.Append(", ");
			buf.Append("complex=");
			buf.Append(getComplex());
			buf.Append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each step XORs the running value with (part hash + constant), since + binds
				// tighter than ^. The state is mixed in first, then the complex.
				h = h ^ tcState.GetHashCode() + 382030866;
				h = h ^ complex.GetHashCode() + -1453177504;
				// Zero is mapped to TYPE_HASH so that a zero result is not mistaken for an empty
				// cache.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
