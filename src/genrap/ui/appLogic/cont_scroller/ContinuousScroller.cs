/*
 * Starts, retunes or stops a repeating vertical scroll. The shared IntegerWrapper holds the
 * current step: a non-null value with none set before restarts the ScrollThread and posts it to
 * the dispatcher, another non-null value only changes the step the running loop reads, and null
 * stops the loop.
 */
using java.lang;
using ocean.common;
using genrap.ui.appLogic.cont_scroller.impl;

namespace genrap.ui.appLogic.cont_scroller
{
public class ContinuousScroller
{
    private readonly IntegerWrapper wrap;
    private readonly ScrollThread scrollThread;
    
    private readonly ProcDispatcher queue;
    
    public ContinuousScroller(intf.VerticalScroller vertScroll, ProcDispatcher queue)
    {
        wrap = new IntegerWrapper();
        scrollThread = new ScrollThread(wrap, vertScroll);
        this.queue = queue;
    }
    
    public virtual void scrollVerticalContinuous(Integer argOrNull)
    {
        // Read before setArg overwrites the step, so it reflects whether a scroll was already
        // running.
        bool wasStarted = wrap.tryGetArg() != null;
        wrap.setArg(argOrNull);
        if (argOrNull == null)
        {   
            scrollThread.stop();
        }
        else
        if (wasStarted)
        {
          //nop
        }
        else
        {
            scrollThread.restart();
            queue.postProc(scrollThread);
        }                    
    }//func

}//class

}
