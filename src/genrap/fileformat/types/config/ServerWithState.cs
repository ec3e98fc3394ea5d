/*
 * Holds an immutable pairing of a DatabaseServerOption with a ServerState. create rejects null for
 * either part, and the set methods return a new instance while leaving the receiver as it was.
 * Equality, hashing and the text form all cover both fields. The nested Constr builds an instance
 * field by field: its FieldConstr hands out the server constructor and then the state constructor,
 * finishing each one when the next is requested or when done is called, after which dispose yields
 * the value. FieldTraverser reads the same two fields by index, server at 0 and state at 1.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using ocean.common;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.fileformat.types.config
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ServerWithState : ImmObject    {
        /// <summary> Schema </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(ServerWithState));
        /// <summary> Type name </summary>
        public const  string TYPE_NAME = "ServerWithState";
        /// <summary>
        /// Fixed seed for GetHashCode, also used in place of a computed result of zero.
        /// </summary>
        private const  int TYPE_HASH = 889049928;
        
        /// <summary> Hash of the value </summary>
        private  int hash;
        
        private readonly /* final  */DatabaseServerOption server;
        private readonly /* final  */ServerState state;
        
        /// <summary>
        /// Only create, setServer and setState call this, and each checks its arguments for null
        /// first, so both fields are non-null in every instance; hash starts at 0, meaning not yet
        /// computed.
        /// </summary>
        private ServerWithState(DatabaseServerOption server, ServerState state)
        {
            hash = 0;
            this.server = server;
            this.state = state;
        }       
        
        /// <summary>
        /// Both checks run before construction, so a null part throws through
        /// SchemaException.ensure instead of producing an instance.
        /// </summary>
        public static ServerWithState create(DatabaseServerOption server, ServerState state)
        {
            SchemaException.ensure((server) != null);
            SchemaException.ensure((state) != null);
            return new ServerWithState(server, state);
        }
    
        public virtual DatabaseServerOption getServer()
        {
            return server;
        }
        
        public virtual ServerState getState()
        {
            return state;
        }
    
        /// <summary>
        /// Copy-on-write: the state reference is carried over unchanged and this instance is not
        /// modified.
        /// </summary>
        public virtual ServerWithState setServer(DatabaseServerOption server)
        {
            SchemaException.ensure((server) != null);
            return new ServerWithState(server, this.state);
        }
    
        /// <summary>
        /// Copy-on-write like setServer: the server reference is kept and a new instance is
        /// returned.
        /// </summary>
        public virtual ServerWithState setState(ServerState state)
        {
            SchemaException.ensure((state) != null);
            return new ServerWithState(this.server, state);
        }
    
        
        public override  bool Equals(Object obj)
        {
            // Arguments that are not ServerWithState, including null, give false before eq is
            // reached.
            return (((obj is ServerWithState)) && (this.eq(((ServerWithState) obj))));
        }
        
        public virtual  bool eq(ServerWithState obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The same reference short-circuits the field comparisons.
            if (this == obj)
            {
                return true;
            }
            // Both fields must match, each compared with its own type's eq rather than Equals.
            return ((eqServer(this, obj)) && (eqState(this, obj)));
        }
        
        private static  bool eqServer(ServerWithState o1, ServerWithState o2)
        {
            DatabaseServerOption v1 = o1.getServer();
            DatabaseServerOption v2 = o2.getServer();
            // Two nulls count as equal, and one null against a non-null value is unequal;
            // otherwise the comparison is passed to DatabaseServerOption.eq.
            return (((v1) == null)?((v2) == null):(v2 != null && v1.eq(((DatabaseServerOption) v2))));
        }
        
        private static  bool eqState(ServerWithState o1, ServerWithState o2)
        {
            ServerState v1 = o1.getState();
            ServerState v2 = o2.getState();
            return (((v1) == null)?((v2) == null):(v2 != null && v1.eq(((ServerState) v2))));
        }
    
        
        /// <summary>
        /// Produces text of the form {server=&lt;server text&gt;, state=&lt;state text&gt;}, each
        /// part coming from that field's own string conversion.
        /// </summary>
        public override  String ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("server=");
            buffer.append((Object) this.getServer());
            buffer.append(", ");
            buffer.append("state=");
            buffer.append((Object) this.getState());
            buffer.append("}");
            return buffer.ToString();
        }
        
        public override  int GetHashCode()
        {
            // The result is computed once and cached in hash, with 0 meaning not yet computed.
            if (hash == 0)
            {
                int v;
                v = TYPE_HASH;
                // Each field's hash is offset by its own constant before being XORed in, so the
                // two fields do not contribute identically.
                v ^= (this.server.GetHashCode()) + 2064677011;
                v ^= (this.state.GetHashCode()) + -1595535039;
                // A computed value of 0 is replaced by TYPE_HASH, because a cached 0 would look
                // uncached and be recomputed on every call.
                this.hash = ((v != 0)?v:TYPE_HASH);
            }
            return this.hash;
        }
    
        public virtual  SchemaTraverser traverser()
        {
            // Exposes the two fields by index through FieldTraverser for generic schema walking.
            return new SchemaTraverser(new FieldTraverser(this));
        }         
        
        [ JavaFlags(25) ]
        public static Constr constructor()
        {
            // Each call returns a fresh builder with no fields started.
            return new Constr();
        }
        
        [ JavaFlags(4227077) ]
        [ JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") ]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Single-use mutable builder: open the fields in order through asUntyped, call done, then
        /// dispose. next counts the fields opened, the ConstrOrNull fields hold the builder of the
        /// field still open, and serverVal and stateVal hold the finished values.
        /// </summary>
        [ JavaFlags(41) ]
        public class Constr {
            [ JavaFlags(2) ]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.serverConstrOrNull = null;
                this.stateConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped()
            {
                // The returned wrapper shares this builder's state, so progress made through it is
                // what dispose later reads.
                return new UntypedConstr(new FieldConstr(this));
            }
            
            public virtual ServerWithState dispose()
            {
                // Refuses to build until done has finished both fields; create then repeats the
                // non-null checks on the finished values.
                SchemaException.ensure(this.isDone);
                return ServerWithState.create(this.serverVal, this.stateVal);
            } 
            [ JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") ]
            
            [ JavaFlags(4227077) ]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            } 
            
            [ JavaFlags(4227073) ]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }     
            
            [ InnerAttribute() ]
            [ JavaFlags(32) ]
            [ JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;") ]
            public class FieldConstr : StructConstr {
                /// <summary>
                /// Finishes the field builder opened by the previous nextFieldConstr call, selected
                /// by next - 1: -1 means nothing has been opened yet, 0 the server and 1 the state.
                /// The open builder is cleared after its value is stored, so each is disposed once.
                /// </summary>
                private void disposePrevious()
                {
                    switch (owner.next - 1) 
                    {
                        case -1:
                            return ;
                        case 0:
                            SchemaException.ensure((owner.serverConstrOrNull) != null);
                            owner.serverVal = owner.serverConstrOrNull.dispose();
                            owner.serverConstrOrNull = null;
                            return ;
                        case 1:
                            SchemaException.ensure((owner.stateConstrOrNull) != null);
                            owner.stateVal = owner.stateConstrOrNull.dispose();
                            owner.stateConstrOrNull = null;
                            return ;
                        default:
                            throw SchemaException.err();
                    }
                }
                
                public virtual UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    // Trace: the first call sees next 0, finishes nothing, opens the server
                    // builder and leaves next at 1. The second finishes the server, opens the
                    // state builder and leaves next at 2. A third call finishes the state and then
                    // throws because next is 2.
                    switch (owner.next++) 
                    {
                        case 0:
                            owner.serverConstrOrNull = DatabaseServerOption.constructor();
                            return owner.serverConstrOrNull.asUntyped();
                        case 1:
                            owner.stateConstrOrNull = ServerState.constructor();
                            return owner.stateConstrOrNull.asUntyped();
                        default:
                            throw SchemaException.err();
                    }
                }
                
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    // No field of this type is optional, so every call throws, after first
                    // finishing the open field and advancing next.
                    switch (owner.next++) 
                    {
                        default:
                            throw SchemaException.err();
                    }
                }
                
                public virtual void skipNextDefField()
                {
                    // No field has a default, so skipping a field by default always throws.
                    throw SchemaException.err();
                }
                
                public virtual void done()
                {
                    // done may run once, and only after both fields were opened; it then finishes
                    // the state builder, which is still open at that point.
                    SchemaException.ensure(owner.isDone != true);
                    SchemaException.ensure(owner.next == 2);
                    this.disposePrevious();
                    owner.isDone = true;
                }  
                public FieldConstr(Constr owner) 
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }
                } 
                [ JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") ]
                
                [ JavaFlags(4227077) ]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                } 
                
                [ JavaFlags(4227073) ]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
                [ EditorBrowsable(EditorBrowsableState.Never) ] [ JavaFlags(32770) ]
                private Constr owner;
            }       
            
            /// <summary>
            /// Count of fields opened so far, 0 to 2 in normal use; it selects both the next field
            /// to open and the one to finish.
            /// </summary>
            private int next;
            private bool isDone;
            private DatabaseServerOption.Constr serverConstrOrNull;
            private ServerState.Constr stateConstrOrNull;
            /// <summary>
            /// Finished field values, set by disposePrevious and passed to create by dispose.
            /// </summary>
            private DatabaseServerOption serverVal;
            private ServerState stateVal;
        }
        
        [ InnerAttribute() ]
        [ JavaFlags(32) ]
        [ JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;") ]
        public class FieldTraverser : StructTraverser {
            /// <summary>
            /// Indexes follow the constructor order, 0 for server and 1 for state; any other index
            /// throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex) 
                {
                    case 0:
                        return owner.getServer().traverser();
                    case 1:
                        return owner.getState().traverser();
                    default:
                        throw SchemaException.err();
                }
            }
            
            public virtual  bool isDefault(int fieldIndex)
            {
                // No field has a default value, so every index reports false.
                return false;
            } 
            public FieldTraverser(ServerWithState owner) 
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            } 
            [ JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") ]
            
            [ JavaFlags(4227077) ]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            } 
            
            [ JavaFlags(4227073) ]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            [ EditorBrowsable(EditorBrowsableState.Never) ] [ JavaFlags(32770) ]
            private ServerWithState owner;
        }
    }
}
