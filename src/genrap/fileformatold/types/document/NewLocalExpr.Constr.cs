/*
 * Holds the state of a step-by-step build of a NewLocalExpr: a field counter, a completion flag,
 * the sub-constructor open for the current field and the values already finished. FieldsConstr
 * advances this state, and dispose turns the finished text and kind into an immutable instance.
 */
using genrap.fileformatold;
using genrap.fileformatold.types;
using genrap.fileformatold.types.document;
using genrap.fileformatold.types.query;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;
namespace genrap.fileformatold.types.document
{
    //
    //   NewLocalExpr.Constr.
    //
    public partial class NewLocalExpr
    {
        public partial class Constr
        {
            private int next;
            
            private bool isDone;
            
            /// <summary>
            /// A simple-value constructor for the text field; its result is read as a string when
            /// the field is finished.
            /// </summary>
            private SimpleConstr textConstrOrNull;
            
            private NewLocalExprKind.Constr kindConstrOrNull;
            
            private string textVal;
            
            private NewLocalExprKind kindVal;
            
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.textConstrOrNull = null;
                this.kindConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new NewLocalExpr.Constr.FieldsConstr(this));
            }
            
            public virtual NewLocalExpr dispose()
            {
                // Fails unless done has been called, so create never receives fields that were not
                // set.
                SchemaException.ensure(this.isDone);
                return NewLocalExpr.create(this.textVal,this.kindVal);
            }
        }
    }
}
