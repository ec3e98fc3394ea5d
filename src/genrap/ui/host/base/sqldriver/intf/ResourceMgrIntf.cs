/*
 * Declares creation and closing of resources by integer id, plus disposing the whole manager.
 */
namespace genrap.ui.host.@base.sqldriver.intf
{
	
	
	public interface ResourceMgrIntf
	{
		void  create(int id);
		
		void  close(int id);
		void  dispose();
	}
}
