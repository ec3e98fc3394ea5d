/*
 * Holds one immutable value made of twenty-nine fields, from a render cache and view through
 * styles, caret, drag, undo, clipboard and dictionary state, and compares by value. Instances come
 * only from create, which rejects null for the twenty-six reference fields, or from a setX method.
 * Each setX checks its one argument and returns a new instance with only that field replaced,
 * leaving the receiver unchanged. Equality walks all fields in declaration order through each
 * field type's eq. GetHashCode folds every field into one int and caches it on first use, and
 * ToString prints every field as name=value pairs.
 */
using System;

namespace genrap.logic.intf.types {
    /// <summary>
    /// Nothing in the class changes a state field after construction. Only the cached hash is
    /// written later, and it is derived from the other fields, so an instance can be shared and
    /// compared by value.
    /// </summary>
    public class ELState : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seeds the hash fold in GetHashCode. It is also the value stored in place of a fold that
        /// comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -930735062;
        /// <summary>
        /// Lazily cached hash code, where zero means not yet computed. It is the one field that is
        /// not readonly, because GetHashCode fills it on first call. Every new instance, including
        /// each one a setter returns, starts at zero and computes its own hash.
        /// </summary>
        private int hash;
        /// <summary>
        /// The twenty-nine readonly fields below hold the whole state. create and the setters keep
        /// every reference-typed one non-null. GetHashCode depends on this, since it calls
        /// GetHashCode on each of them with no null check.
        /// </summary>
        private readonly RenderCache cache;
        private readonly genrap.renderschema.RenderDoc view;
        private readonly ELStyle style;
        private readonly BdStyle bdStyle;
        private readonly LogicBackgroundStyle backgroundStyle;
        /// <summary>
        /// Plain int with no range check in create or setVisiblePages, so zero and negative counts
        /// are stored as given.
        /// </summary>
        private readonly int visiblePages;
        private readonly RenderState renderState;
        private readonly RenderingState rendering;
        private readonly CaretState caretState;
        /// <summary>
        /// needUpdate and executeRemote are the two bool fields. Like visiblePages, they pass the
        /// validation step unchecked, since a value type cannot be null.
        /// </summary>
        private readonly bool needUpdate;
        private readonly ReportState state;
        private readonly ReportLState reportLState;
        private readonly genrap.odl.intf.types.datatypes.LimitedTreeData data;
        private readonly WalkState walk;
        private readonly DragState drag;
        private readonly AutoScroll autoscroll;
        private readonly bool executeRemote;
        /// <summary>
        /// Compared with string.Equals, which is ordinal and case-sensitive, and hashed through the
        /// vjsharp StringImpl.hashCode helper rather than string.GetHashCode. An empty string
        /// passes the non-null check.
        /// </summary>
        private readonly string userId;
        /// <summary>
        /// draggedContent and clipboard share the RSClipboard type but are separate fields. Each
        /// has its own setter, eq helper and hash constant, so replacing one never touches the
        /// other.
        /// </summary>
        private readonly genrap.reportschema.clipboard.RSClipboard draggedContent;
        private readonly ELOptions options;
        private readonly MouseCursor mouseCursor;
        private readonly UndoQueue undo;
        private readonly genrap.reportschema.clipboard.RSClipboard clipboard;
        private readonly ActionsEnabled actionsEnabled;
        private readonly ContextMenuInternalState contextMenuState;
        private readonly genrap.reportschema.SimpleDataDict simpleDict;
        private readonly ArgNamesDict queryArgsToUpdate;
        private readonly genrap.reportschema.ExprsText exprsText;
        private readonly SelectedLink selectedLinksIndexInContent;
        
