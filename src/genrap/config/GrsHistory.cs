/*
 * Keeps an immutable ordered list of GrsWithLimit values on top of an ObjectArray. Each add, put,
 * insert, remove or move call wraps the array returned by the matching ObjectArray call in a new
 * GrsHistory and leaves this one as it was. EMPTY and the parameterless constructor supply the
 * starting empty list. Equality and hashing are delegated to the wrapped array.
 */
namespace genrap.config
{
using System;
using System.Runtime.CompilerServices;
using ocean.common;
using schema.runtime;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

      public class GrsHistory : ImmObject
      {
      public static readonly GrsHistory EMPTY = new GrsHistory();
      
      /// <summary>
      /// Only methods that take a GrsWithLimit put elements in, which lets get cast without
      /// checking.
      /// </summary>
      private readonly ObjectArray arr;
      
      private GrsHistory(ObjectArray arr) {
        this.arr = arr;
      }
      
      public GrsHistory() : this(ObjectArray.ZERO)
      {
      }
      
      public virtual bool eq(GrsHistory obj) {
        return arr.Equals(obj.arr);
      }
      
      public override bool Equals(Object obj)
      {
        return ( ( obj is GrsHistory ) && (eq ( (GrsHistory)obj ) ) );
      }
      
      public virtual int size() {
        return arr.size();
      }
      
      public virtual GrsHistory add(GrsWithLimit elem) {
        SchemaException.ensure ( elem != null );
        return new GrsHistory ( arr.add(elem) );
      }
      
      public virtual GrsHistory put(int i, GrsWithLimit elem) {
        SchemaException.ensure ( elem != null );
        return new GrsHistory ( arr.put(i, elem) );
      }
      
      public virtual GrsHistory insert(int pos, GrsWithLimit elem) {
        SchemaException.ensure ( elem != null );
        return new GrsHistory ( arr.insert(pos, elem) );
      }
      
      public virtual GrsHistory remove(int index) {
        return new GrsHistory ( arr.remove(index) );
      }
      
      public virtual GrsHistory move(int oldpos, int newpos) {
        return new GrsHistory ( arr.move(oldpos, newpos) );
      }
      
      /// <summary>
      /// Appends obj's elements one at a time after this list's elements, creating an intermediate
      /// instance per element. For example, [a, b] concat [c] gives [a, b, c], and an empty obj
      /// returns this same instance.
      /// </summary>
      public virtual GrsHistory concat(GrsHistory obj) {
        GrsHistory r = this;
        for (int i=0; i < obj.size(); i++) r = r.add(obj.get(i));
        return r;
      }
      
      public virtual GrsWithLimit get(int ix) {
        GrsWithLimit tmpRetVar;
        tmpRetVar = (GrsWithLimit)arr.get(ix);
        return tmpRetVar;
      }
      
      public virtual int find(GrsWithLimit elem) {
        return arr.find(elem);
      }
      
      public override String ToString() {
        StringBuffer s = new StringBuffer();
        s.append("[");
        // The separator is written only between elements, so an empty list prints "[]" and a
        // single element prints "[x]".
        for (int i=0; i < size(); i++) {
          s.append(get(i));
          if ( i < size() - 1 ) s.append(", ");
        }
        s.append("]");
        return s.ToString();
      }
      
      public override int GetHashCode() {
        return arr.GetHashCode();
      }
      }
}
