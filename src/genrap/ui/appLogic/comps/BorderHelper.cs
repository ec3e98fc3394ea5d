/*
 * Builds panel border values for the UI: a titled border, a titled divider and an untitled
 * divider. The two titled forms take their text from a Model and share the same fixed insets. The
 * untitled divider uses the main panel margins instead.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.appLogic.layouts;
using genrap.ui.framework.types;
using ocean.models;

namespace genrap.ui.appLogic.comps
{
	public class BorderHelper
	{
		public static PanelBorder createPanelWithTitledBorder(Model title)
		{
			// The model must hold a string, or the cast fails. The title is read once, here, and
			// the border receives the string rather than the model, so later changes to the model
			// do not reach this border.
			return PanelBorder.createValue(BorderValue.create(BorderType.createTitledBorder((string)title.get()), Insets.create(17, 12, 12, 12), Insets.create(0, 0, 0, 0)));
		}

		public static PanelBorder createDivider(Model title)
		{
			// Same insets and title rule as the titled border; only the border type differs.
			return PanelBorder.createValue(BorderValue.create(BorderType.createTitledDivider((string)title.get()), Insets.create(17, 12, 12, 12), Insets.create(0, 0, 0, 0)));
		}

		public static PanelBorder createDivider()
		{
			// Uses MAIN_PANEL_MARGINS in place of the 17/12 insets of the titled forms.
			return PanelBorder.createValue(BorderValue.create(BorderType.createDivider(), LayoutConstsFunc.MAIN_PANEL_MARGINS, Insets.create(0, 0, 0, 0)));
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
