/*
 * Holds an ordered list of RSContentElem values backed by an ObjectArray. add, put, insert,
 * remove, move and concat each return a new RSContentElems wrapping the array produced by the
 * matching ObjectArray call. add, put and insert reject null elements through
 * SchemaException.ensure. The nested Constr assembles a list element by element through
 * ElemArrayConstr, which appends each finished element when the next one starts and closes with
 * done(), after which dispose() returns the list. ElemArrayTraverser walks the elements in index
 * order, handing out each one's traverser.
 */
using java.lang;
namespace genrap.fileformatold.types.document
{
    using System;
    using ocean.common;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.@internal.datatypes;
    using System.ComponentModel;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using com.ms.vjsharp.cor;
    using schema.runtime.types;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSContentElems : ImmObject
    {
        [JavaFlags(25)]
        public static readonly RSContentElems EMPTY;
        [JavaFlags(25)]
        public static readonly Schema SCHEMA;
        public const string TYPE_NAME = "RSContentElems";

        [JavaFlags(18)]
        private readonly ObjectArray arr;

        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [InnerAttribute]
        public class ElemArrayTraverser : ArrayTraverser
        {
            private int position;

            [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private RSContentElems owner;

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            public virtual SchemaTraverser next()
            {
                SchemaException.ensure(this.hasNext());
                this.position++;
                return this.owner.get(this.position - 1).traverser();
            }

            public virtual bool hasNext()
            {
                return this.position < this.owner.size();
            }

            public ElemArrayTraverser(RSContentElems owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    global::com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }

                this.position = 0;
            }
        }

        [JavaFlags(41)]
        public class Constr
        {
            private RSContentElems constructed;
            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                this.constructed = RSContentElems.EMPTY;
                this.isDone = false;
            }

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr((ArrayConstr)new RSContentElems.Constr.ElemArrayConstr(this));
            }

            public virtual RSContentElems dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [JavaFlags(32)]
            [InnerAttribute]
            public class ElemArrayConstr : ArrayConstr
            {
                /// <summary>
                /// Element constructor currently being filled. Its result is appended only when the
                /// next element starts or done() is called.
                /// </summary>
                private RSContentElem.Constr nextOrNull;

                [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private RSContentElems.Constr owner;

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }

                private void disposePrevious()
                {
                    if (this.nextOrNull != null)
                    {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }

                public virtual UntypedConstr nextElemConstr()
                {
                    RSContentElems.Constr.ElemArrayConstr self = this;
                    self.disposePrevious();
                    this.nextOrNull = RSContentElem.constructor();
                    return this.nextOrNull.asUntyped();
                }

                public virtual void done()
                {
                    bool flag = true;
                    RSContentElems.Constr.ElemArrayConstr self = this;
                    SchemaException.ensure(flag ^ this.owner.isDone);
                    self.disposePrevious();
                    this.owner.isDone = true;
                }

                public ElemArrayConstr(RSContentElems.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        global::com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                    }

                    this.nextOrNull = null;
                }
            }
        }

        private RSContentElems(ObjectArray arr)
        {
            this.arr = arr;
        }

        public RSContentElems() : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(RSContentElems obj)
        {
            return this.arr.Equals((object)obj.arr);
        }

        public override bool Equals(object obj)
        {
            int num;
            if (!(obj is RSContentElems) || !this.eq((RSContentElems)obj))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            return num != 0;
        }

        public virtual int size()
        {
            return this.arr.size();
        }

        public virtual RSContentElems add(RSContentElem elem)
        {
            bool flag;
            if (elem != null)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            SchemaException.ensure(flag);
            return new RSContentElems(this.arr.add((object)elem));
        }

        public virtual RSContentElems put(int i, RSContentElem elem)
        {
            bool flag;
            if (elem != null)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            SchemaException.ensure(flag);
            return new RSContentElems(this.arr.put(i, (object)elem));
        }

        public virtual RSContentElems insert(int pos, RSContentElem elem)
        {
            bool flag;
            if (elem != null)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }

            SchemaException.ensure(flag);
            return new RSContentElems(this.arr.insert(pos, (object)elem));
        }

        public virtual RSContentElems remove(int index)
        {
            return new RSContentElems(this.arr.remove(index));
        }

        public virtual RSContentElems move(int oldpos, int newpos)
        {
            return new RSContentElems(this.arr.move(oldpos, newpos));
        }

        public virtual RSContentElems concat(RSContentElems obj)
        {
            RSContentElems rSContentElems = this;
            for (int i = 0; i < obj.size(); i++)
            {
                rSContentElems = rSContentElems.add(obj.get(i));
            }

            return rSContentElems;
        }

        public virtual RSContentElem get(int ix)
        {
            return (RSContentElem)this.arr.get(ix);
        }

        public virtual int find(RSContentElem elem)
        {
            return this.arr.find((object)elem);
        }

        public override string ToString()
        {
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < this.size(); i++)
            {
                stringBuffer.append((object)this.get(i));
                if (i < this.size() - 1)
                {
                    stringBuffer.append(", ");
                }
            }

            stringBuffer.append("]");
            return stringBuffer.ToString();
        }

        public override int GetHashCode()
        {
            return this.arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new RSContentElems.ElemArrayTraverser(this));
        }

        [JavaFlags(25)]
        public static RSContentElems.Constr constructor()
        {
            return new RSContentElems.Constr();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        static RSContentElems()
        {
            EMPTY = new RSContentElems();
            SCHEMA = new Schema(typeof(RSContentElems));
        }
    }
}
