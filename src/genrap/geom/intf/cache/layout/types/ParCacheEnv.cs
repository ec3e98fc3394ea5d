/*
 * Holds an immutable set of six values: layout width and height, an optional next break, a line
 * pointer, a data-context key and a selection-accessor key. These can be compared as a whole.
 * Instances come only from create, which rejects a null ptr, dataCtx or sel but accepts a null
 * next break. Each set method returns a new instance with one field replaced, so an existing
 * instance never changes. eq compares field by field, delegating the reference fields to their own
 * eq methods, and ToString prints every field in declaration order.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema;
using genrap.reportschema.document;

namespace genrap.geom.intf.cache.layout.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ParCacheEnv : ImmObject {
		
		private const int TYPE_HASH = 130590124;
		
		private int hash;
		
		private readonly long layWidth;
		
		private readonly long layHeight;
		
		/// <summary>
		/// May be null, and it is the only reference field that create and its setter leave
		/// unchecked; tryGetNextBreak returns it as stored.
		/// </summary>
		private readonly LParLinePtr nextBreak;
		
		private readonly ParLinePtr ptr;
		
		private readonly DataCtxKey dataCtx;
		
		private readonly ParSelAccessorKey sel;

        /// <summary>
        /// Private, so every instance passes through the null checks in create or a set method; the
        /// constructor itself stores its arguments unchecked.
        /// </summary>
        private ParCacheEnv(long layWidth, long layHeight, LParLinePtr nextBreak, ParLinePtr ptr, DataCtxKey dataCtx, ParSelAccessorKey sel) {
			this.hash = 0;
			this.layWidth = layWidth;
			this.layHeight = layHeight;
			this.nextBreak = nextBreak;
			this.ptr = ptr;
			this.dataCtx = dataCtx;
			this.sel = sel;
		}

        /// <summary>
        /// Precondition: ptr, dataCtx and sel are each checked as non-null with
        /// SchemaException.ensure. Width and height accept any long, including zero or negative,
        /// and nextBreakOrNull may be null.
        /// </summary>
        public static ParCacheEnv create(long layWidth, long layHeight, LParLinePtr nextBreakOrNull, ParLinePtr ptr, DataCtxKey dataCtx, ParSelAccessorKey sel) {
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(ptr != null);
			SchemaException.ensure(dataCtx != null);
			SchemaException.ensure(sel != null);
			return new ParCacheEnv(layWidth, layHeight, nextBreakOrNull, ptr, dataCtx, sel);
		}

        public virtual long getLayWidth() {
			return this.layWidth;
		}

        public virtual long getLayHeight() {
			return this.layHeight;
		}

        public virtual LParLinePtr tryGetNextBreak() {
			return this.nextBreak;
		}

        public virtual ParLinePtr getPtr() {
			return this.ptr;
		}

        public virtual DataCtxKey getDataCtx() {
			return this.dataCtx;
		}

        public virtual ParSelAccessorKey getSel() {
			return this.sel;
		}

        /// <summary>
        /// Copy-on-write: an env of width 400 and height 300, given setLayWidth(500), yields a new
        /// env of 500 by 300 with the same pointer and keys, while the receiver keeps 400.
        /// </summary>
        public virtual ParCacheEnv setLayWidth(long layWidth) {
			SchemaException.ensure(true);
			return new ParCacheEnv(layWidth, this.layHeight, this.nextBreak, this.ptr, this.dataCtx, this.sel);
		}

        public virtual ParCacheEnv setLayHeight(long layHeight) {
			SchemaException.ensure(true);
			return new ParCacheEnv(this.layWidth, layHeight, this.nextBreak, this.ptr, this.dataCtx, this.sel);
		}

        /// <summary>
        /// Unlike the other reference setters, this one accepts null, which gives a copy with no
        /// next break.
        /// </summary>
        public virtual ParCacheEnv setNextBreak(LParLinePtr nextBreakOrNull) {
			return new ParCacheEnv(this.layWidth, this.layHeight, nextBreakOrNull, this.ptr, this.dataCtx, this.sel);
		}

        public virtual ParCacheEnv setPtr(ParLinePtr ptr) {
			SchemaException.ensure(ptr != null);
			return new ParCacheEnv(this.layWidth, this.layHeight, this.nextBreak, ptr, this.dataCtx, this.sel);
		}

        public virtual ParCacheEnv setDataCtx(DataCtxKey dataCtx) {
			SchemaException.ensure(dataCtx != null);
			return new ParCacheEnv(this.layWidth, this.layHeight, this.nextBreak, this.ptr, dataCtx, this.sel);
		}

        public virtual ParCacheEnv setSel(ParSelAccessorKey sel) {
			SchemaException.ensure(sel != null);
			return new ParCacheEnv(this.layWidth, this.layHeight, this.nextBreak, this.ptr, this.dataCtx, sel);
		}

        /// <summary>
        /// Returns false for null and for any object that is not a ParCacheEnv or a subclass of it;
        /// otherwise it defers to eq.
        /// </summary>
        public override bool Equals(object obj) {
			return ((obj is ParCacheEnv) && this.eq((ParCacheEnv) obj));
		}

        /// <summary>
        /// A reference-identical argument short-circuits to true. Otherwise the six comparisons are
        /// joined with &amp;&amp; in declaration order and stop at the first mismatch, so the two
        /// long comparisons run before any eq call on the key objects.
        /// </summary>
        public virtual bool eq(ParCacheEnv obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			return (ParCacheEnv.eqLayWidth(this, obj) && ParCacheEnv.eqLayHeight(this, obj) && ParCacheEnv.eqNextBreak(this, obj) && ParCacheEnv.eqPtr(this, obj) && ParCacheEnv.eqDataCtx(this, obj) && ParCacheEnv.eqSel(this, obj));
		}

        private static bool eqLayWidth(ParCacheEnv o1, ParCacheEnv o2) {
			long x0 = o1.getLayWidth();
			long x1 = o2.getLayWidth();
			return (x0 == x1);
		}

        private static bool eqLayHeight(ParCacheEnv o1, ParCacheEnv o2) {
			long x0 = o1.getLayHeight();
			long x1 = o2.getLayHeight();
			return (x0 == x1);
		}

        /// <summary>
        /// Two null breaks count as equal and a null on only one side as unequal; otherwise
        /// equality is delegated to LParLinePtr.eq.
        /// </summary>
        private static bool eqNextBreak(ParCacheEnv o1, ParCacheEnv o2) {
			LParLinePtr x0 = o1.tryGetNextBreak();
			LParLinePtr x1 = o2.tryGetNextBreak();
			return ((x0 == null) ? (x1 == null) : ((x1 != null) && x0.eq(x1)));
		}

        /// <summary>
        /// create and setPtr keep ptr non-null, yet this comparison handles null on either side the
        /// same way as eqNextBreak.
        /// </summary>
        private static bool eqPtr(ParCacheEnv o1, ParCacheEnv o2) {
			ParLinePtr x0 = o1.getPtr();
			ParLinePtr x1 = o2.getPtr();
			return ((x0 == null) ? (x1 == null) : ((x1 != null) && x0.eq(x1)));
		}

        private static bool eqDataCtx(ParCacheEnv o1, ParCacheEnv o2) {
			DataCtxKey x0 = o1.getDataCtx();
			DataCtxKey x1 = o2.getDataCtx();
			return ((x0 == null) ? (x1 == null) : ((x1 != null) && x0.eq(x1)));
		}

        private static bool eqSel(ParCacheEnv o1, ParCacheEnv o2) {
			ParSelAccessorKey x0 = o1.getSel();
			ParSelAccessorKey x1 = o2.getSel();
			return ((x0 == null) ? (x1 == null) : ((x1 != null) && x0.eq(x1)));
		}

        /// <summary>
        /// The object casts pick the append overload for references, so each key prints through its
        /// own string form; a result looks like {layWidth=400, layHeight=300, nextBreak=...,
        /// ptr=..., dataCtx=..., sel=...}.
        /// </summary>
        public override string ToString() {
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("layWidth=");
			b.append(this.getLayWidth());
			b.append(", ");
			b.append("layHeight=");
			b.append(this.getLayHeight());
			b.append(", ");
			b.append("nextBreak=");
			b.append((object) this.tryGetNextBreak());
			b.append(", ");
			b.append("ptr=");
			b.append((object) this.getPtr());
			b.append(", ");
			b.append("dataCtx=");
			b.append((object) this.getDataCtx());
			b.append(", ");
			b.append("sel=");
			b.append((object) this.getSel());
			b.append("}");
			return b.ToString();
		}

	}
}
