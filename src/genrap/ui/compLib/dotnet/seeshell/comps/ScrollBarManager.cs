/*
 * Wraps a WinForms scrollbar around a scrollbar state that changes only through doInvoke. Commands
 * from the owner through post, and thumb moves from the native Scroll event, become state
 * commands. The external commands each step emits are handled in one of three ways: they refresh
 * or resize the native bar, they are fed back as further content updates, or they copy the total,
 * page, step and offset onto the native bar and report the position to the owner's callback.
 * Bounds are set directly on the native control without going through the state.
 */
using System.Windows.Forms;

namespace genrap.ui.compLib.dotnet.seeshell.comps {

    using genrap.logic.intf;

    using genrap.ui.compLib.types;
    using ocean.common;
    using Orientation = global::seeshell.types.Orientation;
    using Scroll = global::seeshell.types.Scroll;
    using global::seeshell.scrollbar.fact;
    using global::seeshell.scrollbar.intf;
    using global::seeshell.scrollbar.intf.types;
    using global::seeshell.types;

    public class ScrollBarManager {
        /// <summary>
        /// Replaced on every doInvoke; scrollBarAdjusted and the scroll branch of applyExternal
        /// read its content.
        /// </summary>
        private ScrollBarState state;
        private ScrollBar scrollbar;
        private ScBarExtCmd.MMIntf ext;
        ScrollBarFunctionsIntfFunc functions;

        public static ScrollBarManager create(FontMS fm, Orientation orientation, ScBarExtCmd.MMIntf ext) {
            return new ScrollBarManager(fm, orientation, ext);
        }

        private ScrollBarManager(FontMS fm, Orientation orientation, ScBarExtCmd.MMIntf ext) {
            this.ext = ext;
            this.functions = ScrollBarFunctionsFunc.createScrollBarFunctions();

            ScrollBarLookSettings lookings = functions.getLookAndFeel(helpers.LookAndFeelHelper.getScrollBarWidth());
            this.state = functions.createInitState(orientation, lookings);
         
            // Horizontal bars dock at the bottom and vertical bars at the right, until a SetBounds
            // post clears the dock.
            if(orientation.eq(Orientation.createHorizontal())) {
                scrollbar = new HScrollBar();
                scrollbar.Dock = DockStyle.Bottom;
            } else {
                scrollbar = new VScrollBar();
                scrollbar.Dock = DockStyle.Right; 
            }
            
            scrollbar.Size = new System.Drawing.Size(0, 0); //needed for auto-focusing

            scrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarAdjusted);
        }

        /// <summary>
        /// Rebuilds the current scroll with only the offset replaced by the thumb's new value. For
        /// example, total 100, amount 20 and offset 30 dragged to 45 give a scroll with total 100,
        /// offset 45, amount 20 and the same change. Nothing happens while the content is none.
        /// </summary>
        private void scrollBarAdjusted(object sender, ScrollEventArgs e) {
            ScrollContent content = state.getContent();
            
            if(content.isNone()) { return; }
            if(content.isScroll()) {
                Scroll scroll = content.asScroll();
                ScrollContent newContent = ScrollContent.createScroll(Scroll.create(scroll.getTotal(), e.NewValue, scroll.getAmount(), scroll.getChange()));
    
                doInvoke(ScrollBarCmd.createSetContent(newContent));
            }
        }

        public ScrollBar getComp() {
            return scrollbar;
        }
        
        private void doInvoke(ScrollBarCmd cmd) {
            // A new implementation is built for every command; only the returned state persists.
            ScrollBarIntfFunc scrollIntf = ScrollBarFactoryFunc.createScrollBarImpl();
        
            ScrollBarExternalAccumulator ac = new ScrollBarExternalAccumulator();
            this.state = scrollIntf.invoke(this.state, cmd, ac);
            
            ScrollBarExternalCmds resultCmds = ac.getResult();
            applyExternal(resultCmds);
        }
        
