/*
 * Collects draw commands into a DrawCmds value, reassigning it on each add, and hands the result
 * out once through dispose. dispose nulls the holder, so any later add or dispose fails the ensure
 * check.
 */
using genrap.renderschema;

namespace genrap.geom.draw_utils
{
    public class DrawingAccumulator
    {
        private DrawCmds cmdsOrNull;

        public DrawingAccumulator()
        {
            cmdsOrNull = DrawCmds.EMPTY;
        }

        public virtual void add(DrawCmd cmd)
        {
            DrawCmds cmds = cmdsOrNull;
            ocean.common.Err.ensure(cmds != null);
            cmdsOrNull = cmds.add(cmd);
        }

        public virtual DrawCmds dispose()
        {
            DrawCmds cmds = cmdsOrNull;
            ocean.common.Err.ensure(cmds != null);
            DrawCmds disposedCmds = cmds;
            cmdsOrNull = null;
            return disposedCmds;
        }
    }
}
