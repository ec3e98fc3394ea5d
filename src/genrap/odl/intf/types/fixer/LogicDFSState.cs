/*
 * Three-valued marker for a depth-first walk: not visited, visited, or currently on the path. Each
 * value is a singleton held in a static field and returned by its create method. The private
 * constructor is called only for those three, so a state is identified entirely by its variant
 * number 0, 1 or 2.
 */
using com.ms.vjsharp.lang;
using java.lang;
using genrap.odl.intf.types.fixer;
using schema.runtime.err;
using ocean.common;
namespace genrap.odl.intf.types.fixer {
	public class LogicDFSState : schema.runtime.datatypes.ImmObject {
		public static genrap.odl.intf.types.fixer.LogicDFSState createNotVisited() {
			return CONST_NOTVISITED;
		}
		public static genrap.odl.intf.types.fixer.LogicDFSState createVisited() {
			return CONST_VISITED;
		}
		public static genrap.odl.intf.types.fixer.LogicDFSState createOnPath() {
			return LogicDFSState.CONST_ONPATH;
		}
		/// <summary>
		/// Every instance created here takes one of the three empty branches; only a variant
		/// outside 0 to 2 would reach Err.errM.
		/// </summary>
		public virtual void match() {
			if (this.isNotVisited()) {
			}
			else if (this.isVisited()) {
			}
			else if (this.isOnPath()) {
			}
			else {
				throw ocean.common.Err.errM(this);
			}
		}
		public virtual bool isNotVisited() {
			return this.variant==0;
		}
		public virtual bool isVisited() {
			return this.variant==1;
		}
		public virtual bool isOnPath() {
			return this.variant==2;
		}
		public override string ToString() {
			if (this.isNotVisited()) return "notVisited";
			if (this.isVisited()) return "visited";
			if (this.isOnPath()) return "onPath";
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(genrap.odl.intf.types.fixer.LogicDFSState obj) {
			return obj!=null && this.variant==obj.variant;
		}
		public override bool Equals(object obj) {
			return obj is LogicDFSState && this.eq((LogicDFSState)obj);
		}
		public override int GetHashCode() {
			// Precedence groups this as (variant*(variant-79)+1601) XOR the constant. The left
			// side is 1601 for notVisited, 1523 for visited and 1447 for onPath.
			return this.variant*(this.variant-79)+1601^917835838;
		}
		private LogicDFSState(int variant) {
			this.variant = variant;
		}
		private static readonly genrap.odl.intf.types.fixer.LogicDFSState CONST_NOTVISITED = new genrap.odl.intf.types.fixer.LogicDFSState(0);
		private static readonly genrap.odl.intf.types.fixer.LogicDFSState CONST_VISITED = new genrap.odl.intf.types.fixer.LogicDFSState(1);
		private static readonly genrap.odl.intf.types.fixer.LogicDFSState CONST_ONPATH = new genrap.odl.intf.types.fixer.LogicDFSState(2);
		private readonly int variant;
	}
}