        /// <summary>
        /// Private, so that every instance goes through create or a setter, which run the null
        /// checks first; the constructor itself only copies each argument into its field and resets
        /// the hash cache. Argument order must match exactly. The two RSClipboard parameters, and
        /// the two bools needUpdate and executeRemote, share types, so a swap between them would
        /// still compile.
        /// </summary>
        private ELState(RenderCache cache, genrap.renderschema.RenderDoc view, ELStyle style, 
                        BdStyle bdStyle, LogicBackgroundStyle backgroundStyle, 
                        int visiblePages, RenderState renderState, RenderingState rendering, 
                        CaretState caretState, bool needUpdate, ReportState state, 
                        ReportLState reportLState, 
                        genrap.odl.intf.types.datatypes.LimitedTreeData data, 
                        WalkState walk, DragState drag, AutoScroll autoscroll, 
                        bool executeRemote, string userId, 
                        genrap.reportschema.clipboard.RSClipboard draggedContent, 
                        ELOptions options, MouseCursor mouseCursor, UndoQueue undo, 
                        genrap.reportschema.clipboard.RSClipboard clipboard, 
                        ActionsEnabled actionsEnabled, 
                        ContextMenuInternalState contextMenuState, 
                        genrap.reportschema.SimpleDataDict simpleDict, 
                        ArgNamesDict queryArgsToUpdate, 
                        genrap.reportschema.ExprsText exprsText, 
                        SelectedLink selectedLinksIndexInContent)
        {
            // Zero marks the hash as not yet computed, so GetHashCode folds the fields on its
            // first call for this instance.
            hash = 0;
            this.cache = cache;
            this.view = view;
            this.style = style;
            this.bdStyle = bdStyle;
            this.backgroundStyle = backgroundStyle;
            this.visiblePages = visiblePages;
            this.renderState = renderState;
            this.rendering = rendering;
            this.caretState = caretState;
            this.needUpdate = needUpdate;
            this.state = state;
            this.reportLState = reportLState;
            this.data = data;
            this.walk = walk;
            this.drag = drag;
            this.autoscroll = autoscroll;
            this.executeRemote = executeRemote;
            this.userId = userId;
            this.draggedContent = draggedContent;
            this.options = options;
            this.mouseCursor = mouseCursor;
            this.undo = undo;
            this.clipboard = clipboard;
            this.actionsEnabled = actionsEnabled;
            this.contextMenuState = contextMenuState;
            this.simpleDict = simpleDict;
            this.queryArgsToUpdate = queryArgsToUpdate;
            this.exprsText = exprsText;
            this.selectedLinksIndexInContent = selectedLinksIndexInContent;
        }
        
