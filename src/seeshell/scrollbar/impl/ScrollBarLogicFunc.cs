/*
 * Applies one logic command to a scroll bar state, returns the new state, and posts outgoing
 * commands to logicExtCmd. Enabled and look-and-feel commands only replace a field of the state.
 * Set-content replaces the content, posts a new size when the content kind changes, and always
 * posts a scroll command. Add-to-offset leaves the returned state unchanged; it posts a
 * set-content command carrying the clamped offset instead. Any other command kind throws.
 */
#pragma warning disable 108
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 439
#pragma warning disable 1634
using __noDynamicInvocation = biz.ritter.javapp.NoDynamicInvocationAttribute;
using __staticInitializer = biz.ritter.javapp.StaticInitializerAttribute;
using __implements = biz.ritter.javapp.ImplementsAttribute;
using __replacement = biz.ritter.javapp.ReplacementAttribute;
using __weakOuter = biz.ritter.javapp.WeakOuterAttribute;
using __shadow = biz.ritter.javapp.ShadowAttribute;
using __seefrom = biz.ritter.javapp.SeeFromAttribute;
namespace seeshell.scrollbar.impl {
    using TYPEOF = biz.ritter.javapp.Util;
    using seeshell.types;
    using seeshell.scrollbar.intf;
    using seeshell.scrollbar.intf.types;
    using ocean.common;
    
    
    public class ScrollBarLogicFunc {
        
        public ScrollBarLogicFunc() {
        }
        
        public virtual seeshell.scrollbar.intf.types.ScrollBarState invoke(seeshell.scrollbar.intf.types.ScrollBarState state, seeshell.scrollbar.intf.types.ScrollBarLogicCmd cmd, seeshell.scrollbar.intf.types.ScrollBarExtLogicCmds.AccIntfFunc logicExtCmd) {
            // The original state is kept separately so that the old content kind can be compared
            // with the new one in the set-content branch.
            seeshell.scrollbar.intf.types.ScrollBarState result = state;
            if (cmd.isEnabled()) {
                result = result.setEnabled(cmd.asEnabled());
            }
            else if (cmd.isSetContent()) {
                result = result.setContent(cmd.asSetContent());
                seeshell.scrollbar.intf.types.ScrollContent sbc = result.getContent();
                // Posts a size only on a change from scroll to none, which gives Size 0x0. Going
                // from none to none posts only the scroll-none command.
                if (sbc.isNone()) {
                    if (!state.getContent().isNone()) {
                        seeshell.types.Size newSize = this.getNewScrollBarSize(result);
                        logicExtCmd.post(seeshell.scrollbar.intf.types.ScrollBarExtLogicCmd.createSetSize(newSize));
                    }
                    logicExtCmd.post(seeshell.scrollbar.intf.types.ScrollBarExtLogicCmd.createScroll(seeshell.scrollbar.intf.types.ExtScrollCmd.createNone()));
                }
                else if (sbc.isScroll()) {
                    // Posts a size only on a change from none to scroll. A scroll-to-scroll update
                    // does not post a size, even if the visible amount changes, and only posts the
                    // new offset.
                    if (!state.getContent().isScroll()) {
                        seeshell.types.Size newSize = this.getNewScrollBarSize(result);
                        logicExtCmd.post(seeshell.scrollbar.intf.types.ScrollBarExtLogicCmd.createSetSize(newSize));
                    }
                    logicExtCmd.post(seeshell.scrollbar.intf.types.ScrollBarExtLogicCmd.createScroll(seeshell.scrollbar.intf.types.ExtScrollCmd.createOffset(sbc.asScroll().getOffset())));
                }
                else {
                    throw ocean.common.Err.errM(sbc);
                }
            }
            else if (cmd.isAddToOffset()) {
                seeshell.scrollbar.intf.types.ScrollContent sbc = state.getContent();
                // With no scroll content there is no offset to move, so the command is ignored.
                if (sbc.isNone()) {
                    
                }
                else if (sbc.isScroll()) {
                    seeshell.types.Scroll content = sbc.asScroll();
                    // Clamps the offset to the range 0 to total minus amount. For example, with
                    // offset 10, total 100 and amount 30: adding 50 gives 60, adding 80 gives 90
                    // which becomes 70, and adding -20 gives -10 which becomes 0.
                    int newOffset = content.getOffset() + cmd.asAddToOffset();
                    newOffset = newOffset >= 0 ? newOffset : 0;
                    newOffset = newOffset <= content.getTotal() - content.getAmount() ? newOffset : content.getTotal() - content.getAmount();
                    content = content.setOffset(newOffset);
                    // The clamped offset is posted as a set-content command, not written into
                    // result, so this call returns the incoming state unchanged.
                    logicExtCmd.post(seeshell.scrollbar.intf.types.ScrollBarExtLogicCmd.createSetContent(seeshell.scrollbar.intf.types.ScrollContent.createScroll(content)));
                }
                else {
                    throw ocean.common.Err.errM(sbc);
                }
            }
            else if (cmd.isSetLookAndFeel()) {
                result = result.setLookSettings(cmd.asSetLookAndFeel());
            }
            else {
                throw ocean.common.Err.errM(cmd);
            }
            return result;
        }
        
        /// <summary>
        /// Called with the already updated state, so the size follows the new content. Horizontal
        /// bars measure amount by look width and vertical bars measure look width by amount. For
        /// example, a horizontal bar with amount 200 and width 16 gives 200x16, and no content
        /// gives 0x0.
        /// </summary>
        private seeshell.types.Size getNewScrollBarSize(seeshell.scrollbar.intf.types.ScrollBarState newState) {
            seeshell.types.Size result = seeshell.types.Size.create(0, 0);
            seeshell.scrollbar.intf.types.ScrollContent sbc = newState.getContent();
            if (sbc.isNone()) {
                return result;
            }
            else if (sbc.isScroll()) {
                seeshell.types.Scroll content = sbc.asScroll();
                if (newState.getOrientation().eq(seeshell.types.Orientation.createHorizontal())) {
                    int w = content.getAmount();
                    return seeshell.types.Size.create(w, newState.getLookSettings().getWidth());
                }
                else {
                    int h = content.getAmount();
                    return seeshell.types.Size.create(newState.getLookSettings().getWidth(), h);
                }
            }
            else {
                throw ocean.common.Err.errM(sbc);
            }
        }
    }
}
