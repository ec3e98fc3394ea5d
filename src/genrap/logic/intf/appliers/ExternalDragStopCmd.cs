/*
 * Carries a location, a clipboard, a SelectedRemapperArray and two flags, realExternal and
 * forcePasteAtPlace, as one immutable value. create and the setters require the three object
 * fields to be non-null, while both flags may take any value. Each setter copies the other four
 * fields into a new instance. Equality checks the fields in declaration order and stops at the
 * first difference. The hash code is mixed from all five fields once and then cached. The hash
 * offsets for loc, clipboard and realExternal are the same ones ExternalDragCmd uses, so those
 * terms match between the two types.
 */
#pragma warning disable 109
namespace genrap.logic.intf.appliers {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExternalDragStopCmd : schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = 273621273;
		
		/// <summary>
		/// 0 means the hash has not been computed yet.
		/// </summary>
		private int hash = 0;
		
		private readonly genrap.logic.intf.types.Loc loc;
		
		private readonly genrap.reportschema.clipboard.RSClipboard clipboard;
		
		private readonly genrap.reportschema.SelectedRemapperArray selectedRemapper;
		
		private readonly bool realExternal;
		
		private readonly bool forcePasteAtPlace;
		
		/// <summary>
		/// Private, so only create and the setters build instances, and they guarantee that loc,
		/// clipboard and selectedRemapper are non-null.
		/// </summary>
		private ExternalDragStopCmd(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray selectedRemapper, bool realExternal, bool forcePasteAtPlace) {
			this.loc = loc;
			this.clipboard = clipboard;
			this.selectedRemapper = selectedRemapper;
			this.realExternal = realExternal;
			this.forcePasteAtPlace = forcePasteAtPlace;
		}
		
