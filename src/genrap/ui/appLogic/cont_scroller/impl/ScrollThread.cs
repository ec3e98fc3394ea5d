/*
 * A loop run as a Proc: every 60 ms it reads the step from the shared IntegerWrapper and scrolls
 * by its negation until stop clears repeat. restart has to set repeat again before the proc is
 * posted, because run exits as soon as repeat is false.
 */
using java.lang;
using ocean.common;

using genrap.ui.appLogic.cont_scroller.intf;

namespace genrap.ui.appLogic.cont_scroller.impl
{
public class ScrollThread: Proc
{
    private readonly IntegerWrapper dif;
    private readonly VerticalScroller viewMM;

    private bool repeat;
    
    public ScrollThread(IntegerWrapper dif, VerticalScroller viewMM)
    {
        repeat = true;
        this.dif = dif;
        this.viewMM = viewMM;
    }
    
    public virtual void run()
    {
        while (repeat)
        {
            try
            {
                Thread.sleep(60L);
            }
            catch (InterruptedException e)
            {
                // An interrupted sleep is only printed, and the loop goes on to the next tick.
                e.printStackTrace();
            }
            Integer d = dif.tryGetArg();
            if (d != null)
            {
                // The step is negated: a step of 3 scrolls by -3 each tick, about fifty units per
                // second.
                viewMM.scrollVertical(-d.intValue());
            }
        }//while
    }//func
    
    public virtual void stop()
    {
        repeat = false;
    }
    
    public virtual void restart()
    {
        repeat = true;
    }

}//class

}
