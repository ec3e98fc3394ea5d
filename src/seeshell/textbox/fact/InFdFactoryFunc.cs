/*
 * Factory that creates the input-field implementation through InputFieldImplFunc.create, passing
 * the font metrics source along, and returns it typed as the InputFieldIntfFunc interface.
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
    
    
    public class InFdFactoryFunc {
        
        /// <summary>
        /// Construction is delegated to the static create method of the implementation, so the
        /// fonts object reaches the new input field there.
        /// </summary>
        public static seeshell.textbox.intf.InputFieldIntfFunc createInputFieldImpl(seeshell.intf.FontMSFunc fonts) {
            return seeshell.textbox.impl.InputFieldImplFunc.create(fonts);
        }
    }
}
