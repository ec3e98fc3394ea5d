/*
 * Defines an immutable record that pairs a non-null string key with a non-null ToolbarsView, along
 * with the plumbing the schema runtime uses to build it and walk it field by field. Instances come
 * only from create or the setters, which check for null and return a new object rather than
 * changing the current one. The nested Constr builds a record in steps: asUntyped hands out a
 * FieldsConstr, the caller asks it for the key constructor and then the view constructor, calls
 * done, and only then may Constr.dispose return the record. FieldsTraverser goes the other way,
 * exposing field 0 as a string value and field 1 through the view's own traverser.
 */
namespace genrap.fileformat.ui {
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.fileformat.ui;
    using java.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.types;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AppToolbar : ImmObject {
        
        /// <summary>
        /// Created once from this class's type and shared by every caller.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(AppToolbar));
        
        public const string TYPE_NAME = "AppToolbar";
        private const int TYPE_HASH = 1985875514;
        /// <summary>
        /// Cached hash code, where 0 means it has not been computed yet; GetHashCode fills it on
        /// the first call and returns the stored value afterwards.
        /// </summary>
        private int hash;
        private readonly string key;
        private readonly ToolbarsView view;
        
        /// <summary>
        /// Does no checks of its own; create and both setters validate their arguments before
        /// calling it.
        /// </summary>
        private AppToolbar(string key, ToolbarsView view) {
            this.hash = 0;
            this.key = key;
            this.view = view;
        }
        
        /// <summary>
        /// Public entry point: SchemaException.ensure rejects a null key or view before the object
        /// exists, so each instance holds both values.
        /// </summary>
        public static AppToolbar create(string key, ToolbarsView view) {
            SchemaException.ensure((key != null));
            SchemaException.ensure((view != null));
            return new AppToolbar(key, view);
        }
        
        public virtual string getKey() {
            return this.key;
        }
        
        public virtual ToolbarsView getView() {
            return this.view;
        }
        
        /// <summary>
        /// Copy-on-write: returns a new record with the given key and the same view, whose hash
        /// cache starts again at 0, and leaves this record as it was.
        /// </summary>
        public virtual AppToolbar setKey(string key) {
            SchemaException.ensure((key != null));
            return new AppToolbar(key, this.view);
        }
        
        /// <summary>
        /// Same pattern as setKey, but the view is replaced and the key is kept.
        /// </summary>
        public virtual AppToolbar setView(ToolbarsView view) {
            SchemaException.ensure((view != null));
            return new AppToolbar(this.key, view);
        }
        
        /// <summary>
        /// Accepts only AppToolbar instances; everything else is unequal. The real comparison is
        /// done by eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is AppToolbar) 
                        && this.eq(((AppToolbar)(obj))));
        }
        
        /// <summary>
        /// Returns true at once for the same reference. Otherwise the key must match by string
        /// content and the view must match by its own eq.
        /// </summary>
        public virtual bool eq(AppToolbar obj) {
            if ((obj == null)) {
                return false;
            }
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            return (AppToolbar.eqKey(this, obj) 
                        && AppToolbar.eqView(this, obj));
        }
        
        /// <summary>
        /// Two null keys count as equal and one null key as unequal; only when both are present is
        /// StringImpl.equals asked to compare their contents.
        /// </summary>
        private static bool eqKey(AppToolbar o1, AppToolbar o2) {
            string e1 = o1.getKey();
            string e2 = o2.getKey();
            return ((e1 == null) 
                        ? (e2 == null) 
                        : ((e2 != null) 
                                    && StringImpl.equals(e1, e2)));
        }
        
        /// <summary>
        /// Same null handling as eqKey, but the views are compared with ToolbarsView.eq, so nested
        /// view content decides equality.
        /// </summary>
        private static bool eqView(AppToolbar o1, AppToolbar o2) {
            ToolbarsView e1 = o1.getView();
            ToolbarsView e2 = o2.getView();
            return ((e1 == null) 
                        ? (e2 == null) 
                        : ((e2 != null) 
                                    && e1.eq(e2)));
        }
        
        /// <summary>
        /// Builds text such as {key=main, view=...}, where the view part is whatever the view's own
        /// string form produces.
        /// </summary>
        public override string ToString() {
            StringBuffer b = new StringBuffer();
            b.append("{");
            b.append("key=");
            b.append(this.getKey());
            b.append(", ");
            b.append("view=");
            b.append(this.getView());
            b.append("}");
            return b.ToString();
        }
        
        /// <summary>
        /// Starts from a fixed type seed and XORs in the key's string hash and the view's hash,
        /// each shifted by its own constant. The result is cached in hash. If the mix comes out as
        /// 0, the seed is stored instead, because 0 marks an empty cache and would otherwise force
        /// a recomputation on every call.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = 1985875514;
                h = (((h ^ 
                            (StringImpl.hashCode(this.key) + 1227380495)) 
                            ^ (this.view.GetHashCode() + -605579275)) 
                            | 0);
                this.hash = ((h != 0) ? h : 1985875514);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Each call returns a new traverser bound to this record; the record itself is never
        /// changed by traversal.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new AppToolbar.FieldsTraverser(this));
        }
        
        /// <summary>
        /// Returns a fresh builder, so separate calls never share field state.
        /// </summary>
        [JavaFlags(25)]
        public static AppToolbar.Constr constructor() {
            return new AppToolbar.Constr();
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Step-by-step builder. next counts how many fields have been handed out (0 none, 1 key, 2
        /// view). keyConstrOrNull and viewConstrOrNull hold the sub-builder of the field currently
        /// open. keyVal and viewVal receive their results once the next step or done closes that
        /// field.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            
            /// <summary>
            /// <code>\* Ile pareametrów ustalono \*
            ///                      */</code>
            /// </summary>
            private int next;
            
            /// <summary>
            /// <code>\* Czy zakończono konstrukcję \*
            ///                         */</code>
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// Non-null only while the key field is open, that is, from nextFieldConstr at next 0
            /// until the following disposePrevious stores the key.
            /// </summary>
            private SimpleConstr keyConstrOrNull;
            
            /// <summary>
            /// Non-null only while the view field is open, from the second nextFieldConstr until
            /// done or a later call closes it.
            /// </summary>
            private ToolbarsView.Constr viewConstrOrNull;
            
            private string keyVal;
            
            private ToolbarsView viewVal;
            
            /// <summary>
            /// <code>(konstruktor zwykły)
            ///                           \*
            ///                           \* resetuje stan
            ///                          */</code>
            /// </summary>
            [JavaFlags(2)]
            public Constr() {
                // keyVal and viewVal stay null here. Calling dispose before done therefore fails
                // on isDone instead of reaching create with missing values.
                this.next = 0;
                this.isDone = false;
                this.keyConstrOrNull = null;
                this.viewConstrOrNull = null;
            }
            
            /// <summary>
            /// Each call wraps this same builder, so every FieldsConstr it returns shares one next
            /// counter and one set of values.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new Constr.FieldsConstr(this));
            }
            
            /// <summary>
            /// <code>\* kończy konstrukcję \*
            ///                        \* zwraca ukonstruowany obiekt      */</code>
            /// </summary>
            public virtual AppToolbar dispose() {
                // Allowed only after FieldsConstr.done has closed both fields; create then checks
                // once more that neither collected value is null.
                SchemaException.ensure(this.isDone);
                return AppToolbar.create(this.keyVal, this.viewVal);
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// Field-by-field protocol over the outer builder: nextFieldConstr opens the fields in
            /// order, key then view, and done closes the last one. All progress is kept in the
            /// outer Constr rather than here.
            /// </summary>
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [InnerAttribute()]
            public class FieldsConstr : StructConstr {
                
                /// <summary>
                /// <code>\* trzymający referencję na obiekt zewnętrzny
                ///                         */</code>
                /// </summary>
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private Constr outer;
                
                /// <summary>
                /// Closes the field opened by the last nextFieldConstr, using next as the marker.
                /// At 0 nothing is open yet. At 1 the key constructor is finished and its value is
                /// read as a string into keyVal. At 2 the view constructor is finished into
                /// viewVal. The sub-builder reference is then cleared, so a second close at the
                /// same next fails the ensure.
                /// </summary>
                private void disposePrevious() {
                    switch (this.outer.next) {
                        case 0:
                        {
                            break;
                        }
                        
                        case 1:
                        {
                            SchemaException.ensure((this.outer.keyConstrOrNull != null));
                            this.outer.keyVal = this.outer.keyConstrOrNull.dispose().asString();
                            this.outer.keyConstrOrNull = null;
                            break;
                        }
                        
                        case 2:
                        {
                            SchemaException.ensure((this.outer.viewConstrOrNull != null));
                            this.outer.viewVal = this.outer.viewConstrOrNull.dispose();
                            this.outer.viewConstrOrNull = null;
                            break;
                        }
                        
                        // next goes past 2 only after a third nextFieldConstr or a skip call has
                        // already advanced it, so from then on every step of this builder throws
                        // here.
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Closes the previous field, then uses the old value of next to choose the field
                /// to open, and increments next. For example, the first call finds 0, closes
                /// nothing, opens a SimpleConstr for the key and leaves next at 1. The second call
                /// stores the key, opens a ToolbarsView constructor and leaves next at 2. A third
                /// call stores the view and then throws, leaving next at 3.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr() {
                    Constr.FieldsConstr self = this;
                    self.disposePrevious();
                    switch ((this.outer.next++)) {
                        case 0:
                        {
                            this.outer.keyConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(this.outer.keyConstrOrNull);
                        }
                        
                        case 1:
                        {
                            this.outer.viewConstrOrNull = ToolbarsView.constructor();
                            return this.outer.viewConstrOrNull.asUntyped();
                        }
                        
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// The switch has only a default branch, so no field here can be skipped. Each call
                /// closes the pending field, advances next and then throws.
                /// </summary>
                public virtual void skipNextOptField() {
                    Constr.FieldsConstr self = this;
                    self.disposePrevious();
                    switch ((this.outer.next++)) {
                        
                        default:
                        {
                            throw SchemaException.err();
                        }
                    }
                }
                
                /// <summary>
                /// Fits with FieldsTraverser.isDefault returning false: no field can be left to a
                /// default, so every call throws.
                /// </summary>
                public virtual void skipNextDefField() {
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// isDone ^ true holds only while isDone is false, so a second done fails.
                /// Requiring next == 2 rejects a builder that never opened the view. The final
                /// disposePrevious stores the view before the builder is marked finished.
                /// </summary>
                public virtual void done() {
                    bool ok = true;
                    Constr.FieldsConstr self = this;
                    SchemaException.ensure((this.outer.isDone ^ ok));
                    SchemaException.ensure((this.outer.next == 2));
                    self.disposePrevious();
                    this.outer.isDone = true;
                }
                
                
                public FieldsConstr(Constr outer) {
                    this.outer = outer;
                    if (outer == null) {
                        ObjectImpl.getClass(outer);
                    }
                }
                
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        
        /// <summary>
        /// Read-only, index-based view of one record's fields for the schema runtime; it uses the
        /// same field order as FieldsConstr.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [JavaFlags(32)]
        [InnerAttribute()]
        public class FieldsTraverser : StructTraverser {
            
            /// <summary>
            /// <code>\* trzymający referencję na obiekt zewnętrzny
            ///                         */</code>
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private AppToolbar outer;
            
            /// <summary>
            /// Index 0 wraps the key as a string value. Index 1 hands over to the view's own
            /// traverser, so ToolbarsView walks its nested structure. Any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                switch (fieldIndex) {
                    case 0:
                    {
                        return new SchemaTraverser(SimpleVal.createString(this.outer.getKey()));
                    }
                    
                    case 1:
                    {
                        return this.outer.getView().traverser();
                    }
                    
                    default:
                    {
                        throw SchemaException.err();
                    }
                }
            }
            
            /// <summary>
            /// Both fields are always stored explicitly, so no index counts as defaulted.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                return false;
            }
            
            
            /// <summary>
            /// Binds to the record being walked; the getters on that record supply every value
            /// returned.
            /// </summary>
            public FieldsTraverser(AppToolbar outer) {
                this.outer = outer;
                if (outer == null) {
                    ObjectImpl.getClass(outer);
                }
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
