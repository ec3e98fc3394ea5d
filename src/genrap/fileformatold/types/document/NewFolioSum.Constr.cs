/*
 * Holds the state of a step-by-step build of a NewFolioSum: a field counter, a completion flag,
 * the sub-constructor open for the current field and the values already finished. FieldsConstr
 * advances this state, and dispose turns the finished values into an immutable instance.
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
    //   NewFolioSum.Constr.
    //
    public partial class NewFolioSum
    {
        public partial class Constr
        {
            /// <summary>
            /// Number of fields opened so far: 0 before the first field, 1 once expr is open, 2
            /// once kind is open.
            /// </summary>
            private int next;
            
            private bool isDone;
            
            private RSQueryVarRef.Constr exprConstrOrNull;
            
            private FolioSumKind.Constr kindConstrOrNull;
            
            private RSQueryVarRef exprVal;
            
            private FolioSumKind kindVal;
            
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.exprConstrOrNull = null;
                this.kindConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new NewFolioSum.Constr.FieldsConstr(this));
            }
            
            public virtual NewFolioSum dispose()
            {
                // Throws unless FieldsConstr.done has run, so a partly built value never reaches
                // create.
                SchemaException.ensure(this.isDone);
                return NewFolioSum.create(this.exprVal,this.kindVal);
            }
        }
    }
}
