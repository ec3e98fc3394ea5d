/*
 * Builds the extended clipboard object for copied or cut report content. The two public entry
 * points share one builder and differ only in the cutPar flag they pass. If the ER schema equals
 * one with no entities, relationships or functions, the content is stored unchanged with an empty
 * data context. Otherwise an ArtRemapper rewrites the content and supplies the data context.
 */
using genrap;
using genrap.manip.impl.complex.common;
using genrap.manip.impl.types;
using genrap.odl.intf.types.erschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.complex.common
{
    public class ClipboardMaker
    {
        
        public static ContentClipboardExt createContentClipboard(ERSchema schema, DataContext 
                                                                 context, RSContent clipboardContent, ReportSchema reportAfterCut, 
                                                                 RSReportContPtr ptr)
        {
            ContentClipboardExt clipboard = doCreateContentClipboard(schema, context, clipboardContent, 
                                                             reportAfterCut, ptr, false);
            return clipboard;
        }
        
        /// <summary>
        /// The same as createContentClipboard, except that the clipboard is marked with cutPar set
        /// to true.
        /// </summary>
        public static ContentClipboardExt createCutParClipboard(ERSchema schema, DataContext context, 
                                                                RSContent clipboardContent, ReportSchema 
                                                                reportAfterCut, RSReportContPtr ptr)
        {
            ContentClipboardExt clipboard = doCreateContentClipboard(schema, context, clipboardContent, 
                                                             reportAfterCut, ptr, true);
            return clipboard;
        }
        
        private static ContentClipboardExt doCreateContentClipboard(ERSchema schema, DataContext 
                                                                    context, RSContent clipboardContent, ReportSchema reportAfterCut, 
                                                                    RSReportContPtr ptr, bool cutPar)
        {
            ArtRemapper remapper;
            ClipboardDataContext dataContext;
            ContentClipboardExt clipboard;
            
            // With an empty schema the remapping step is skipped, and the content is wrapped as it
            // stands with no entity or value tails.
            if (schema.eq(ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, 
                                          FunctionDefs.EMPTY)))
            {
                clipboard = ContentClipboardExt.create(ClipboardDataContext.create(EntityTails.EMPTY, 
                                                                           ValueTails.EMPTY), 
                                               clipboardContent, null, 
                                               cutPar, null);
            }
            else
            {
                remapper = new ArtRemapper(schema, context, clipboardContent, reportAfterCut, 
                                    ptr);
                // remap() must run before getContent and getContext, which return the remapped
                // content and the new data context only after it.
                remapper.remap();
                clipboardContent = remapper.getContent();
                dataContext = remapper.getContext();
                clipboard = ContentClipboardExt.create(dataContext, clipboardContent, 
                                               null, cutPar, 
                                               null);
            }
            
            return clipboard;
        }
        
        public ClipboardMaker()
        {
        }
    }
}
