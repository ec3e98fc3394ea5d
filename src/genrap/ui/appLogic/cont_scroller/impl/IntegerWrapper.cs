/*
 * Holds one nullable Integer shared by ContinuousScroller, which writes the scroll step, and
 * ScrollThread, which reads it on each tick; null means no scrolling.
 */
using java.lang;

namespace genrap.ui.appLogic.cont_scroller.impl
{
public class IntegerWrapper  
{
    private Integer argOrNull;
    
    public virtual Integer tryGetArg()
    {
        Integer ret = argOrNull;
        return ret;//nullable
    }

    public virtual void setArg(Integer argOrNull)
    {
        this.argOrNull = argOrNull;
    }

    public IntegerWrapper()
    {
        argOrNull = null;
    }

}//class

}
