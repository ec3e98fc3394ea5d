/*
 * Drives the field-by-field construction of a NewFolioSum by changing the state of the owning
 * Constr. Each nextFieldConstr call first finishes the field opened before it, then opens a
 * sub-constructor for the next one, in the fixed order expr then kind. done finishes the last
 * field and marks the owner complete. Calls must come in this order: nextFieldConstr twice, then
 * done, then Constr.dispose.
 */
using System.ComponentModel;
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
    //   NewFolioSum.Constr.FieldsConstr.
    //
    public partial class NewFolioSum
    {
        public partial class Constr
        {
            public class FieldsConstr : StructConstr
            {
                /// <summary>
                /// asUntyped creates a new wrapper on each call, so every FieldsConstr of one
                /// Constr shares this same owner state and counter.
                /// </summary>
                [EditorBrowsable(EditorBrowsableState.Never)]
                private NewFolioSum.Constr owner;
                
                /// <summary>
                /// Finishes the field opened most recently, chosen by next - 1. With next 0 there
                /// is nothing to finish, with next 1 the expr constructor is disposed into exprVal,
                /// and with next 2 the kind constructor is disposed into kindVal. The
                /// sub-constructor reference is then cleared, so the same field is not disposed
                /// twice.
                /// </summary>
                private void disposePrevious()
                {
                    int current = this.owner.next;
                    switch (current - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(!(((object) this.owner.exprConstrOrNull) == null));
                            this.owner.exprVal = this.owner.exprConstrOrNull.dispose();
                            this.owner.exprConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(!(((object) this.owner.kindConstrOrNull) == null));
                            this.owner.kindVal = this.owner.kindConstrOrNull.dispose();
                            this.owner.kindConstrOrNull = null;
                            break;
                        default:
                            // A counter above 2 means more fields were requested than this type
                            // has.
                            throw SchemaException.err();
                    }
                }
                
                public virtual UntypedConstr nextFieldConstr()
                {
                    // Trace: the first call sees next 0, finishes nothing and opens expr. The
                    // second sees next 1, finishes expr and opens kind. A third finishes kind and
                    // then throws in the default case.
                    this.disposePrevious();
                    int current = this.owner.next;
                    // The counter advances before the switch, so even a failing third call leaves
                    // next at 3.
                    this.owner.next = current + 1;
                    switch (current)
                    {
                        case 0:
                            this.owner.exprConstrOrNull = RSQueryVarRef.constructor();
                            return this.owner.exprConstrOrNull.asUntyped();
                        case 1:
                            this.owner.kindConstrOrNull = FolioSumKind.constructor();
                            return this.owner.kindConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }
                
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    this.owner.next = this.owner.next + 1;
                    throw SchemaException.err();
                }
                
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }
                
                public virtual void done()
                {
                    // Rejects a second done call, and rejects a build in which the field count is
                    // not exactly 2.
                    SchemaException.ensure(((!(this.owner.isDone)?1:0)) == 1);
                    SchemaException.ensure(((this.owner.next == 2?1:0)) == 1);
                    // With next at 2 this finishes kind; expr was already finished by the second
                    // nextFieldConstr call.
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
                
                public FieldsConstr(NewFolioSum.Constr owner)
                {
                    this.owner = owner;
                }
            }
        }
    }
}
