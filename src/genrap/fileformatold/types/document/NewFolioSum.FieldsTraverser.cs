/*
 * Exposes the two fields of an existing NewFolioSum to traversal by index, handing each field off
 * to that field's own traverser.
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
    //   NewFolioSum.FieldsTraverser.
    //
    public partial class NewFolioSum
    {
        public class FieldsTraverser : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private NewFolioSum owner;
            
            /// <summary>
            /// Index 0 maps to expr and index 1 maps to kind, the same order in which FieldsConstr
            /// builds them. Any other index throws a SchemaException.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                        return this.owner.getExpr().traverser();
                    case 1:
                        return this.owner.getKind().traverser();
                    default:
                        throw SchemaException.err();
                }
            }
            
            /// <summary>
            /// Returns false for every index, so no field is ever reported as holding a default
            /// value.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            
            public FieldsTraverser(NewFolioSum owner)
            {
                this.owner = owner;
            }
        }
    }
}
