/*
 * Each of its five display checks returns true whatever the names passed, so when a caller ANDs
 * its answer with other checks, that answer never changes the outcome; the class holds no state,
 * so one instance can serve any number of calls.
 */
using genrap.ufn.intf.types;
namespace genrap.melvoro.impl
{
    /// <summary>
    /// Used when properties are not checked or the properties list shows nothing. Every item is
    /// allowed, so only privileges and display options decide.
    /// </summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;genrap/melvoro/impl/UFSPropertiesHelperIntfFunc;")]
    public class MelvoRoHelperNoPropertiesCheckImpl : UFSPropertiesHelperIntfFunc
    {
        public virtual bool canDisplayEntity(string entityName)
        {
            return true;
        }
        public virtual bool canDisplayFun(string funName)
        {
            return true;
        }
        public virtual bool canDisplayRel(string relName, bool forward)
        {
            return true;
        }
        public virtual bool canDisplayUserRel(string ident, bool forward)
        {
            return true;
        }
        /// <summary>
        /// Both names are ignored, so the order in which a caller passes entity and attribute has
        /// no effect on the result.
        /// </summary>
        public virtual bool canDisplayAttr(string attr, string entity)
        {
            return true;
        }
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            // The text comes from the library's default object formatting, as the class has no
            // fields of its own to show.
            return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
