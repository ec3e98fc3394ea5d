using System;
using System.Text;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.lang
{
    /// <summary>
    /// Immutable ordered list of Lang entries; every change returns a new list and never alters
    /// this one.
    /// </summary>
    public class Langs : ImmObject
    {
        //Schema variant generated in 'DataTypesCSharpAssoc' generator
        public static readonly Langs EMPTY = new Langs();
        public static readonly Schema SCHEMA = new Schema(typeof(Langs));
        public const String TYPE_NAME = "Langs";
        private readonly ObjectArray arr;
        private  Langs(ObjectArray arr)
        {
            this.arr = arr;
        }
        //### fragment proxy_cons 0 begin
        //constructor proxy 
        public Langs() : this(ObjectArray.ZERO)
        {
        }
        //### fragment proxy_cons 0 end
        //### fragment eq 0 begin
        //equals from java.lang.Object
        public override bool Equals(System.Object obj)
        {
            return (obj is Langs) && this.eq((Langs) obj);
        }
        //eq impl from equals
        public virtual bool eq(Langs obj)
        {
            // Throws on a null argument instead of returning false, unlike Lang.eq.
            return this.arr.Equals(obj.arr);
        }
        //### fragment eq 0 end
        //### fragment size 0 begin
        public virtual int size()
        {
            return this.arr.size();
        }
        //### fragment size 0 end
        //### fragment add 0 begin
        public virtual Langs add(Lang elem)
        {
            // Null elements are refused, so get and ToString never meet a null entry.
            SchemaException.ensure(elem != null);
            return new Langs(this.arr.add(elem));
        }
        //### fragment add 0 end
        //### fragment put 0 begin
        public virtual Langs put(int i, Lang elem)
        {
            SchemaException.ensure(elem != null);
            return new Langs(this.arr.put(i, elem));
        }
        //### fragment put 0 end
        //### fragment insert 0 begin
        public virtual Langs insert(int pos, Lang elem)
        {
            SchemaException.ensure(elem != null);
            return new Langs(this.arr.insert(pos, elem));
        }
        //### fragment insert 0 end
        //### fragment remove 0 begin
        public virtual Langs remove(int index)
        {
            return new Langs(this.arr.remove(index));
        }
        //### fragment remove 0 end
        //### fragment move 0 begin
        public virtual Langs move(int oldpos, int newpos)
        {
            return new Langs(this.arr.move(oldpos, newpos));
        }
        //### fragment move 0 end
        //### fragment concat 0 begin
        public virtual Langs concat(Langs obj)
        {
            // Appends obj's entries one at a time after this list's; each add makes a new list, so
            // the cost grows with obj.size().
            Langs val1;
            val1 = this;
            for (int val2 = 0; val2 < obj.size(); val2++)
            {
                val1 = val1.add(obj.get(val2));
            }
            return val1;
        }
        //### fragment concat 0 end
        //### fragment get 0 begin
        public virtual Lang get(int ix)
        {
            // Only Lang elements are stored, since every entry point checks that, so this cast
            // does not fail.
            return (Lang) this.arr.get(ix);
        }
        //### fragment get 0 end
        //### fragment find 0 begin
        public virtual int find(Lang elem)
        {
            return this.arr.find(elem);
        }
        //### fragment find 0 end
        //### fragment String 0 begin
        public override String ToString()
        {
            StringBuilder val1 = new StringBuilder();
            {
                val1.Append("[");
                {
                    for (int ix = 0; ix < this.size(); ix++)
                    {
                        val1.Append(this.get(ix));
                        // A separator goes between entries only, for example "[a, b]"; an empty
                        // list prints "[]".
                        if (ix < this.size() - 1)
                        {
                            val1.Append(", ");
                        }
                    }
                }
                val1.Append("]");
            }
            return val1.ToString();
        }
        //### fragment String 0 end
        //### fragment HashCode 0 begin
        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }
        //### fragment HashCode 0 end
        //### fragment traverser_decl 0 begin
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new Langs.ElemTraverser(this));
        }
        //### fragment traverser_decl 0 end
        //### fragment constr_decl 0 begin
        public static Langs.Constr constructor()
        {
            return new Langs.Constr();
        }
        //### fragment constr_decl 0 end
        //### fragment constr_init 0 begin
        public class Constr
        {
            private Langs constructed;
            private bool isDone;
            //### fragment ctor_init 0 begin
            //constructor initiator for a ctor 
            public Constr()
            {
                // Starts from the shared empty list; adds return new lists, so EMPTY itself is
                // never changed.
                this.constructed = EMPTY;
                this.isDone = false;
            }
            //### fragment ctor_init 0 end
            //### fragment asUntyped define 0 begin
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new Langs.Constr.ElemConstr(this));
            }
            //### fragment asUntyped define 0 end
            //### fragment dispose define 0 begin
            public virtual Langs dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            //### fragment dispose define 0 end
            public class ElemConstr : ArrayConstr
            {
                private Lang.Constr nextOrNull;
                private Langs.Constr owner;
                //### fragment disposePrevious define 0 begin
                private void disposePrevious()
                {
                    // Null before the first element, so calling done at once on an empty list adds
                    // nothing.
                    if (this.nextOrNull != null)
                    {
                        // The element builder's dispose throws unless its own done was called, so
                        // each element must be finished before the next one or before the list's
                        // done.
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }
                //### fragment disposePrevious define 0 end
                //### fragment nextElemConstr define 0 begin
                //implements ArrayConstr.nextElemConstr()
                public virtual UntypedConstr nextElemConstr()
                {
                    this.disposePrevious();
                    this.nextOrNull = Lang.constructor();
                    return this.nextOrNull.asUntyped();
                }
                //### fragment nextElemConstr define 0 end
                //### fragment done define 0 begin
                //implements ArrayConstr.done()
                public virtual void done()
                {
                    SchemaException.ensure(!this.owner.isDone);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                //### fragment done define 0 end
                public ElemConstr(Langs.Constr outer)
                {
                    this.owner = outer;
                    this.nextOrNull = null;
                }
            }
        }
        //### fragment constr_init 0 end
        //### fragment traverser_impl 0 begin
        public class ElemTraverser : ArrayTraverser
        {
            private Langs owner;
            private int position;
            //### fragment next define 0 begin
            //implements ArrayTraverser.next() 
            public virtual SchemaTraverser next()
            {
                // Calling next at the end throws; check hasNext first.
                SchemaException.ensure(this.hasNext());
                // Advanced before the get, so the element taken is the one at the old position.
                this.position++;
                return this.owner.get(this.position - 1).traverser();
            }
            //### fragment next define 0 end
            //### fragment hasNext define 0 begin
            //implements ArrayTraverser.hasNext()
            public virtual bool hasNext()
            {
                return (this.position < this.owner.size());
            }
            //### fragment hasNext define 0 end
            public ElemTraverser(Langs outer)
            {
                this.owner = outer;
                this.position = 0;
            }
        }
        //### fragment traverser_impl 0 end
    }
    //### fragment Langs 0 end
}
