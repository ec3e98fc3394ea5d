/*
 * Declares a channel that posts and receives ImmObj messages and can send an end-of-stream signal.
 */
using zalvoza.ocean.datatypes;

namespace zalvoza.ocean.io
{
	public interface OceanChannel
	{
		void post(ImmObj msg);
		ImmObj recv();
		void sendEOF();
	}
}
