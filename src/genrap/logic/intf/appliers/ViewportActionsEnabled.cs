/*
 * Holds four immutable boolean flags: nextPage, prevPage, showPageDialog and showZoomDialog. A
 * Viewport keeps one of these in its enabled field. create and each setter build a new instance
 * through the private constructor, and a setter copies the other three flags unchanged. eq
 * compares the flags in order, and GetHashCode derives a value from them once and caches it in
 * hash.
 */
using System;

namespace genrap.logic.intf.appliers
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ViewportActionsEnabled : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Every combination of the four flags is accepted, since each ensure(true) passes
		/// unconditionally.
		/// </summary>
		public static ViewportActionsEnabled create(bool nextPage, bool prevPage, bool showPageDialog, bool showZoomDialog)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new ViewportActionsEnabled(nextPage, prevPage, showPageDialog, showZoomDialog);
		}
		
		public virtual bool getNextPage()
		{
			return nextPage;
		}
		
		public virtual bool getPrevPage()
		{
			return prevPage;
		}
		
		public virtual bool getShowPageDialog()
		{
			return showPageDialog;
		}
		
		public virtual bool getShowZoomDialog()
		{
			return showZoomDialog;
		}
		
		/// <summary>
		/// Returns a new instance with only nextPage replaced and leaves this one unchanged; the
		/// other setters do the same for their flag.
		/// </summary>
		public virtual ViewportActionsEnabled setNextPage(bool nextPage)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ViewportActionsEnabled(nextPage, prevPage, showPageDialog, showZoomDialog);
		}
		
		public virtual ViewportActionsEnabled setPrevPage(bool prevPage)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ViewportActionsEnabled(nextPage, prevPage, showPageDialog, showZoomDialog);
		}
		
		public virtual ViewportActionsEnabled setShowPageDialog(bool showPageDialog)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ViewportActionsEnabled(nextPage, prevPage, showPageDialog, showZoomDialog);
		}
		
		public virtual ViewportActionsEnabled setShowZoomDialog(bool showZoomDialog)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ViewportActionsEnabled(nextPage, prevPage, showPageDialog, showZoomDialog);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is ViewportActionsEnabled && eq((ViewportActionsEnabled) obj);
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise it compares the four
		/// flags in declaration order and stops at the first difference.
		/// </summary>
		public virtual bool eq(ViewportActionsEnabled obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (!eqNextPage(this, obj))
				return false;
			if (!eqPrevPage(this, obj))
				return false;
			if (!eqShowPageDialog(this, obj))
				return false;
			if (!eqShowZoomDialog(this, obj))
				return false;
			return true;
		}
		
		
		private static bool eqNextPage(ViewportActionsEnabled o1, ViewportActionsEnabled o2)
		{
			bool value_Renamed = o1.getNextPage();
			bool value2_Renamed = o2.getNextPage();
			return value_Renamed == value2_Renamed;
		}

		
		private static bool eqPrevPage(ViewportActionsEnabled o1, ViewportActionsEnabled o2)
		{
			bool value_Renamed = o1.getPrevPage();
			bool value2_Renamed = o2.getPrevPage();
			return value_Renamed == value2_Renamed;
		}

		
		private static bool eqShowPageDialog(ViewportActionsEnabled o1, ViewportActionsEnabled o2)
		{
			bool value_Renamed = o1.getShowPageDialog();
			bool value2_Renamed = o2.getShowPageDialog();
			return value_Renamed == value2_Renamed;
		}

		
		private static bool eqShowZoomDialog(ViewportActionsEnabled o1, ViewportActionsEnabled o2)
		{
			bool value_Renamed = o1.getShowZoomDialog();
			bool value2_Renamed = o2.getShowZoomDialog();
			return value_Renamed == value2_Renamed;
		}
		
		/// <summary>
		/// For example, create(true, false, true, false) prints {nextPage=true, prevPage=false,
		/// showPageDialog=true, showZoomDialog=false}.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer builder = new java.lang.StringBuffer();
			builder.append("{");
			builder.append("nextPage=");
			builder.append(getNextPage());
			builder.append(", ");
			builder.append("prevPage=");
			builder.append(getPrevPage());
			builder.append(", ");
			builder.append("showPageDialog=");
			builder.append(getShowPageDialog());
			builder.append(", ");
			builder.append("showZoomDialog=");
			builder.append(getShowZoomDialog());
			builder.append("}");
			return builder.ToString();
		}
		
		/// <summary>
		/// Computed lazily, with 0 meaning not yet computed. The first call XORs TYPE_HASH with one
		/// constant per flag, chosen by whether that flag is true. The two constants offered for a
		/// flag are bitwise complements, so flipping one flag inverts every bit of its term. A
		/// result of exactly 0 is replaced by TYPE_HASH so the stored value never looks uncomputed.
		/// Equal flags always give equal hashes, which keeps this consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int tmpHash;
				tmpHash = TYPE_HASH;
				tmpHash = tmpHash ^ (nextPage? - 75111054:75111053);
				tmpHash = tmpHash ^ (prevPage? 1521048754:- 1521048755);
				tmpHash = tmpHash ^ (showPageDialog? 764984548:- 764984549);
				tmpHash = tmpHash ^ (showZoomDialog? - 1167033560:1167033559);
				hash = tmpHash == 0?TYPE_HASH:tmpHash;
			}
			return hash;
		}
		
		/// <summary>
		/// Returns base.MemberwiseClone's copy; with only boolean fields, the copy shares nothing
		/// with this instance.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		private ViewportActionsEnabled(bool nextPage, bool prevPage, bool showPageDialog, bool showZoomDialog)
		{
			hash = 0;
			this.nextPage = nextPage;
			this.prevPage = prevPage;
			this.showPageDialog = showPageDialog;
			this.showZoomDialog = showZoomDialog;
		}
		
		private const int TYPE_HASH = - 276264470;
		/// <summary>
		/// Cache for GetHashCode, where 0 means not yet computed. It is not readonly because
		/// GetHashCode fills it after construction.
		/// </summary>
		private int hash;
		
		private readonly bool nextPage;
		private readonly bool prevPage;
		private readonly bool showPageDialog;
		private readonly bool showZoomDialog;
	}
}
