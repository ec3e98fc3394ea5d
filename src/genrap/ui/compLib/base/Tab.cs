/*
 * Groups what one tab needs: a model holding its name, an image option and a component handle. All
 * three are checked once in the constructor and kept in readonly fields, so a tab never swaps them
 * for other objects later.
 */
namespace genrap.ui.compLib.@base
{
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using ocean.common;
    using ocean.models;

    public class Tab
    {
        public readonly ImageOption image;

        public readonly CompHandle handle;

        /// <summary>
        /// The model itself is stored, not its string, so later reads see whatever the model holds
        /// then. Only the value present at construction is checked.
        /// </summary>
        public readonly Model nameM;

        public Tab(Model nameM, ImageOption image, CompHandle handle)
        {
            // The name model must hold a string, because the cast throws otherwise. The checks run
            // before any field is assigned.
            Err.errN((object)(string)nameM.get(), (object)image, (object)handle);
            this.nameM = nameM;
            this.image = image;
            this.handle = handle;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual new object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Object.MemberwiseClone copies references only, so a clone shares the same name
            // model, image and handle.
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
