/*
 * Carries a location, a report clipboard and a realExternal flag as one immutable value. create
 * and the setters require loc and clipboard to be non-null, while the flag may take either value.
 * Any change builds a new instance. Equality needs all three parts to match, with loc and
 * clipboard compared through their eq methods. The hash mixes all three parts and is cached after
 * the first call, and ToString prints them in braces, such as {loc=..., clipboard=...,
 * realExternal=true}.
 */
#pragma warning disable 109
namespace genrap.logic.intf.appliers {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExternalDragCmd : schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = 1343848699;
		
		/// <summary>
		/// 0 marks the hash as not yet computed.
		/// </summary>
		private int hash = 0;
		
		private readonly genrap.logic.intf.types.Loc loc;
		
		private readonly genrap.reportschema.clipboard.RSClipboard clipboard;
		
		private readonly bool realExternal;
		
		/// <summary>
		/// Reached only from create and the setters, which keeps loc and clipboard non-null for
		/// GetHashCode.
		/// </summary>
		private ExternalDragCmd(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard, bool realExternal) {
			this.loc = loc;
			this.clipboard = clipboard;
			this.realExternal = realExternal;
		}
		
		public static ExternalDragCmd create(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard, bool realExternal) {
			schema.runtime.err.SchemaException.ensure(loc != null);
			schema.runtime.err.SchemaException.ensure(clipboard != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new ExternalDragCmd(loc, clipboard, realExternal);
		}
		
		public virtual genrap.logic.intf.types.Loc getLoc() {
			return this.loc;
		}
		
		public virtual genrap.reportschema.clipboard.RSClipboard getClipboard() {
			return this.clipboard;
		}
		
		public virtual bool getRealExternal() {
			return this.realExternal;
		}
		
		public virtual ExternalDragCmd setLoc(genrap.logic.intf.types.Loc loc) {
			schema.runtime.err.SchemaException.ensure(loc != null);
			return new ExternalDragCmd(loc, this.clipboard, this.realExternal);
		}
		
		public virtual ExternalDragCmd setClipboard(genrap.reportschema.clipboard.RSClipboard clipboard) {
			schema.runtime.err.SchemaException.ensure(clipboard != null);
			return new ExternalDragCmd(this.loc, clipboard, this.realExternal);
		}
		
		/// <summary>
		/// Returns a copy carrying the new flag; the receiver keeps its old value.
		/// </summary>
		public virtual ExternalDragCmd setRealExternal(bool realExternal) {
			schema.runtime.err.SchemaException.ensure(true);
			return new ExternalDragCmd(this.loc, this.clipboard, realExternal);
		}
		
		public override bool Equals(object obj) {
			return obj is ExternalDragCmd && eq((ExternalDragCmd)obj);
		}
		
		public virtual bool eq(ExternalDragCmd obj) {
			if (obj == null) {
				return false;
			}
			if ((((object)this) == ((object)obj))) {
				return true;
			}
			// The chain stops at the first part that differs, so the clipboards are not compared
			// when the locations already differ.
			return (eqLoc(this, obj) && (eqClipboard(this, obj) && eqRealExternal(this, obj)));
		}
		
		private static bool eqLoc(ExternalDragCmd o1, ExternalDragCmd o2) {
			genrap.logic.intf.types.Loc x1 = o1.getLoc();
			genrap.logic.intf.types.Loc x2 = o2.getLoc();
			if ((x1 == null)) {
				return (x2 == null);
			}
			return (((x2 != null)) 
						&& x1.eq(x2));
		}
		
		private static bool eqClipboard(ExternalDragCmd o1, ExternalDragCmd o2) {
			genrap.reportschema.clipboard.RSClipboard x1 = o1.getClipboard();
			genrap.reportschema.clipboard.RSClipboard x2 = o2.getClipboard();
			if ((x1 == null)) {
				return (x2 == null);
			}
			return (((x2 != null)) 
						&& x1.eq(x2));
		}
		
		private static bool eqRealExternal(ExternalDragCmd o1, ExternalDragCmd o2) {
			bool x1 = o1.getRealExternal();
			bool x2 = o2.getRealExternal();
			return (x1 == x2);
		}
		
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("loc=");
			sb.append(getLoc());
			sb.append(", ");
			sb.append("clipboard=");
			sb.append(getClipboard());
			sb.append(", ");
			sb.append("realExternal=");
			sb.append(getRealExternal());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				int tmp = TYPE_HASH;
				tmp ^= (this.loc.GetHashCode() + 1227381744);
				tmp ^= (this.clipboard.GetHashCode() + -836677050);
				// The flag contributes one of two different constants, so two commands that differ
				// only in realExternal get different hash terms.
				tmp ^= (this.realExternal ? 1019392217 : -1019392218);
				// A zero result is replaced by TYPE_HASH so the cache field never holds the "not
				// computed" marker.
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