        /// <summary>
        /// Builds a state from scratch. It checks each of the twenty-six reference arguments for
        /// null in parameter order, then passes all twenty-nine values to the private constructor.
        /// The constructor is reached only after every check has run.
        /// </summary>
        public static ELState create(RenderCache cache, genrap.renderschema.RenderDoc view, 
                                     ELStyle style, BdStyle bdStyle, 
                                     LogicBackgroundStyle backgroundStyle, 
                                     int visiblePages, RenderState renderState, 
                                     RenderingState rendering, CaretState caretState, 
                                     bool needUpdate, ReportState state, 
                                     ReportLState reportLState, 
                                     genrap.odl.intf.types.datatypes.LimitedTreeData data, 
                                     WalkState walk, DragState drag, 
                                     AutoScroll autoscroll, bool executeRemote, 
                                     string userId, 
                                     genrap.reportschema.clipboard.RSClipboard draggedContent, 
                                     ELOptions options, MouseCursor mouseCursor, 
                                     UndoQueue undo, 
                                     genrap.reportschema.clipboard.RSClipboard clipboard, 
                                     ActionsEnabled actionsEnabled, 
                                     ContextMenuInternalState contextMenuState, 
                                     genrap.reportschema.SimpleDataDict simpleDict, 
                                     ArgNamesDict queryArgsToUpdate, 
                                     genrap.reportschema.ExprsText exprsText, 
                                     SelectedLink selectedLinksIndexInContent)
        {
            schema.runtime.err.SchemaException.ensure(cache != null);
            schema.runtime.err.SchemaException.ensure(view != null);
            schema.runtime.err.SchemaException.ensure(style != null);
            schema.runtime.err.SchemaException.ensure(bdStyle != null);
            schema.runtime.err.SchemaException.ensure(backgroundStyle != null);
            // The int visiblePages has nothing to null-check, so its place in the sequence holds
            // ensure(true), which puts no constraint on it. The same holds at the two bool
            // positions below.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(renderState != null);
            schema.runtime.err.SchemaException.ensure(rendering != null);
            schema.runtime.err.SchemaException.ensure(caretState != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(state != null);
            schema.runtime.err.SchemaException.ensure(reportLState != null);
            schema.runtime.err.SchemaException.ensure(data != null);
            schema.runtime.err.SchemaException.ensure(walk != null);
            schema.runtime.err.SchemaException.ensure(drag != null);
            schema.runtime.err.SchemaException.ensure(autoscroll != null);
            schema.runtime.err.SchemaException.ensure(true);
            // Only null is rejected for userId; an empty or whitespace string is accepted.
            schema.runtime.err.SchemaException.ensure(userId != null);
            schema.runtime.err.SchemaException.ensure(draggedContent != null);
            schema.runtime.err.SchemaException.ensure(options != null);
            schema.runtime.err.SchemaException.ensure(mouseCursor != null);
            schema.runtime.err.SchemaException.ensure(undo != null);
            schema.runtime.err.SchemaException.ensure(clipboard != null);
            schema.runtime.err.SchemaException.ensure(actionsEnabled != null);
            schema.runtime.err.SchemaException.ensure(contextMenuState != null);
            schema.runtime.err.SchemaException.ensure(simpleDict != null);
            schema.runtime.err.SchemaException.ensure(queryArgsToUpdate != null);
            schema.runtime.err.SchemaException.ensure(exprsText != null);
            schema.runtime.err.SchemaException.ensure(selectedLinksIndexInContent != null);
            // Argument order here mirrors the constructor signature. With same-typed neighbours
            // such as the two RSClipboard values, a swap would be caught neither by the compiler
            // nor by the checks above.
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// Plain accessors. The eq helpers and ToString read state through these getters, whereas
        /// GetHashCode reads the fields directly. Both routes see the same values because the
        /// fields never change after construction.
        /// </summary>
        public virtual RenderCache getCache()
        {
            return cache;
        }
        
        public virtual genrap.renderschema.RenderDoc getView()
        {
            return view;
        }
        
        public virtual ELStyle getStyle()
        {
            return style;
        }
        
        public virtual BdStyle getBdStyle()
        {
            return bdStyle;
        }
        
        public virtual LogicBackgroundStyle getBackgroundStyle()
        {
            return backgroundStyle;
        }
        
        /// <summary>
        /// Returns the count exactly as stored; it is not clamped here or on the way in.
        /// </summary>
        public virtual int getVisiblePages()
        {
            return visiblePages;
        }
        
        public virtual RenderState getRenderState()
        {
            return renderState;
        }
        
        /// <summary>
        /// Returns the RenderingState field, which is separate from the RenderState returned by
        /// getRenderState. Equality and hashing treat them as two independent fields.
        /// </summary>
        public virtual RenderingState getRendering()
        {
            return rendering;
        }
        
        public virtual CaretState getCaretState()
        {
            return caretState;
        }
        
        /// <summary>
        /// Returned as stored. Getting the other value needs setNeedUpdate, which yields a new
        /// instance rather than changing this one.
        /// </summary>
        public virtual bool getNeedUpdate()
        {
            return needUpdate;
        }
        
        /// <summary>
        /// Returns the ReportState field named state. It is distinct from reportLState,
        /// renderState, rendering and caretState, which each have their own getter.
        /// </summary>
        public virtual ReportState getState()
        {
            return state;
        }
        
        public virtual ReportLState getReportLState()
        {
            return reportLState;
        }
        
        /// <summary>
        /// Returns the LimitedTreeData held by this state; create and setData keep it non-null.
        /// </summary>
        public virtual genrap.odl.intf.types.datatypes.LimitedTreeData getData()
        {
            return data;
        }
        
        public virtual WalkState getWalk()
        {
            return walk;
        }
        
        public virtual DragState getDrag()
        {
            return drag;
        }
        
        public virtual AutoScroll getAutoscroll()
        {
            return autoscroll;
        }
        
        public virtual bool getExecuteRemote()
        {
            return executeRemote;
        }
        
        /// <summary>
        /// Never null for an instance built by create or a setter, since both reject a null userId.
        /// </summary>
        public virtual string getUserId()
        {
            return userId;
        }
        
        public virtual genrap.reportschema.clipboard.RSClipboard getDraggedContent()
        {
            return draggedContent;
        }
        
        public virtual ELOptions getOptions()
        {
            return options;
        }
        
        public virtual MouseCursor getMouseCursor()
        {
            return mouseCursor;
        }
        
        public virtual UndoQueue getUndo()
        {
            return undo;
        }
        
        /// <summary>
        /// getClipboard and getDraggedContent return two different RSClipboard fields. Callers must
        /// pick the right getter, because the return types alone do not tell them apart.
        /// </summary>
        public virtual genrap.reportschema.clipboard.RSClipboard getClipboard()
        {
            return clipboard;
        }
        
        public virtual ActionsEnabled getActionsEnabled()
        {
            return actionsEnabled;
        }
        
        public virtual ContextMenuInternalState getContextMenuState()
        {
            return contextMenuState;
        }
        
        public virtual genrap.reportschema.SimpleDataDict getSimpleDict()
        {
            return simpleDict;
        }
        
        public virtual ArgNamesDict getQueryArgsToUpdate()
        {
            return queryArgsToUpdate;
        }
        
        public virtual genrap.reportschema.ExprsText getExprsText()
        {
            return exprsText;
        }
        
        /// <summary>
        /// Last accessor; its field is also the final item in eq, ToString and the hash fold.
        /// </summary>
        public virtual SelectedLink getSelectedLinksIndexInContent()
        {
            return selectedLinksIndexInContent;
        }
        
        /// <summary>
        /// Each setter follows this shape: check the one new value, then call the constructor with
        /// every current field except the one being replaced. The receiver stays as it was, so a
        /// caller that ignores the return value changes nothing. Chained calls such as
        /// s.setCache(c).setView(v) build one intermediate instance per step.
        /// </summary>
        public virtual ELState setCache(RenderCache cache)
        {
            schema.runtime.err.SchemaException.ensure(cache != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// Same pattern for the view. The previous RenderDoc stays referenced by the old state, so
        /// both states remain usable side by side.
        /// </summary>
        public virtual ELState setView(genrap.renderschema.RenderDoc view)
        {
            schema.runtime.err.SchemaException.ensure(view != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// Replaces only the ELStyle field. bdStyle and backgroundStyle are separate fields with
        /// their own setters and are carried over unchanged.
        /// </summary>
        public virtual ELState setStyle(ELStyle style)
        {
            schema.runtime.err.SchemaException.ensure(style != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setBdStyle(BdStyle bdStyle)
        {
            schema.runtime.err.SchemaException.ensure(bdStyle != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setBackgroundStyle(LogicBackgroundStyle backgroundStyle)
        {
            schema.runtime.err.SchemaException.ensure(backgroundStyle != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// Any int is accepted, since ensure(true) checks nothing; for example, setVisiblePages(-1)
        /// returns a state whose getVisiblePages() is -1.
        /// </summary>
        public virtual ELState setVisiblePages(int visiblePages)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// setRenderState and setRendering below replace different fields. A new RenderState leaves
        /// the RenderingState unchanged, and the reverse also holds.
        /// </summary>
        public virtual ELState setRenderState(RenderState renderState)
        {
            schema.runtime.err.SchemaException.ensure(renderState != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setRendering(RenderingState rendering)
        {
            schema.runtime.err.SchemaException.ensure(rendering != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setCaretState(CaretState caretState)
        {
            schema.runtime.err.SchemaException.ensure(caretState != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// Setting needUpdate to the value it already has still builds a new instance. That copy is
        /// equal to the receiver under Equals and gets the same hash, but it is a different
        /// reference.
        /// </summary>
        public virtual ELState setNeedUpdate(bool needUpdate)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// Replaces the ReportState field named state; reportLState is left untouched.
        /// </summary>
        public virtual ELState setState(ReportState state)
        {
            schema.runtime.err.SchemaException.ensure(state != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setReportLState(ReportLState reportLState)
        {
            schema.runtime.err.SchemaException.ensure(reportLState != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// A null tree data is rejected before the new instance is built, which keeps the non-null
        /// rule that GetHashCode relies on.
        /// </summary>
        public virtual ELState setData(genrap.odl.intf.types.datatypes.LimitedTreeData data)
        {
            schema.runtime.err.SchemaException.ensure(data != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setWalk(WalkState walk)
        {
            schema.runtime.err.SchemaException.ensure(walk != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// Only drag changes. draggedContent is a separate field set through setDraggedContent, so
        /// updating one leaves the other as it was.
        /// </summary>
        public virtual ELState setDrag(DragState drag)
        {
            schema.runtime.err.SchemaException.ensure(drag != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setAutoscroll(AutoScroll autoscroll)
        {
            schema.runtime.err.SchemaException.ensure(autoscroll != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// Like setNeedUpdate, any bool is accepted; the new instance differs from the receiver
        /// only in executeRemote.
        /// </summary>
        public virtual ELState setExecuteRemote(bool executeRemote)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// Rejects null only, so setUserId("") succeeds and stores the empty string.
        /// </summary>
        public virtual ELState setUserId(string userId)
        {
            schema.runtime.err.SchemaException.ensure(userId != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// Replaces only the dragged content. The clipboard field is carried over unchanged even
        /// though it has the same type.
        /// </summary>
        public virtual ELState setDraggedContent(genrap.reportschema.clipboard.RSClipboard draggedContent)
        {
            schema.runtime.err.SchemaException.ensure(draggedContent != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setOptions(ELOptions options)
        {
            schema.runtime.err.SchemaException.ensure(options != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setMouseCursor(MouseCursor mouseCursor)
        {
            schema.runtime.err.SchemaException.ensure(mouseCursor != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setUndo(UndoQueue undo)
        {
            schema.runtime.err.SchemaException.ensure(undo != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// Replaces the clipboard field; draggedContent is carried over unchanged.
        /// </summary>
        public virtual ELState setClipboard(genrap.reportschema.clipboard.RSClipboard clipboard)
        {
            schema.runtime.err.SchemaException.ensure(clipboard != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setActionsEnabled(ActionsEnabled actionsEnabled)
        {
            schema.runtime.err.SchemaException.ensure(actionsEnabled != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setContextMenuState(ContextMenuInternalState contextMenuState)
        {
            schema.runtime.err.SchemaException.ensure(contextMenuState != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setSimpleDict(genrap.reportschema.SimpleDataDict simpleDict)
        {
            schema.runtime.err.SchemaException.ensure(simpleDict != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setQueryArgsToUpdate(ArgNamesDict queryArgsToUpdate)
        {
            schema.runtime.err.SchemaException.ensure(queryArgsToUpdate != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        public virtual ELState setExprsText(genrap.reportschema.ExprsText exprsText)
        {
            schema.runtime.err.SchemaException.ensure(exprsText != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// Last field in every ordering the class uses: constructor, eq chain, ToString and hash
        /// fold.
        /// </summary>
        public virtual ELState setSelectedLinksIndexInContent(SelectedLink selectedLinksIndexInContent)
        {
            schema.runtime.err.SchemaException.ensure(selectedLinksIndexInContent != null);
            return new ELState(cache, view, style, bdStyle, backgroundStyle, visiblePages, 
                               renderState, rendering, caretState, needUpdate, state, reportLState, 
                               data, walk, drag, autoscroll, executeRemote, userId, draggedContent, 
                               options, mouseCursor, undo, clipboard, actionsEnabled, contextMenuState, 
                               simpleDict, queryArgsToUpdate, exprsText, 
                               selectedLinksIndexInContent);
        }
        
        /// <summary>
        /// Accepts any object but matches only ELState instances. Null or any other type gives
        /// false without calling eq, and a matching object goes through the field-by-field
        /// comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ELState && eq(((ELState)obj));
        }
        
        /// <summary>
        /// Checks null first, then reference identity as a shortcut, then ANDs the per-field
        /// comparers in declaration order. Because &amp;&amp; stops at the first differing field,
        /// two states that differ only in cache are rejected after one comparison, while equal
        /// states cost all twenty-nine.
        /// </summary>
        public virtual bool eq(ELState obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Casting both sides to object forces a reference comparison, so this shortcut is
            // taken only for the very same instance.
            if ((object)this == (object)obj)
            {
                return true;
            }
            // Every field must be listed here. A field left out would let two states that differ
            // in it compare equal, while GetHashCode, which folds all fields, could still give
            // them different hashes.
            return eqCache(this, obj) && eqView(this, obj) && eqStyle(this, obj) && 
                   eqBdStyle(this, obj) && eqBackgroundStyle(this, obj) && 
                   eqVisiblePages(this, obj) && eqRenderState(this, obj) && 
                   eqRendering(this, obj) && eqCaretState(this, obj) && eqNeedUpdate(this, obj) && 
                   eqState(this, obj) && eqReportLState(this, obj) && eqData(this, obj) && 
                   eqWalk(this, obj) && eqDrag(this, obj) && eqAutoscroll(this, obj) && 
                   eqExecuteRemote(this, obj) && eqUserId(this, obj) && 
                   eqDraggedContent(this, obj) && eqOptions(this, obj) && 
                   eqMouseCursor(this, obj) && eqUndo(this, obj) && eqClipboard(this, obj) && 
                   eqActionsEnabled(this, obj) && eqContextMenuState(this, obj) && 
                   eqSimpleDict(this, obj) && eqQueryArgsToUpdate(this, obj) && 
                   eqExprsText(this, obj) && eqSelectedLinksIndexInContent(this, obj);
        }
        
        /// <summary>
        /// Each comparer reads the field from both states via the getters. Two nulls count as equal
        /// and null against non-null as unequal; otherwise the field type's own eq decides what
        /// equal means for that field.
        /// </summary>
        private static bool eqCache(ELState o1, ELState o2)
        {
            RenderCache a = o1.getCache();
            RenderCache b = o2.getCache();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqView(ELState o1, ELState o2)
        {
            genrap.renderschema.RenderDoc a = o1.getView();
            genrap.renderschema.RenderDoc b = o2.getView();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqStyle(ELState o1, ELState o2)
        {
            ELStyle a = o1.getStyle();
            ELStyle b = o2.getStyle();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqBdStyle(ELState o1, ELState o2)
        {
            BdStyle a = o1.getBdStyle();
            BdStyle b = o2.getBdStyle();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqBackgroundStyle(ELState o1, ELState o2)
        {
            LogicBackgroundStyle a = o1.getBackgroundStyle();
            LogicBackgroundStyle b = o2.getBackgroundStyle();
            return (a == null ? b == null : a.eq(b));
        }
        
        /// <summary>
        /// The int is compared with ==; value fields need no null handling or eq call.
        /// </summary>
        private static bool eqVisiblePages(ELState o1, ELState o2)
        {
            int a = o1.getVisiblePages();
            int b = o2.getVisiblePages();
            return (a == b);
        }
        
        private static bool eqRenderState(ELState o1, ELState o2)
        {
            RenderState a = o1.getRenderState();
            RenderState b = o2.getRenderState();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqRendering(ELState o1, ELState o2)
        {
            RenderingState a = o1.getRendering();
            RenderingState b = o2.getRendering();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqCaretState(ELState o1, ELState o2)
        {
            CaretState a = o1.getCaretState();
            CaretState b = o2.getCaretState();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqNeedUpdate(ELState o1, ELState o2)
        {
            bool a = o1.getNeedUpdate();
            bool b = o2.getNeedUpdate();
            return (a == b);
        }
        
        private static bool eqState(ELState o1, ELState o2)
        {
            ReportState a = o1.getState();
            ReportState b = o2.getState();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqReportLState(ELState o1, ELState o2)
        {
            ReportLState a = o1.getReportLState();
            ReportLState b = o2.getReportLState();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqData(ELState o1, ELState o2)
        {
            genrap.odl.intf.types.datatypes.LimitedTreeData a = o1.getData();
            genrap.odl.intf.types.datatypes.LimitedTreeData b = o2.getData();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqWalk(ELState o1, ELState o2)
        {
            WalkState a = o1.getWalk();
            WalkState b = o2.getWalk();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqDrag(ELState o1, ELState o2)
        {
            DragState a = o1.getDrag();
            DragState b = o2.getDrag();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqAutoscroll(ELState o1, ELState o2)
        {
            AutoScroll a = o1.getAutoscroll();
            AutoScroll b = o2.getAutoscroll();
            return (a == null ? b == null : a.eq(b));
        }
        
        /// <summary>
        /// Plain == on two bools, matching how needUpdate is compared above.
        /// </summary>
        private static bool eqExecuteRemote(ELState o1, ELState o2)
        {
            bool a = o1.getExecuteRemote();
            bool b = o2.getExecuteRemote();
            return (a == b);
        }
        
        /// <summary>
        /// Uses string.Equals, an ordinal, case-sensitive comparison, so "Ab" and "ab" are unequal.
        /// </summary>
        private static bool eqUserId(ELState o1, ELState o2)
        {
            string a = o1.getUserId();
            string b = o2.getUserId();
            return (a == null ? b == null : a.Equals(b));
        }
        
        private static bool eqDraggedContent(ELState o1, ELState o2)
        {
            genrap.reportschema.clipboard.RSClipboard a = o1.getDraggedContent();
            genrap.reportschema.clipboard.RSClipboard b = o2.getDraggedContent();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqOptions(ELState o1, ELState o2)
        {
            ELOptions a = o1.getOptions();
            ELOptions b = o2.getOptions();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqMouseCursor(ELState o1, ELState o2)
        {
            MouseCursor a = o1.getMouseCursor();
            MouseCursor b = o2.getMouseCursor();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqUndo(ELState o1, ELState o2)
        {
            UndoQueue a = o1.getUndo();
            UndoQueue b = o2.getUndo();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqClipboard(ELState o1, ELState o2)
        {
            genrap.reportschema.clipboard.RSClipboard a = o1.getClipboard();
            genrap.reportschema.clipboard.RSClipboard b = o2.getClipboard();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqActionsEnabled(ELState o1, ELState o2)
        {
            ActionsEnabled a = o1.getActionsEnabled();
            ActionsEnabled b = o2.getActionsEnabled();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqContextMenuState(ELState o1, ELState o2)
        {
            ContextMenuInternalState a = o1.getContextMenuState();
            ContextMenuInternalState b = o2.getContextMenuState();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqSimpleDict(ELState o1, ELState o2)
        {
            genrap.reportschema.SimpleDataDict a = o1.getSimpleDict();
            genrap.reportschema.SimpleDataDict b = o2.getSimpleDict();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqQueryArgsToUpdate(ELState o1, ELState o2)
        {
            ArgNamesDict a = o1.getQueryArgsToUpdate();
            ArgNamesDict b = o2.getQueryArgsToUpdate();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqExprsText(ELState o1, ELState o2)
        {
            genrap.reportschema.ExprsText a = o1.getExprsText();
            genrap.reportschema.ExprsText b = o2.getExprsText();
            return (a == null ? b == null : a.eq(b));
        }
        
        private static bool eqSelectedLinksIndexInContent(ELState o1, ELState o2)
        {
            SelectedLink a = o1.getSelectedLinksIndexInContent();
            SelectedLink b = o2.getSelectedLinksIndexInContent();
            return (a == null ? b == null : a.eq(b));
        }
        
        /// <summary>
        /// Builds a brace-wrapped list of name=value pairs in field declaration order, for example
        /// {cache=..., visiblePages=2, ..., needUpdate=true, ...}. Nested values go through
        /// StringBuilder.Append(object), which uses their ToString and writes nothing for null.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder a = new System.Text.StringBuilder();
            a.Append("{");
            a.Append("cache=");
            a.Append(this.getCache());
            a.Append(", ");
            a.Append("view=");
            a.Append(this.getView());
            a.Append(", ");
            a.Append("style=");
            a.Append(this.getStyle());
            a.Append(", ");
            a.Append("bdStyle=");
            a.Append(this.getBdStyle());
            a.Append(", ");
            a.Append("backgroundStyle=");
            a.Append(this.getBackgroundStyle());
            a.Append(", ");
            a.Append("visiblePages=");
            a.Append(this.getVisiblePages());
            a.Append(", ");
            a.Append("renderState=");
            a.Append(this.getRenderState());
            a.Append(", ");
            a.Append("rendering=");
            a.Append(this.getRendering());
            a.Append(", ");
            a.Append("caretState=");
            a.Append(this.getCaretState());
            a.Append(", ");
            a.Append("needUpdate=");
            // Bools are written as lowercase true and false, rather than through Append(bool),
            // which would give True and False.
            a.Append(this.getNeedUpdate() ? "true" : "false");
            a.Append(", ");
            a.Append("state=");
            a.Append(this.getState());
            a.Append(", ");
            a.Append("reportLState=");
            a.Append(this.getReportLState());
            a.Append(", ");
            a.Append("data=");
            a.Append(this.getData());
            a.Append(", ");
            a.Append("walk=");
            a.Append(this.getWalk());
            a.Append(", ");
            a.Append("drag=");
            a.Append(this.getDrag());
            a.Append(", ");
            a.Append("autoscroll=");
            a.Append(this.getAutoscroll());
            a.Append(", ");
            a.Append("executeRemote=");
            a.Append(this.getExecuteRemote() ? "true" : "false");
            a.Append(", ");
            a.Append("userId=");
            // Append(string) writes the id as it is, so an empty id leaves nothing after the
            // equals sign.
            a.Append(this.getUserId());
            a.Append(", ");
            a.Append("draggedContent=");
            a.Append(this.getDraggedContent());
            a.Append(", ");
            a.Append("options=");
            a.Append(this.getOptions());
            a.Append(", ");
            a.Append("mouseCursor=");
            a.Append(this.getMouseCursor());
            a.Append(", ");
            a.Append("undo=");
            a.Append(this.getUndo());
            a.Append(", ");
            a.Append("clipboard=");
            a.Append(this.getClipboard());
            a.Append(", ");
            a.Append("actionsEnabled=");
            a.Append(this.getActionsEnabled());
            a.Append(", ");
            a.Append("contextMenuState=");
            a.Append(this.getContextMenuState());
            a.Append(", ");
            a.Append("simpleDict=");
            a.Append(this.getSimpleDict());
            a.Append(", ");
            a.Append("queryArgsToUpdate=");
            a.Append(this.getQueryArgsToUpdate());
            a.Append(", ");
            a.Append("exprsText=");
            a.Append(this.getExprsText());
            a.Append(", ");
            a.Append("selectedLinksIndexInContent=");
            a.Append(this.getSelectedLinksIndexInContent());
            // The separator is appended only between pairs, so the last pair has no trailing comma
            // before the closing brace.
            a.Append("}");
            return a.ToString();
        }
        
        /// <summary>
        /// Computes the hash once and caches it. Starting from TYPE_HASH, each field's hash plus a
        /// per-field constant is XORed in, so an equal value in two different fields contributes
        /// differently. Value fields use the int itself or one of two constants per bool.
        /// </summary>
        public override int GetHashCode()
        {
            // Zero doubles as the not-yet-computed marker, so the fold runs on the first call and
            // later calls return the stored value.
            if (hash == 0)
            {
                int a = TYPE_HASH;
                // Calls GetHashCode on each reference field with no null guard, relying on create
                // and the setters never storing null. The sums can exceed the int range; under
                // C#'s default unchecked arithmetic they wrap instead of throwing.
                a ^= cache.GetHashCode() + -1610875854;
                a ^= view.GetHashCode() + -605579275;
                a ^= style.GetHashCode() + -1595512223;
                a ^= bdStyle.GetHashCode() + 1615485759;
                a ^= backgroundStyle.GetHashCode() + 881006035;
                // visiblePages enters as its raw value plus a constant, so visiblePages 1 and 2
                // give inputs that differ by exactly one before the XOR.
                a ^= visiblePages + 1315410882;
                a ^= renderState.GetHashCode() + -2142295733;
                a ^= rendering.GetHashCode() + -1691591876;
                a ^= caretState.GetHashCode() + 357779486;
                // Each bool picks one of two constants, so flipping needUpdate alone changes its
                // contribution to the fold.
                a ^= (needUpdate ? 920815183 : -920815184);
                a ^= state.GetHashCode() + -1595535039;
                a ^= reportLState.GetHashCode() + 1939525417;
                a ^= data.GetHashCode() + -606122758;
                a ^= walk.GetHashCode() + -605556967;
                a ^= drag.GetHashCode() + -606107004;
                a ^= autoscroll.GetHashCode() + -1576687988;
                a ^= (executeRemote ? -2134356789 : 2134356788);
                // userId is hashed by the vjsharp StringImpl.hashCode helper, so its contribution
                // comes from that library's string hash, not string.GetHashCode.
                a ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
                a ^= draggedContent.GetHashCode() + -673654825;
                a ^= options.GetHashCode() + 641820494;
                a ^= mouseCursor.GetHashCode() + -126782197;
                a ^= undo.GetHashCode() + -605604300;
                a ^= clipboard.GetHashCode() + -836677050;
                a ^= actionsEnabled.GetHashCode() + 1254632660;
                a ^= contextMenuState.GetHashCode() + -376437037;
                a ^= simpleDict.GetHashCode() + 768453080;
                a ^= queryArgsToUpdate.GetHashCode() + 69105849;
                a ^= exprsText.GetHashCode() + 1271985179;
                a ^= selectedLinksIndexInContent.GetHashCode() + -1108472560;
                // If the fold cancels out to zero, TYPE_HASH is stored instead. Storing zero would
                // leave the cache looking empty, and the fold would then rerun on every call.
                hash = (a == 0 ? TYPE_HASH : a);
            }
            return hash;
        }
        
        /// <summary>
        /// Hides the protected object.MemberwiseClone with a public virtual method of the same
        /// name. It first calls the vjsharp ObjectImpl.clone helper on this, then returns
        /// base.MemberwiseClone. That is a shallow copy whose fields point at the same objects and
        /// which keeps the cached hash, still valid since the fields match.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
