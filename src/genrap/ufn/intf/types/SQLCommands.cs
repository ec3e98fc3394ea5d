/*
 * Holds an immutable, ordered list of SQL command strings over an ObjectArray. add, put, insert,
 * remove, move and concat each return a new SQLCommands wrapping the array that the ObjectArray
 * call produces, and the readonly arr of the current instance is never reassigned. Equality and
 * hashing come straight from the wrapped array.
 */
#pragma warning disable 108, 114, 219, 162
using System;


using schema.runtime.datatypes;
using io = java.io;
using util = java.util;
using text = java.text;
using com.ms.vjsharp.lang;


namespace genrap.ufn.intf.types{
using lang = java.lang;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SQLCommands : ImmObject{
        /// <summary>
        /// Shared empty starting list over the same ObjectArray.ZERO that the public constructor
        /// uses.
        /// </summary>
        public static readonly SQLCommands EMPTY = new SQLCommands();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private SQLCommands(schema.runtime.@internal.datatypes.ObjectArray arr)
            : base(){
            this.arr = arr;
        }

        public SQLCommands()
            : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO){}
    
        /// <summary>
        /// Dereferences obj.arr, so obj must not be null; Equals only reaches here after its type
        /// test, which is false for null.
        /// </summary>
        public virtual bool eq(SQLCommands obj){
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj){
            return (obj is SQLCommands) && eq((SQLCommands)obj);
        }

        public virtual int size(){
            return this.arr.size();
        }

        public virtual SQLCommands add(string elem){
            // Only non-null strings are stored through add, put and insert, which is what the cast
            // to string in get relies on.
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new SQLCommands(this.arr.add(elem));
        }

        public virtual SQLCommands put(int i, string elem){
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new SQLCommands(this.arr.put(i, elem));
        }

        public virtual SQLCommands insert(int pos, string elem){
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new SQLCommands(this.arr.insert(pos, elem));
        }

        public virtual SQLCommands remove(int index){
            return new SQLCommands(this.arr.remove(index));
        }

        public virtual SQLCommands move(int oldpos, int newpos){
            return new SQLCommands(this.arr.move(oldpos, newpos));
        }

        public virtual SQLCommands concat(SQLCommands obj){
            genrap.ufn.intf.types.SQLCommands a = this;
            for (int i = 0; (i < obj.size()); i++){
                // Adds obj's commands one by one, so ["a"] concat ["b", "c"] passes through ["a",
                // "b"] to ["a", "b", "c"]; an empty obj gives back this same instance.
                a = a.add(obj.get(i));
            }
            return a;
        }

        public virtual string get(int ix){
            return (string)this.arr.get(ix);
        }

        public virtual int find(string elem){
            return this.arr.find(elem);
        }

        public override String ToString(){
            lang.StringBuffer s = new lang.StringBuffer();
            s.append("[");
            for (int i = 0; (i < size()); i++){
                // Strings are appended as they are, without quotes, so two commands x and y print
                // as "[x, y]".
                s.append(get(i));
                if ((i < (size() - 1))) {
                    s.append(", ");
                }
            }
            s.append("]");
            return s.ToString();
        }

        public override int GetHashCode(){
            return this.arr.GetHashCode();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
} // package genrap.ufn.intf.types
