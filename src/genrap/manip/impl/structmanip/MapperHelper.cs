using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;

namespace genrap.manip.impl.structmanip
{
    /// <summary>
    /// <para>MapperHelper is a class that copies content modifiers
    /// and links in content depending on a given mapper.</para>
    /// </summary>
    public class MapperHelper
    {
        ///<summary>
        /// <para>method that maps the links and content modifiers in the
        /// given RS content apendix depending on the given mapper.</para>
        /// </summary>
        /// <param name="content">RS content to modify</param>
        /// <param name="mapper">mapper to use in copying</param>
        public static RSContent mapContentCondSel(RSContent content, CondSelMapper mapper)
        {
            // Each setter returns a new content value, so the result must be reassigned before the
            // next remap, otherwise the modifier change would be lost.
            RSContentModifierArray content_modifiers = ContentModifierRemapper.remap(content.getContentModifiers(), mapper);
            content = content.setContentModifiers(content_modifiers);
            // Links are remapped from the content that already carries the remapped modifiers;
            // both remaps use the same mapper.
            RSContentLinks links_and_conts = ContentModifierRemapper.remap(content.getLinks(), mapper);
            content = content.setLinks(links_and_conts);
            return content;
        }
    }
}
