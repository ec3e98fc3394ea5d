/*
 * Defines NewLocalExpr, an immutable value that pairs a string of text with a NewLocalExprKind.
 * Instances come only from create or the setters, and all of these reject null fields. The setters
 * return a new instance and leave this one unchanged. Equality compares text by content and kind
 * through its eq method, the hash is computed once and cached, and traverser and constructor link
 * the type to the schema runtime.
 */
using System;
using genrap.fileformatold;
using genrap.fileformatold.types;
using genrap.fileformatold.types.document;
using genrap.fileformatold.types.query;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;
namespace genrap.fileformatold.types.document
{
    //
    //   NewLocalExpr.
    //
    public partial class NewLocalExpr : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(NewLocalExpr));
        
        public const string TYPE_NAME = "NewLocalExpr";
        
        private const int TYPE_HASH = -736887200;
        
        /// <summary>
        /// Cached hash code; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly string text;
        
        private readonly NewLocalExprKind kind;
   
        /// <summary>
        /// Does no null checks of its own; create, setText and setKind check before calling it.
        /// </summary>
        private NewLocalExpr(string text,NewLocalExprKind kind)
        {
            this.hash = 0;
            this.text = text;
            this.kind = kind;
        }
        
        public static NewLocalExpr create(string text,NewLocalExprKind kind)
        {
            SchemaException.ensure(!(((object) text) == null));
            SchemaException.ensure(!(((object) kind) == null));
            return new NewLocalExpr(text,kind);
        }
        
        public virtual string getText()
        {
            return this.text;
        }
        
        public virtual NewLocalExprKind getKind()
        {
            return this.kind;
        }
        
        public virtual NewLocalExpr setText(string text)
        {
            SchemaException.ensure(!(((object) text) == null));
            // The new instance starts with hash 0, so its hash is computed from scratch.
            return new NewLocalExpr(text,this.kind);
        }
        
        public virtual NewLocalExpr setKind(NewLocalExprKind kind)
        {
            SchemaException.ensure(!(((object) kind) == null));
            return new NewLocalExpr(this.text,kind);
        }
        
        public override bool Equals(object obj)
        {
            // Only another NewLocalExpr can be equal; null and objects of any other type give
            // false.
            return ((((obj is NewLocalExpr)) && (this.eq(((NewLocalExpr) obj))))?1:0) != 0;
        }
        
        public virtual bool eq(NewLocalExpr obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if (((object) this == (object) obj))
            {
                return true;
            }
            return ((((NewLocalExpr.eqText(this,obj)) && (NewLocalExpr.eqKind(this,obj)))?1:0) != 0);
        }
        
        private static bool eqText(NewLocalExpr o1,NewLocalExpr o2)
        {
            string v1 = o1.getText();
            string v2 = o2.getText();
            // string.Equals compares by content, ordinal and case-sensitive. Both non-null and
            // equal, or both null, makes the sum nonzero. One null and one non-null gives 0.
            return ((((((v1 != null) && (v2 != null)) && (v1.Equals(v2)))?1:0)) + (((v1 == null) && (v2 == null)?1:0))) != 0;
        }
        
        private static bool eqKind(NewLocalExpr o1,NewLocalExpr o2)
        {
            NewLocalExprKind v1 = o1.getKind();
            NewLocalExprKind v2 = o2.getKind();
            return ((((((v1 != null) && (v2 != null)) && (v1.eq(v2)))?1:0)) + (((v1 == null) && (v2 == null)?1:0))) != 0;
        }
        
        /// <summary>
        /// Appends text as it is, so text "a" gives {text=a, kind=K}, where K is the kind's
        /// ToString result.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("text=");
            buffer.append(this.getText());
            buffer.append(", ");
            buffer.append("kind=");
            buffer.append((object) this.getKind());
            buffer.append("}");
            return buffer.ToString();
        }
        
        public override int GetHashCode()
        {
            // The value is computed on the first call and stored, and later calls return the
            // stored value.
            if ((this.hash == 0))
            {
                int hashTemp = TYPE_HASH;
                // The text is hashed through a string hashCode helper rather than
                // string.GetHashCode. An offset is added and the result is XORed into the type
                // seed.
                hashTemp ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.text) + -605642115);
                hashTemp ^= (this.kind.GetHashCode() + -605906716);
                // A result of exactly 0 is replaced by TYPE_HASH, because 0 would read as not
                // cached and cause a recompute on every call.
                this.hash = ((hashTemp != 0)?hashTemp:TYPE_HASH);
            }
            return this.hash;
        }
        
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new NewLocalExpr.FieldsTraverser(this));
        }
        
        public static NewLocalExpr.Constr constructor()
        {
            return new NewLocalExpr.Constr();
        }
    }
}
