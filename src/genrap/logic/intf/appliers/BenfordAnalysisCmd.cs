/*
 * Immutable command carrying one non-null BenfordOptions value. create checks for null and builds
 * the command, while setBenfordOptions returns a new command rather than altering the receiver.
 * Two commands are equal when their options are equal by the options' own eq. The hash code
 * derives from the options on first use and is cached in the hash field.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.logic.intf.appliers
{
	
	
	public class BenfordAnalysisCmd : ImmObject {
		private const int TYPE_HASH = -214189768;
		private int hash;
		
		private readonly genrap.logic.intf.types.BenfordOptions benfordOptions;
		
		private BenfordAnalysisCmd(genrap.logic.intf.types.BenfordOptions benfordOptions) {
			hash = 0;
			this.benfordOptions = benfordOptions;
		}
		
		/// <summary>
		/// SchemaException.ensure fails on a null argument, so every command holds options and
		/// GetHashCode can read them without a null check.
		/// </summary>
		public static genrap.logic.intf.appliers.BenfordAnalysisCmd create(genrap.logic.intf.types.BenfordOptions benfordOptions) {
			SchemaException.ensure((benfordOptions != null));
			return new BenfordAnalysisCmd(benfordOptions);
		}
		
		public virtual genrap.logic.intf.types.BenfordOptions getBenfordOptions() {
			return this.benfordOptions;
		}
		
		/// <summary>
		/// Reads nothing from the receiver, because benfordOptions is the only field; the call is
		/// equivalent to create(benfordOptions).
		/// </summary>
		public virtual genrap.logic.intf.appliers.BenfordAnalysisCmd setBenfordOptions(genrap.logic.intf.types.BenfordOptions benfordOptions) {
			SchemaException.ensure((benfordOptions != null));
			return new BenfordAnalysisCmd(benfordOptions);
		}

		public override bool Equals(object obj) {
			return ((obj is genrap.logic.intf.appliers.BenfordAnalysisCmd) && eq((genrap.logic.intf.appliers.BenfordAnalysisCmd)obj));
		}
		
		/// <summary>
		/// Returns true for the same reference; otherwise equality rests wholly on the options' eq.
		/// </summary>
		public virtual bool eq(genrap.logic.intf.appliers.BenfordAnalysisCmd obj) {
			if ((obj == null)) return false;
			if ((((object)this) == ((object)obj))) return true;
			return genrap.logic.intf.appliers.BenfordAnalysisCmd.eqBenfordOptions(this, obj);
		}
		
		private static bool eqBenfordOptions(genrap.logic.intf.appliers.BenfordAnalysisCmd o1, genrap.logic.intf.appliers.BenfordAnalysisCmd o2) {
			genrap.logic.intf.types.BenfordOptions v1 = o1.getBenfordOptions();
			genrap.logic.intf.types.BenfordOptions v2 = o2.getBenfordOptions();
			return (
			(v1 != null) ? (
				(v2 != null) ? (
					v1.eq(v2)
				) : 
				false
			) : 
			(v2 == null)
		);
		}

		/// <summary>
		/// Renders as {benfordOptions=...}, using the options' own string form.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("benfordOptions=");
			sb.append(((object)this.getBenfordOptions()));
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// XORs TYPE_HASH with the options' hash plus a fixed offset, which wraps under unchecked
		/// int arithmetic. If the result is exactly 0, TYPE_HASH is stored instead, because 0 in
		/// hash means not yet computed.
		/// </summary>
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				int i = TYPE_HASH;
				i ^= (this.benfordOptions.GetHashCode() + 1831543112);
				this.hash = ((i != 0) ? i : TYPE_HASH);
			}
			return this.hash;
		}
		
		/// <summary>
		/// Produces a shallow copy that shares the same options object and the cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(((object)this));
			return base.MemberwiseClone();
		}
	}
}
