/*
 * Turns each public scroll bar command into the logic command of the same kind, runs it through a
 * new ScrollBarLogicFunc and returns the state the logic produces. While the logic runs, whatever
 * it posts passes through a nested forwarder that wraps the caller's external command sink, so
 * scroll, set-content and set-size commands reach the caller before invoke returns. The old and
 * new states are then compared with eq, and that comparison alone decides whether a redraw command
 * follows. The class holds no fields of its own, so everything a call needs comes in through the
 * state and the sink.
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
    using System;
    using seeshell.types;
    using seeshell.scrollbar.intf;
    using seeshell.scrollbar.intf.types;
    using ocean.common;
    
    
    /// <summary>
    /// Translates public scroll bar commands into logic commands and requests a redraw only when
    /// the state actually changed.
    /// </summary>
    [__implements(new Type[] {
        typeof(seeshell.scrollbar.intf.ScrollBarIntfFunc)})]
    public class ScrollBarImplFunc : seeshell.scrollbar.intf.ScrollBarIntfFunc {
        
        // Any command kind not handled here throws, so a new command kind must be added both here
        // and in ScrollBarLogicFunc.
        public virtual seeshell.scrollbar.intf.types.ScrollBarState invoke(seeshell.scrollbar.intf.types.ScrollBarState state, seeshell.scrollbar.intf.types.ScrollBarCmd cmd, seeshell.scrollbar.intf.types.ScrollBarExternalCmds.AccIntfFunc externalMM) {
            // A new logic object is built on every call rather than kept in a field.
            ScrollBarLogicFunc logic = new ScrollBarLogicFunc();
            // The logic receives the forwarder, never externalMM itself, so each command it posts
            // is converted to an external command before the caller sees it.
            seeshell.scrollbar.intf.types.ScrollBarExtLogicCmds.AccIntfFunc logicMM = this.createExternalCmd(externalMM);
            // Each handled branch overwrites result and the final else throws, so the state
            // returned always comes from the logic.
            seeshell.scrollbar.intf.types.ScrollBarState result = state;
            if (cmd.isSetContent()) {
                // The four branches pass the unwrapped payload through unchanged, so a set-content
                // command reaches the logic with the same content the caller gave.
                result = logic.invoke(state, seeshell.scrollbar.intf.types.ScrollBarLogicCmd.createSetContent(cmd.asSetContent()), logicMM);
            }
            else if (cmd.isAddToOffset()) {
                result = logic.invoke(state, seeshell.scrollbar.intf.types.ScrollBarLogicCmd.createAddToOffset(cmd.asAddToOffset()), logicMM);
            }
            else if (cmd.isEnabled()) {
                result = logic.invoke(state, seeshell.scrollbar.intf.types.ScrollBarLogicCmd.createEnabled(cmd.asEnabled()), logicMM);
            }
            else if (cmd.isSetLookAndFeel()) {
                result = logic.invoke(state, seeshell.scrollbar.intf.types.ScrollBarLogicCmd.createSetLookAndFeel(cmd.asSetLookAndFeel()), logicMM);
            }
            else {
                throw ocean.common.Err.errM(cmd);
            }
            // Redraw is posted after the logic has run, so it follows any size or scroll commands
            // that the logic posted.
            if (!result.eq(state)) {
                externalMM.post(seeshell.scrollbar.intf.types.ScrollBarExternalCmd.createRedraw());
            }
            return result;
        }
        
        // Each invoke builds its own forwarder bound to that call's sink, so commands from one
        // call cannot go to another call's sink.
        private seeshell.scrollbar.intf.types.ScrollBarExtLogicCmds.AccIntfFunc createExternalCmd(seeshell.scrollbar.intf.types.ScrollBarExternalCmds.AccIntfFunc externalMM) {
            return new ScrollBarImplFunc.ExtLogicCmdForwarderFunc(this, externalMM);
        }
        
        // Adapts the logic layer's outgoing commands to the external command sink, one to one.
        public class ExtLogicCmdForwarderFunc : seeshell.scrollbar.intf.types.ScrollBarExtLogicCmds.AccIntfFunc {
            
            private ScrollBarImplFunc outer;
            
            public readonly seeshell.scrollbar.intf.types.ScrollBarExternalCmds.AccIntfFunc externalCmds;
            
            public ExtLogicCmdForwarderFunc(ScrollBarImplFunc outer, seeshell.scrollbar.intf.types.ScrollBarExternalCmds.AccIntfFunc externalCmds) {
                this.outer = outer;
                this.externalCmds = externalCmds;
            }
            
            /// <summary>
            /// Kinds are tested in the order scroll, set-content, set-size; a logic set-size, for
            /// example, is posted to the sink as an external set-size carrying the same size value.
            /// </summary>
            public virtual void post(seeshell.scrollbar.intf.types.ScrollBarExtLogicCmd cmd) {
                if (cmd.isScroll()) {
                    externalCmds.post(seeshell.scrollbar.intf.types.ScrollBarExternalCmd.createScroll(cmd.asScroll()));
                }
                else if (cmd.isSetContent()) {
                    externalCmds.post(seeshell.scrollbar.intf.types.ScrollBarExternalCmd.createSetContent(cmd.asSetContent()));
                }
                else if (cmd.isSetSize()) {
                    externalCmds.post(seeshell.scrollbar.intf.types.ScrollBarExternalCmd.createSetSize(cmd.asSetSize()));
                }
                else {
                    // An unknown logic command throws instead of being dropped.
                    throw ocean.common.Err.errM(cmd);
                }
            }
        }
    }
}
