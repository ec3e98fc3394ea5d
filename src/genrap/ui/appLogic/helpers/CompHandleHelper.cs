/*
 * Wraps an existing CompHandle to change one aspect of it while forwarding the rest. One wrapper
 * drops disposal, one replaces the focus transfer, and one adds an extra disposer. Each wrapper
 * delegates getComp to the wrapped handle, so a wrapper and its base share the same component. The
 * static factory methods only construct the matching wrapper.
 */
using global::System;

namespace genrap.ui.appLogic.helpers
{
    
    
    public class CompHandleHelper
    {
        
        public static genrap.ui.framework.CompHandle createHandleWithoutDisposer(genrap.ui.framework.CompHandle handle)
        {
            return new CompHandleHelper.HandleWithoutDisposer(handle);
        }
        
        /// <summary>
        /// The given procedure is stored as is, and getFocusTransfer returns it instead of the base
        /// handle's one, even when it is null.
        /// </summary>
        public static genrap.ui.framework.CompHandle createHandleWithFocusTransfer(genrap.ui.framework.CompHandle baseHandle, ocean.common.Proc focusTransfer)
        {
            return new CompHandleHelper.HandleWithFocusTransfer(baseHandle, focusTransfer);
        }
        
        public static genrap.ui.framework.CompHandle createHandleWithDisposer(genrap.ui.framework.CompHandle baseHandle, ocean.common.Disposable disposer)
        {
            return new CompHandleHelper.HandleWithDisposer(baseHandle, disposer);
        }
        
        /// <summary>
        /// Disposing this wrapper does nothing, so the wrapped handle stays undisposed and whoever
        /// holds the base handle remains responsible for releasing it. Focus transfer is forwarded
        /// to the base handle.
        /// </summary>
        public class HandleWithoutDisposer : genrap.ui.framework.CompHandle
        {
            
            public readonly genrap.ui.framework.CompHandle baseHandle;
            
            public virtual void dispose()
            {
            }
            
            public virtual genrap.ui.framework.Comp getComp()
            {
                return this.baseHandle.getComp();
            }
            
            public virtual ocean.common.Proc getFocusTransfer()
            {
                return this.baseHandle.getFocusTransfer();
            }
            
            public HandleWithoutDisposer(genrap.ui.framework.CompHandle handle)
            {
                this.baseHandle = handle;
            }
        }
        
        /// <summary>
        /// Overrides only getFocusTransfer. Both dispose and getComp still go to the wrapped
        /// handle.
        /// </summary>
        public class HandleWithFocusTransfer : genrap.ui.framework.CompHandle
        {
            
            public readonly genrap.ui.framework.CompHandle baseHandle;
            
            public readonly ocean.common.Proc focusTransfer;
            
            public virtual void dispose()
            {
                this.baseHandle.dispose();
            }
            
            public virtual genrap.ui.framework.Comp getComp()
            {
                return this.baseHandle.getComp();
            }
            
            public virtual ocean.common.Proc getFocusTransfer()
            {
                return this.focusTransfer;
            }
            
            public HandleWithFocusTransfer(genrap.ui.framework.CompHandle handle, ocean.common.Proc transfer)
            {
                this.baseHandle = handle;
                this.focusTransfer = transfer;
            }
        }
        
        /// <summary>
        /// Adds a second cleanup step to the wrapped handle's disposal, while forwarding getComp
        /// and getFocusTransfer unchanged.
        /// </summary>
        public class HandleWithDisposer : genrap.ui.framework.CompHandle
        {
            
            public readonly genrap.ui.framework.CompHandle baseHandle;
            
            public readonly ocean.common.Disposable disposer;
            
            /// <summary>
            /// The wrapped handle is disposed before the extra disposer. If the base dispose
            /// throws, the extra disposer is not reached.
            /// </summary>
            public virtual void dispose()
            {
                this.baseHandle.dispose();
                this.disposer.dispose();
            }
            
            public virtual genrap.ui.framework.Comp getComp()
            {
                return this.baseHandle.getComp();
            }
            
            public virtual ocean.common.Proc getFocusTransfer()
            {
                return this.baseHandle.getFocusTransfer();
            }
            
            public HandleWithDisposer(genrap.ui.framework.CompHandle handle, ocean.common.Disposable extraDisposer)
            {
                this.baseHandle = handle;
                this.disposer = extraDisposer;
            }
        }
    }
}
