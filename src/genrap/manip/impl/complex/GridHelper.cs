/*
 * Provides grid defaults and grid updates as static methods. Each one passes its arguments
 * unchanged to the static method of the same name in EntityPaste and returns that result.
 * GridHelper itself holds no fields, so the meaning and valid range of inputs such as max, i and
 * field are set entirely by EntityPaste. The instance members only cover construction, cloning and
 * text conversion.
 */
namespace genrap.manip.impl.complex
{
	public class GridHelper
	{
		public static genrap.reportschema.@base.Length createDefaultGridIndent()
		{
			genrap.reportschema.@base.Length result = genrap.manip.impl.complex.paste.EntityPaste.createDefaultGridIndent();
			return result;
		}
		public static genrap.reportschema.document.RSMargin createDefaultGridMargin()
		{
			return genrap.manip.impl.complex.paste.EntityPaste.createDefaultGridMargin();
		}
		public static bool createDefaultAvoidBreaking()
		{
			return genrap.manip.impl.complex.paste.EntityPaste.createDefaultAvoidBreaking();
		}
		public static genrap.reportschema.document.RSGridBorder createDefaultGridBorder(int max)
		{
			return genrap.manip.impl.complex.paste.EntityPaste.createDefaultGridBorder(max);
		}
		public static genrap.reportschema.document.RSGridColumns createDefaultGridColumns(int max)
		{
			return genrap.manip.impl.complex.paste.EntityPaste.createDefaultGridColumns(max);
		}
		public static genrap.reportschema.document.RSGridHeader createDefaultGridHeader(int max)
		{
			return genrap.manip.impl.complex.paste.EntityPaste.createDefaultGridHeader(max);
		}
		public static genrap.reportschema.document.RSGridPageHeader createDefaultGridPageHeader(int max)
		{
			return genrap.manip.impl.complex.paste.EntityPaste.createDefaultGridPageHeader(max);
		}
		public static bool createDefaultAddBorderThickness()
		{
			return genrap.manip.impl.complex.paste.EntityPaste.createDefaultAddBorderThickness();
		}
		/// <summary>
		/// The grid that comes back is whatever EntityPaste returns. Whether that is the same
		/// object changed in place is decided there, so callers should keep the returned value.
		/// </summary>
		public static genrap.reportschema.document.RSGrid updateGridHeader(genrap.reportschema.document.RSGrid grid, genrap.manip.intf.types.NewElemStyle style, int i, string field)
		{
			return genrap.manip.impl.complex.paste.EntityPaste.updateGridHeader(grid, style, i, field);
		}
		/// <summary>
		/// All nine arguments are forwarded in the order they are received, so adding or reordering
		/// a parameter here must match EntityPaste.updateGridDetail.
		/// </summary>
		public static genrap.reportschema.document.RSGrid updateGridDetail(genrap.reportschema.document.RSGrid grid, genrap.manip.intf.types.NewElemStyle style, int i, genrap.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr, genrap.odl.intf.types.query.ScalarLinkPath linkPath, string id, genrap.reportschema.document.ExprFormat exprFormat, genrap.odl.intf.types.erschema.ERSchema er, string entName)
		{
			return genrap.manip.impl.complex.paste.EntityPaste.updateGridDetail(grid, style, i, attrOrExpr, linkPath, id, exprFormat, er, entName);
		}
		public static genrap.reportschema.document.BackgroundStyle createDefaultBackgroundStyle()
		{
			return genrap.manip.impl.complex.paste.EntityPaste.createDefaultBackgroundStyle();
		}
		public GridHelper()
		{
		}
		/// <summary>
		/// ObjectImpl.clone is called on this instance and its result is discarded. The copy
		/// returned is the shallow field-by-field one from base.MemberwiseClone.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// The text comes entirely from ObjectImpl.jloToString, so this class adds nothing of its
		/// own to it.
		/// </summary>
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
