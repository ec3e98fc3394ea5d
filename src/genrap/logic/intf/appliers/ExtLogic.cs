/*
 * Holds a UFSchema and a LogicOption together as one immutable value. Instances come only from
 * create or the two setters, and each of them rejects a null argument through
 * SchemaException.ensure. A setter returns a fresh object and leaves the receiver unchanged.
 * Equality compares both parts with their own eq methods. The hash code is built from both parts
 * on first use and then cached.
 */
#pragma warning disable 109
namespace genrap.logic.intf.appliers {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExtLogic : schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = -1779300899;
		
		/// <summary>
		/// Cached hash code. 0 means it has not been computed yet, and GetHashCode never stores 0,
		/// so that meaning holds.
		/// </summary>
		private int hash = 0;
		
		private readonly genrap.ufn.intf.types.UFSchema ufs;
		
		private readonly LogicOption logicOption;
		
		/// <summary>
		/// Private, so every instance passes the non-null checks in create or a setter; GetHashCode
		/// dereferences both fields without checking them.
		/// </summary>
		private ExtLogic(genrap.ufn.intf.types.UFSchema ufs, LogicOption logicOption) {
			this.ufs = ufs;
			this.logicOption = logicOption;
		}
		
		public static ExtLogic create(genrap.ufn.intf.types.UFSchema ufs, LogicOption logicOption) {
			schema.runtime.err.SchemaException.ensure(ufs != null);
			schema.runtime.err.SchemaException.ensure(logicOption != null);
			return new ExtLogic(ufs, logicOption);
		}
		
		public virtual genrap.ufn.intf.types.UFSchema getUfs() {
			return this.ufs;
		}
		
		public virtual LogicOption getLogicOption() {
			return this.logicOption;
		}
		
		public virtual ExtLogic setUfs(genrap.ufn.intf.types.UFSchema ufs) {
			schema.runtime.err.SchemaException.ensure(ufs != null);
			return new ExtLogic(ufs, this.logicOption);
		}
		
		public virtual ExtLogic setLogicOption(LogicOption logicOption) {
			schema.runtime.err.SchemaException.ensure(logicOption != null);
			return new ExtLogic(this.ufs, logicOption);
		}
		
		/// <summary>
		/// Null, other types, and anything that is not an ExtLogic or a subclass give false;
		/// everything else goes through eq.
		/// </summary>
		public override bool Equals(object obj) {
			return obj is ExtLogic && eq((ExtLogic)obj);
		}
		
		public virtual bool eq(ExtLogic obj) {
			if (obj == null) {
				return false;
			}
			// The same reference is equal without comparing its parts.
			if ((((object)this) == ((object)obj))) {
				return true;
			}
			return (eqUfs(this, obj) && eqLogicOption(this, obj));
		}
		
		private static bool eqUfs(ExtLogic o1, ExtLogic o2) {
			genrap.ufn.intf.types.UFSchema x1 = o1.getUfs();
			genrap.ufn.intf.types.UFSchema x2 = o2.getUfs();
			if ((x1 == null)) {
				return (x2 == null);
			}
			return (((x2 != null)) 
						&& x1.eq(x2));
		}
		
		private static bool eqLogicOption(ExtLogic o1, ExtLogic o2) {
			LogicOption x1 = o1.getLogicOption();
			LogicOption x2 = o2.getLogicOption();
			if ((x1 == null)) {
				return (x2 == null);
			}
			return (((x2 != null)) 
						&& x1.eq(x2));
		}
		
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("ufs=");
			sb.append(getUfs());
			sb.append(", ");
			sb.append("logicOption=");
			sb.append(getLogicOption());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode() {
			// If the mixed value comes out 0, TYPE_HASH is stored instead, so the cache never
			// holds the "not computed" marker and later calls return the stored value.
			if ((this.hash == 0)) {
				int tmp = TYPE_HASH;
				tmp ^= (this.ufs.GetHashCode() + 1227390130);
				tmp ^= (this.logicOption.GetHashCode() + -479531485);
				this.hash = ((tmp != 0) 
							? tmp
							: TYPE_HASH);
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual new object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
#pragma warning restore 109
