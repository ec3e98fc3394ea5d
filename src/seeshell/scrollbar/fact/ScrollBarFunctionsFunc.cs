/*
 * Factory that builds a new ScrollBarFunctionsImplFunc on each call and returns it typed as the
 * ScrollBarFunctionsIntfFunc interface.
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
namespace seeshell.scrollbar.fact {
    using TYPEOF = biz.ritter.javapp.Util;
    using seeshell.scrollbar.intf;
    using seeshell.scrollbar.impl;
    
    
    public class ScrollBarFunctionsFunc {
        
        /// <summary>
        /// Each call constructs a fresh object, and no instance is shared between callers.
        /// </summary>
        public static seeshell.scrollbar.intf.ScrollBarFunctionsIntfFunc createScrollBarFunctions() {
            return new seeshell.scrollbar.impl.ScrollBarFunctionsImplFunc();
        }
    }
}
