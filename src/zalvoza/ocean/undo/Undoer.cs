/*
 * Declares undo and redo requests, checks on whether each is possible, and Runnable listeners.
 */
using java.lang;

namespace zalvoza.ocean.undo
{
	public interface Undoer
	{
		void addListener(Runnable r);
		void tryUndo();
		void tryRedo();
		bool mayUndo();
		bool mayRedo();
	}
}
