/*
 * Supplies the starting values for a scroll bar: an initial state and look settings.
 * createInitState begins with no scroll content, the given orientation and look settings, and a
 * fixed true flag. getLookAndFeel wraps a bar width, which ScrollBarLogicFunc later reads as the
 * bar's thickness when it computes the bar's size.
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
    
    
    [__implements(new Type[] {
        typeof(seeshell.scrollbar.intf.ScrollBarFunctionsIntfFunc)})]
    public class ScrollBarFunctionsImplFunc : seeshell.scrollbar.intf.ScrollBarFunctionsIntfFunc {
        
        // The state starts with "none" content, so the first set-content command that carries
        // scroll content counts as a change of kind and makes ScrollBarLogicFunc post a size.
        public virtual seeshell.scrollbar.intf.types.ScrollBarState createInitState(seeshell.types.Orientation orientation, seeshell.scrollbar.intf.types.ScrollBarLookSettings laf) {
            seeshell.scrollbar.intf.types.ScrollContent sbcOld = seeshell.scrollbar.intf.types.ScrollContent.createNone();
            return seeshell.scrollbar.intf.types.ScrollBarState.create(sbcOld, orientation, true, laf);
        }
        
        // The width given here becomes the cross dimension of the Size that getNewScrollBarSize
        // computes: the height of a horizontal bar or the width of a vertical one.
        public virtual seeshell.scrollbar.intf.types.ScrollBarLookSettings getLookAndFeel(int scrollbarWidth) {
            return seeshell.scrollbar.intf.types.ScrollBarLookSettings.create(scrollbarWidth);
        }
    }
}