        private void applyExternal(ScrollBarExternalCmds results) {
            for(int i = 0; i < results.size(); i++) {
                ScrollBarExternalCmd internalCmd = results.get(i);
                if(internalCmd.isRedraw()) {
                    scrollbar.Refresh();
                } else if(internalCmd.isSetContent()) {
                    // A content update emitted by the step is fed straight back in, and recurses
                    // before the later commands in the same batch are handled.
                    doInvoke(ScrollBarCmd.createSetContent(internalCmd.asSetContent()));
                } else if(internalCmd.isSetSize()) {
                    scrollbar.Size = new System.Drawing.Size(internalCmd.asSetSize().getW(), internalCmd.asSetSize().getH());
                } else if(internalCmd.isScroll()) {
                    //honor the maximums of the scroll to work
                    ScrollContent content = state.getContent();
                    if(content.isNone()) {
                        ext.scroll(ScrollTo.createNone(), content);
                    } else if(content.isScroll()) {
                        Scroll scroll = content.asScroll();
                        // LargeChange is set to amount plus one, and only when that sum is not
                        // negative.
                        if(scroll.getAmount() + 1 >= 0) { scrollbar.LargeChange = scroll.getAmount() + 1; }
                        if(scroll.getChange() >= 0) { scrollbar.SmallChange = scroll.getChange(); }
                        scrollbar.Maximum = scroll.getTotal();
                        //IMP: what a weird .net requirement : both value and max-min have visible value!!
                        if(scroll.getOffset() <= scrollbar.Maximum && scroll.getOffset() >= scrollbar.Minimum) {
                            scrollbar.Value = scroll.getOffset();
                        }
                        // Reports the state's offset to the owner even when it fell outside the
                        // native range and was not copied to Value.
                        ext.scroll(ScrollTo.createOffset(scroll.getOffset()), content);
                    } else {
                        Err.errM(content);
                    }
                } else {
                    Err.errM(internalCmd);
                }
            }
        }

        /// <summary>
        /// SetScroll replaces the content with none or with the given scroll, SetScrollOffset adds
        /// its value to the current offset through the state, and SetBounds places the native bar
        /// directly.
        /// </summary>
        public void post(ScBarCmd cmd) {
            if(cmd.isSetScroll()) {
                ScrollContent content = ScrollContent.createNone();
                SetScrollCmd scroll = cmd.asSetScroll();
                if(scroll.isNone()) {
                    content = ScrollContent.createNone();
                } else if(scroll.isScroll()) {
                    content = ScrollContent.createScroll(scroll.asScroll());
                } else {
                    Err.errM(scroll);
                }
                ScrollBarCmd internalCmd = ScrollBarCmd.createSetContent(content);
                doInvoke(internalCmd);
            } else if(cmd.isSetScrollOffset()) {
                ScrollBarCmd internalCmd = ScrollBarCmd.createAddToOffset(cmd.asSetScrollOffset());
                doInvoke(internalCmd);
            } else if(cmd.isSetBounds()) {
                genrap.ui.compLib.types.Bounds bounds = cmd.asSetBounds();
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle(bounds.getLocation().getX(), bounds.getLocation().getY(), bounds.getSize().getW(), bounds.getSize().getH());
                // Dock is cleared first because a docked control's bounds are set by its parent's
                // layout, which would override the explicit rectangle.
                scrollbar.Dock = DockStyle.None;
                scrollbar.Bounds = rect;
                scrollbar.Refresh();
            } else if(cmd.isSetSize()) {
            } else {
                throw Err.errM(cmd);            
            }
        }
        
        /// <summary>
        /// Collects emitted commands in the order they are posted, for applyExternal to process.
        /// </summary>
        private class ScrollBarExternalAccumulator : ScrollBarExternalCmds.AccIntfFunc {
            private ScrollBarExternalCmds cmds = ScrollBarExternalCmds.EMPTY;

            public void post(ScrollBarExternalCmd cmd) {
                doInvoke(cmd);
            }

            public void doInvoke(ScrollBarExternalCmd cmd) {
                cmds = cmds.add(cmd);
            }

            public ScrollBarExternalCmds getResult() {
                return cmds;
            }
        }
    }
}
