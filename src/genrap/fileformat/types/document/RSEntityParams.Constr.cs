/*
 * Builds an RSEntityParams step by step and walks one entry by entry, through nested helpers that
 * share state with their enclosing instances. Each nextElemConstr call yields an EntryConstr: its
 * entryConstr creates a fresh RSEntityParam builder, and its done(key) disposes that builder and
 * puts the value into the outer map under key. ElemConstr.done then marks the build finished, and
 * only after that does dispose return the map. Traversal wraps the map's iterator, and each
 * EntryTraverser takes the next entry when it is created.
 */
using System;
using genrap.fileformat.types.document;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.fileformat.types.document
{

public partial class RSEntityParams
{
    public class Constr
    {
        /// <summary>
        /// Holds the map built so far; each finished entry replaces it with the new map that put
        /// returns.
        /// </summary>
        private RSEntityParams constructed;

        private Boolean isDone;
        public Constr() : base() {
            // Starting from the shared empty map means a build that adds no entries disposes to
            // EMPTY itself.
            this.constructed = RSEntityParams.EMPTY;
            isDone = false;
        }
        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new RSEntityParams.Constr.ElemConstr(this));
        }
        public virtual RSEntityParams dispose() {
            // Fails unless ElemConstr.done has run, so a partly built map is not returned.
            SchemaException.ensure(isDone);
            return constructed;
        }
        public class ElemConstr : ArrayConstr
        {
            public ElemConstr(RSEntityParams.Constr enclosing_instance) {
                this.enclosing_instance = enclosing_instance;
                nextValOrNull = null;
            }
            /// <summary>
            /// Value builder of the entry in progress, shared by every EntryConstr of this
            /// ElemConstr, so entries must be built one after another.
            /// </summary>
            private RSEntityParam.Constr nextValOrNull;

            public virtual UntypedConstr nextElemConstr() {
                return new UntypedConstr(new RSEntityParams.Constr.ElemConstr.EntryConstr(this));
            }

            public virtual void done() {
                Boolean flag = true;
                // isDone ^ true holds only while isDone is false, so a second done call fails.
                SchemaException.ensure(enclosing_instance.isDone ^ flag);
                enclosing_instance.isDone = flag;
            }
            public class EntryConstr : DictExtKeyElemConstr
            {
                public EntryConstr(RSEntityParams.Constr.ElemConstr enclosing_instance) {
                    this.enclosing_instance = enclosing_instance;
                    isDone = false;
                }
                private Boolean isDone;
                public virtual UntypedConstr entryConstr() {
                    Boolean flag = true;
                    // Calling this twice before done(key) replaces the pending builder, and only
                    // the last one is stored.
                    SchemaException.ensure(isDone ^ flag);
                    enclosing_instance.nextValOrNull = RSEntityParam.constructor();
                    return enclosing_instance.nextValOrNull.asUntyped();
                }
                public virtual void done(System.String key) {
                    Boolean flag = true;
                    SchemaException.ensure(isDone ^ flag);
                    // Needs entryConstr to have run first, since the pending builder is disposed
                    // here; setting isDone afterwards blocks further calls on this entry.
                    enclosing_instance.enclosing_instance.constructed = enclosing_instance.enclosing_instance.constructed.put(key, enclosing_instance.nextValOrNull.dispose());
                    isDone = flag;
                }
                private RSEntityParams.Constr.ElemConstr enclosing_instance;
            }
            private RSEntityParams.Constr enclosing_instance;
        }
    }
    public class ElemTraverser : ArrayTraverser
    {
        public ElemTraverser(RSEntityParams enclosing_instance) {
            this.enclosing_instance = enclosing_instance;
            iter = enclosing_instance.map.iterator();
        }
        private java.util.Iterator iter;

        public virtual SchemaTraverser next() {
            return new SchemaTraverser(new RSEntityParams.ElemTraverser.EntryTraverser(this));
        }

        public virtual Boolean hasNext() {
            return iter.hasNext();
        }
        public class EntryTraverser : DictExtKeyElemTraverser
        {
            public EntryTraverser(RSEntityParams.ElemTraverser enclosing_instance) {
                this.enclosing_instance = enclosing_instance;
                // Taking the entry here means each next call consumes one map entry, so hasNext
                // must be checked before every next.
                entry = (ObjectRecord.Entry)enclosing_instance.iter.next();
            }
            private ObjectRecord.Entry entry;

            public virtual SchemaTraverser getEntry() {
                RSEntityParam value_Renamed = RSEntityParams.castElem(entry.value);
                return value_Renamed.traverser();
            }

            public virtual System.String getKey() {
                return entry.key;
            }
            private RSEntityParams.ElemTraverser enclosing_instance;
        }
        private RSEntityParams enclosing_instance;
    }
}
}
