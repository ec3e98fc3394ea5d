/*
 * Factory that returns a new InFdFunctionsImplFunc, typed as the InFdFunctionsIntfFunc interface,
 * on each call.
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
namespace seeshell.textbox.fact {
    using TYPEOF = biz.ritter.javapp.Util;
    using seeshell.intf;
    using seeshell.textbox.intf;
    using seeshell.textbox.impl;
    
    
    public class InFdFunctionsFunc {
        
        /// <summary>
        /// A new stateless helper object is created per call. It needs font metrics only through
        /// the arguments of its own methods.
        /// </summary>
        public static seeshell.textbox.intf.InFdFunctionsIntfFunc createInputFieldFunctions(seeshell.intf.FontMSFunc fonts) {
            return new seeshell.textbox.impl.InFdFunctionsImplFunc();
        }
    }
}
