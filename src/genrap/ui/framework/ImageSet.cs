/*
 * Serves images, large images, cursors, application images and icons by index from the arrays and
 * table given to the constructor. Lookups by image key go through the icon mappings to an index
 * into the main image array. getIcon prefers an icon already held in the icon table and otherwise
 * builds one from the matching 32x32 image through a native icon handle. The constructor rejects
 * null image and cursor arrays through Err.errN.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using genrap.ui.framework.types;
using ocean.common;
using Image = System.Drawing.Image;

namespace genrap.ui.framework {

    /// <summary>
    /// CTR images
    /// </summary>
    public class ImageSet {
        readonly Image[] images;
        readonly System.Windows.Forms.Cursor[] cursors;
        readonly Image[] images32x32;
        readonly Image[] appImages;
        /// <summary>
        /// Icons keyed by boxed index, consulted by getIcon before any conversion.
        /// </summary>
        readonly Hashtable icons;
        /// <summary>
        /// Links image keys to indices into the images array, searched in both directions.
        /// </summary>
        readonly IconMappings mappings;

        public ImageSet(Image[] images, Image[] images32x32, System.Windows.Forms.Cursor[] cursors, Hashtable iconsOrNull, Image[] appImages, IconMappings mappings) {
            Err.errN(images);
            Err.errN(cursors);
            this.images = images;
            this.cursors = cursors;
            this.images32x32 = images32x32;
            // A null table becomes an empty one, so getIcon can query it without a null check.
            this.icons = iconsOrNull != null ? iconsOrNull : new Hashtable();
            this.appImages = appImages;
            this.mappings = mappings;
        }

        public virtual Image getAppImage(int index) {
            // Err.ensure checks only the upper bound; a negative index is left to the array
            // access.
            Err.ensure(index < appImages.Length);
            return appImages[index];
        }

        public virtual Image getImage(int index) {
            Err.ensure(index < images.Length);
            return images[index];
        }

        public virtual Image getImage(types.Image img) {
            int idx = getImageIndex(img);
            return images[idx];
        }

        /// <summary>
        /// With no mapping for the key the index is -1, which getImage then uses as it stands.
        /// </summary>
        int getImageIndex(types.Image image) {
            IconMapping mapping = mappings.tryGet(image.getKey());
            int idx;
            if (mapping != null) {
                idx = mapping.getIndex();
            } else {
                idx = -1;
            }
            return idx;
        }

        public virtual System.Windows.Forms.Cursor getCursor(int index) {
            Err.ensure(index < cursors.Length);
            return cursors[index];
        }

        public virtual int getImagesCount() {
            int ret = images.Length;
            return ret;
        }

        public virtual Image getImage32x32(int index) {
            Err.ensure(index < images.Length);
            
            Image img = images32x32[index];
            Err.errN(img);
            
            Image ret = img;
            
            return ret;
        }

        /// <summary>
        /// Scans the mappings in order and returns the key of the first one with this index; a null
        /// entry fails Err.errN, and no match yields an image created from an empty key.
        /// </summary>
        public virtual types.Image getIconKey(int idx) {
            foreach (IconMapping fld in mappings.getAll()) {
                Err.errN(fld);
                if (fld.getIndex() == idx) {
                    return types.Image.create(fld.getKey());
                }
            }
            return types.Image.create("");
        }

        #region Image to Icon conversion

        public virtual System.Drawing.Icon getIcon(int index) {
            // Hashtable matches keys by Equals and hash code, so the table must be filled with
            // java.lang.Integer keys for this lookup to hit.
            java.lang.Integer key = new java.lang.Integer(index);
            System.Drawing.Icon ret;
            if (icons.Contains(key)) {
                ret = (System.Drawing.Icon) icons[key];
            } else {
                // The converted icon is not stored in the table, so each miss converts again.
                ret = convertImageToIcon(getImage32x32(index));
            }
            return ret;
        }

        [DllImport("user32.dll")]
        static extern bool DestroyIcon(IntPtr handle);

        static System.Drawing.Icon convertImageToIcon(Image img) {
            System.Drawing.Icon ret;
            using (Bitmap bmp = new Bitmap(img.Width, img.Height))
            using (Graphics graphics = Graphics.FromImage(bmp)) {
                // Redrawing onto a fresh bitmap of the same size gives GetHicon a Bitmap whatever
                // kind of Image was passed in.
                graphics.DrawImage(img, 0, 0, img.Width, img.Height);
                // The icon is copied from a native handle taken from the bitmap, and that handle is then released;
                // Mono has no user32, so there it is left to the runtime.
                IntPtr hicon = bmp.GetHicon();
                try {
                    using (System.Drawing.Icon tmp = System.Drawing.Icon.FromHandle(hicon)) {
                        ret = (System.Drawing.Icon) tmp.Clone();
                    }
                } finally {
                    if (Environment.OSVersion.Platform != PlatformID.Unix)
                        DestroyIcon(hicon);
                }
            }
            return ret;
        }

        #endregion
    }
}
