/*
 * Holds one int that can be read and replaced through get and set, so callers sharing the instance
 * see each other's updates.
 */
namespace genrap.manip.impl.helpers
{
    public class MutableInt
    {
        int a;
	
        public MutableInt(int a) 
        {
            this.a = a;
        }
	
        public virtual void set(int a) 
        {
            this.a = a;
        }
	
        public virtual int get() 
        {
            int result = a;
            return result;
        }
    }
}
