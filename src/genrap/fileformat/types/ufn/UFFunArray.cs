/*
 * Holds an immutable, schema-described list of UFFunName entries, plus helpers that walk it and
 * build it. Each editing method wraps the result of the matching ObjectArray operation in a new
 * UFFunArray, so an existing instance is never changed. ArrayTraverser hands out one element
 * traverser at a time, in index order. Constr and its nested ArrayConstr build a list element by
 * element through untyped constructors: request each element constructor in turn, fill it, then
 * call done before dispose.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.types;

namespace genrap.fileformat.types.ufn {

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFFunArray
    : ImmObject {

    /// <summary>
    /// Shared empty list that Constr starts from; sharing one instance works because every edit
    /// returns a new object rather than changing this one.
    /// </summary>
    public    static readonly UFFunArray   EMPTY = new UFFunArray();
    /// <summary>
    /// Describes the list as an array of structs whose fields are fn then name, the same order that
    /// UFFunName's traverser and constructor use for field indexes 0 and 1.
    /// </summary>
    public    static readonly Schema SCHEMA = new Schema(new SchemaArray("UFFunArray", new SchemaStruct("UFFunName", new Schema[] { genrap.fileformat.types.expr.FunctionRef.SCHEMA, SchemaString.TYPE }, new String[] { "fn", "name" }, 4, -417768231)));
    public const String TYPE_NAME = "UFFunArray";

    /// <summary>
    /// Backing storage; add, put and insert reject null, so every element read back by get is a
    /// non-null UFFunName.
    /// </summary>
    readonly ObjectArray arr;

    UFFunArray(ObjectArray arr) {
        this.arr = arr;
    }

    public UFFunArray()
        : this(ObjectArray.ZERO) {
    }

    /// <summary>
    /// Equality is delegated to the backing arrays; Equals calls this only after confirming the
    /// type.
    /// </summary>
    public virtual bool eq(UFFunArray obj) {
        return arr.Equals(obj.arr);
    }

    public override bool Equals(Object obj) {
        return obj is UFFunArray && eq((UFFunArray)obj);
    }

    public virtual int size() {
        return arr.size();
    }

    /// <summary>
    /// Null is rejected before the backing array is touched, keeping the non-null rule that get and
    /// the traverser rely on.
    /// </summary>
    public virtual UFFunArray add(UFFunName elem) {
        SchemaException.ensure(elem != null);
        return new UFFunArray(arr.add(elem));
    }

    public virtual UFFunArray put(int i, UFFunName elem) {
        SchemaException.ensure(elem != null);
        return new UFFunArray(arr.put(i, elem));
    }

    public virtual UFFunArray insert(int pos, UFFunName elem) {
        SchemaException.ensure(elem != null);
        return new UFFunArray(arr.insert(pos, elem));
    }

    public virtual UFFunArray remove(int index) {
        return new UFFunArray(arr.remove(index));
    }

    public virtual UFFunArray move(int oldpos, int newpos) {
        return new UFFunArray(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends obj's elements one at a time, and each add produces a new intermediate list: [a]
    /// concat [b, c] gives [a, b] and then [a, b, c]. An empty obj returns this unchanged.
    /// </summary>
    public virtual UFFunArray concat(UFFunArray obj) {
        UFFunArray r = this;
        for (int i = 0; i < obj.size(); i++) {
            r = r.add(obj.get(i));
        }

        return r;
    }

    public virtual UFFunName get(int ix) {
        // The cast holds because only UFFunName values ever enter arr.
        UFFunName @__ret = (UFFunName)(Object)arr.get(ix);
        return @__ret;
    }

    public virtual int find(UFFunName elem) {
        return arr.find(elem);
    }

    public override String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("[");
        for (int i = 0; i < size(); i++) {
            buf.append((Object)get(i));
            // The separator goes only between elements, so two entries print as "[a, b]" and an
            // empty list prints as "[]".
            if (i < size() - 1) buf.append(", ");
        }

        buf.append("]");
        return buf.ToString();
    }

    /// <summary>
    /// Delegates to the backing array, matching eq so that equal lists hash alike.
    /// </summary>
    public override int GetHashCode() {
        return arr.GetHashCode();
    }

    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new ArrayTraverser(this));
    }

    [JavaFlags(25)]
    public static UFFunArray.Constr constructor() {
        return new UFFunArray.Constr();
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
    public class ArrayTraverser
        : schema.runtime.accessors.traversers.ArrayTraverser {

        /*synthetic*/ private UFFunArray __UFFunArray_this;

        /// <summary>
        /// Position of the next element to hand out; starts at 0 and only grows.
        /// </summary>
        int index;

        public virtual SchemaTraverser next() {
            // Stepping past the end raises a SchemaException. The index is bumped first, so the
            // element returned is at the old position: index 0 returns element 0 and leaves index
            // at 1.
            SchemaException.ensure(this.hasNext());
            index += 1;
            return __UFFunArray_this.get(index - 1).traverser();
        }

        public virtual bool hasNext() {
            return index < __UFFunArray_this.size();
        }

        public ArrayTraverser(/*synthetic*/ UFFunArray this_) {
            __UFFunArray_this = this_;
            this.index = 0;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }

    }

    [JavaFlags(41)]
    public class Constr {

        /// <summary>
        /// List built so far, grown by one element each time an element constructor is finished.
        /// </summary>
        UFFunArray constructed;

        bool isDone;

        [JavaFlags(2)]
        public Constr() {
            this.constructed = UFFunArray.EMPTY;
            this.isDone = false;
        }

        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new ArrayConstr(this));
        }

        /// <summary>
        /// Valid only after ArrayConstr.done has marked construction complete; otherwise the ensure
        /// throws.
        /// </summary>
        public virtual UFFunArray dispose() {
            SchemaException.ensure(this.isDone);
            return constructed;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }

        [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
        public class ArrayConstr
            : schema.runtime.accessors.constructors.ArrayConstr {

            /*synthetic*/ private UFFunArray.Constr __Constr_this;

            /// <summary>
            /// Element constructor currently being filled, or null before the first element is
            /// requested.
            /// </summary>
            UFFunName.Constr nextOrNull;

            /// <summary>
            /// Folds the element in progress into the parent's list. It runs before each new
            /// element starts and again from done, so elements are appended in the order they were
            /// requested.
            /// </summary>
            void disposePrevious() {
                if (this.nextOrNull != null) {
                    this.__Constr_this.constructed = this.__Constr_this.constructed.add(this.nextOrNull.dispose());
                }
            }

            public virtual UntypedConstr nextElemConstr() {
                disposePrevious();
                nextOrNull = UFFunName.constructor();
                return nextOrNull.asUntyped();
            }

            /// <summary>
            /// A second done is rejected. The last open element is appended before the list is
            /// marked complete, so two nextElemConstr calls followed by done yield a two-element
            /// list.
            /// </summary>
            public virtual void done() {
                SchemaException.ensure(!__Constr_this.isDone);

                disposePrevious();
                __Constr_this.isDone = true;
            }

            public ArrayConstr(/*synthetic*/ UFFunArray.Constr this_) {
                __Constr_this = this_;
                this.nextOrNull = null;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }

        }

    }

}

}