		/// <summary>
		/// The two bool parameters sit next to each other, so swapping realExternal and
		/// forcePasteAtPlace at a call site still compiles but builds a different command.
		/// </summary>
		public static ExternalDragStopCmd create(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray selectedRemapper, bool realExternal, bool forcePasteAtPlace) {
			schema.runtime.err.SchemaException.ensure(loc != null);
			schema.runtime.err.SchemaException.ensure(clipboard != null);
			schema.runtime.err.SchemaException.ensure(selectedRemapper != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new ExternalDragStopCmd(loc, clipboard, selectedRemapper, realExternal, forcePasteAtPlace);
		}
		
		public virtual genrap.logic.intf.types.Loc getLoc() {
			return this.loc;
		}
		
		public virtual genrap.reportschema.clipboard.RSClipboard getClipboard() {
			return this.clipboard;
		}
		
		public virtual genrap.reportschema.SelectedRemapperArray getSelectedRemapper() {
			return this.selectedRemapper;
		}
		
		public virtual bool getRealExternal() {
			return this.realExternal;
		}
		
		public virtual bool getForcePasteAtPlace() {
			return this.forcePasteAtPlace;
		}
		
		/// <summary>
		/// The other four fields carry over unchanged into the new instance.
		/// </summary>
		public virtual ExternalDragStopCmd setLoc(genrap.logic.intf.types.Loc loc) {
			schema.runtime.err.SchemaException.ensure(loc != null);
			return new ExternalDragStopCmd(loc, this.clipboard, this.selectedRemapper, this.realExternal, this.forcePasteAtPlace);
		}
		
		public virtual ExternalDragStopCmd setClipboard(genrap.reportschema.clipboard.RSClipboard clipboard) {
			schema.runtime.err.SchemaException.ensure(clipboard != null);
			return new ExternalDragStopCmd(this.loc, clipboard, this.selectedRemapper, this.realExternal, this.forcePasteAtPlace);
		}
		
		public virtual ExternalDragStopCmd setSelectedRemapper(genrap.reportschema.SelectedRemapperArray selectedRemapper) {
			schema.runtime.err.SchemaException.ensure(selectedRemapper != null);
			return new ExternalDragStopCmd(this.loc, this.clipboard, selectedRemapper, this.realExternal, this.forcePasteAtPlace);
		}
		
		/// <summary>
		/// Only the flag changes; the receiver and its cached hash are not touched.
		/// </summary>
		public virtual ExternalDragStopCmd setRealExternal(bool realExternal) {
			schema.runtime.err.SchemaException.ensure(true);
			return new ExternalDragStopCmd(this.loc, this.clipboard, this.selectedRemapper, realExternal, this.forcePasteAtPlace);
		}
		
		/// <summary>
		/// Returns a copy that differs only in forcePasteAtPlace.
		/// </summary>
		public virtual ExternalDragStopCmd setForcePasteAtPlace(bool forcePasteAtPlace) {
			schema.runtime.err.SchemaException.ensure(true);
			return new ExternalDragStopCmd(this.loc, this.clipboard, this.selectedRemapper, this.realExternal, forcePasteAtPlace);
		}
		
		public override bool Equals(object obj) {
			return obj is ExternalDragStopCmd && eq((ExternalDragStopCmd)obj);
		}
		
		public virtual bool eq(ExternalDragStopCmd obj) {
			if (obj == null) {
				return false;
			}
			if ((((object)this) == ((object)obj))) {
				return true;
			}
			// The comparison order is loc, clipboard, selectedRemapper, then the two flags. The
			// object fields use their own eq methods, and a false result stops the chain.
			return (eqLoc(this, obj) && (eqClipboard(this, obj) && (eqSelectedRemapper(this, obj) && (eqRealExternal(this, obj) && eqForcePasteAtPlace(this, obj)))));
		}
		
		private static bool eqLoc(ExternalDragStopCmd o1, ExternalDragStopCmd o2) {
			genrap.logic.intf.types.Loc x1 = o1.getLoc();
			genrap.logic.intf.types.Loc x2 = o2.getLoc();
			if ((x1 == null)) {
				return (x2 == null);
			}
			return (((x2 != null)) 
						&& x1.eq(x2));
		}
		
		private static bool eqClipboard(ExternalDragStopCmd o1, ExternalDragStopCmd o2) {
			genrap.reportschema.clipboard.RSClipboard x1 = o1.getClipboard();
			genrap.reportschema.clipboard.RSClipboard x2 = o2.getClipboard();
			if ((x1 == null)) {
				return (x2 == null);
			}
			return (((x2 != null)) 
						&& x1.eq(x2));
		}
		
		private static bool eqSelectedRemapper(ExternalDragStopCmd o1, ExternalDragStopCmd o2) {
			genrap.reportschema.SelectedRemapperArray x1 = o1.getSelectedRemapper();
			genrap.reportschema.SelectedRemapperArray x2 = o2.getSelectedRemapper();
			if ((x1 == null)) {
				return (x2 == null);
			}
			return (((x2 != null)) 
						&& x1.eq(x2));
		}
		
		/// <summary>
		/// Flags are compared by value, so true and true match even when the other fields have
		/// already been checked.
		/// </summary>
		private static bool eqRealExternal(ExternalDragStopCmd o1, ExternalDragStopCmd o2) {
			bool x1 = o1.getRealExternal();
			bool x2 = o2.getRealExternal();
			return (x1 == x2);
		}
		
		private static bool eqForcePasteAtPlace(ExternalDragStopCmd o1, ExternalDragStopCmd o2) {
			bool x1 = o1.getForcePasteAtPlace();
			bool x2 = o2.getForcePasteAtPlace();
			return (x1 == x2);
		}
		
		/// <summary>
		/// Prints the five fields in declaration order, such as {loc=..., clipboard=...,
		/// selectedRemapper=..., realExternal=false, forcePasteAtPlace=true}.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("loc=");
			sb.append(getLoc());
			sb.append(", ");
			sb.append("clipboard=");
			sb.append(getClipboard());
			sb.append(", ");
			sb.append("selectedRemapper=");
			sb.append(getSelectedRemapper());
			sb.append(", ");
			sb.append("realExternal=");
			sb.append(getRealExternal());
			sb.append(", ");
			sb.append("forcePasteAtPlace=");
			sb.append(getForcePasteAtPlace());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode() {
			// Computed only on the first call; each field adds its own hash plus a fixed offset,
			// combined with XOR.
			if ((this.hash == 0)) {
				int tmp = TYPE_HASH;
				tmp ^= (this.loc.GetHashCode() + 1227381744);
				tmp ^= (this.clipboard.GetHashCode() + -836677050);
				tmp ^= (this.selectedRemapper.GetHashCode() + -1025275073);
				tmp ^= (this.realExternal ? 1019392217 : -1019392218);
				// Like realExternal, forcePasteAtPlace adds one of two distinct constants, so
				// flipping it changes the hash.
				tmp ^= (this.forcePasteAtPlace ? 620404156 : -620404157);
				// A zero mix is stored as TYPE_HASH so that 0 keeps meaning "not computed".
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
