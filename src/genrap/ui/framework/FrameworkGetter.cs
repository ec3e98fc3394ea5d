using ocean.common;

namespace genrap.ui.framework {
    /// <summary>
    /// A place for methods with the access to the inner model,
    /// which would not be accessible from the outside.
    /// </summary>
    public class FrameworkGetter {

        /// <summary>
        /// Gives internal access to the native control held by the component's inner model, which
        /// callers outside this layer cannot reach.
        /// </summary>
        public static System.Windows.Forms.Control getNativeComp(Comp comp) {
            System.Windows.Forms.Control ret = comp.icomp.getNativeComp() ;
            return ret ;
        }

        public static System.Drawing.Image getNativeImage(ImageSet imageSet, genrap.ui.framework.types.Image image) {
            System.Drawing.Image ret = imageSet.getImage(image);
            return ret ;
        }

        /// <summary>
        /// Wraps the handle so that it can be released through the common Disposable interface; the
        /// handle is disposed only when dispose is called.
        /// </summary>
        public static Disposable getCompHandleDisp(CompHandle handle) {
            return new MyCompDisposer(handle);
        }

        private class MyCompDisposer : Disposable {
            private CompHandle handle;
            public MyCompDisposer(CompHandle handle) {
                this.handle = handle;
            }
            public virtual void dispose() {
                handle.dispose();
            }
        }
    }
}
