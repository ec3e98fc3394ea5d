/*
 * Lists thirteen distinct integer ids, 0 to 12 in order. A new id must take an unused value so no
 * two ids collide.
 */
namespace genrap.ui.appLogic.mgrs.prompting.helper
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ExprCreatorIds
	{
		const int ADVANCED_ID = 0;
		const int BASIC_ID = 1;
		const int ENTITY_ID = 2;
		const int DISPLAY_ID = 3;
		const int FILTER_ID = 4;
		const int DISPLAY_COND_ID = 5;
		const int READONLY_COND_ID = 6;
		const int LSIT_ID = 7;
		const int SINGLE_ID = 8;
		const int DEFAULT_VAL_ID = 9;
		const int FROM_LSIT_ID = 10;
		const int COLUMN_CHANGE_ID = 11;
		const int FOR_CHANGE_ID = 12;
	}
}
