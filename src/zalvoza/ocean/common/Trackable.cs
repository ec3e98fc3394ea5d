/*
 * Declares an object with a numeric progress value, a ready flag and a listener list.
 */
namespace zalvoza.ocean.common
{
	public interface Trackable
	{
		double getProgress();
		bool isReady();
		ListenerProcList getListeners();
	}
}
