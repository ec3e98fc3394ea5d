/*
 * Models a four-way state (online, offline, noDataSource and unknownVariant) where each state is
 * one shared immutable instance holding an integer code from 0 to 3. Factory methods return those
 * cached instances and the predicates compare the code. ToString, getVariantName in the traverser
 * and the builder's name parser all convert between codes and the same four names. To build a
 * state from its name, callers go through constructor(), asUntyped(), one untypedVariantConstr
 * call, done() and dispose(). untypedVariantConstr and done each refuse a second call, and dispose
 * refuses to run before done.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.@internal;
using schema.runtime.accessors;
using java.lang;
using java.io;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

namespace genrap.fileformat.types.config {
  /// <summary>
  /// An object of type genrap.fileformat.types.config.ServerState.  It
  /// is an immutable object.
  /// </summary>
  public class ServerState : ImmObject {
    /// <summary>
    /// An instance of schema.runtime.types.Schema that describes
    /// genrap.fileformat.types.config.ServerState.
    /// </summary>
    public readonly static Schema SCHEMA = new Schema(typeof(ServerState));
    public const string TYPE_NAME = "ServerState";
    private const int TYPE_HASH = 898195182;

    /// <summary>
    /// The constructor is private and called only for these four, so identical states are the same
    /// object.
    /// </summary>
    private readonly static ServerState CONST_ONLINE = new ServerState(0);
    private readonly static ServerState CONST_OFFLINE = new ServerState(1);
    private readonly static ServerState CONST_NODATASOURCE = new ServerState(2);
    private readonly static ServerState CONST_UNKNOWNVARIANT = new ServerState(3);

    /// <summary>
    /// Code 0 is online, 1 offline, 2 noDataSource and 3 unknownVariant; the predicates, names and
    /// builder switch all follow this numbering.
    /// </summary>
    private readonly int variant;

    private ServerState(int variant) {
      this.variant = variant;
    }

    /**
       A factory method for creating a objects of variant named "online".
     */
    public static ServerState createOnline() {
      // Hands back the cached instance; no allocation happens.
      return CONST_ONLINE;
    }

    /**
       A factory method for creating a objects of variant named "offline".
     */
    public static ServerState createOffline() {
      return CONST_OFFLINE;
    }

    /**
       A factory method for creating a objects of variant named "noDataSource".
     */
    public static ServerState createNoDataSource() {
      return CONST_NODATASOURCE;
    }

    /**
       A factory method for creating a objects of variant named "unknownVariant".
     */
    public static ServerState createUnknownVariant() {
      return CONST_UNKNOWNVARIANT;
    }

    /// <summary>
    /// Returns if any of the four predicates holds, and otherwise throws the error from
    /// ocean.common.Err.errM for this value.
    /// </summary>
    public virtual void match() {
      if (this.isOnline()) {
        return;
      }
      if (this.isOffline()) {
        return;
      }
      if (this.isNoDataSource()) {
        return;
      }
      if (this.isUnknownVariant()) {
        return;
      }
      throw ocean.common.Err.errM(this);
    }

    public virtual bool isOnline() {
      return this.variant == 0;
    }

    public virtual bool isOffline() {
      return this.variant == 1;
    }

    public virtual bool isNoDataSource() {
      return this.variant == 2;
    }

    public virtual bool isUnknownVariant() {
      return this.variant == 3;
    }

    /// <summary>
    /// These strings are exactly the names untypedVariantConstr accepts, so a value can be rebuilt
    /// from its printed form.
    /// </summary>
    public override string ToString() {
      if (isOnline()) return "online";
      if (isOffline()) return "offline";
      if (isNoDataSource()) return "noDataSource";
      if (isUnknownVariant()) return "unknownVariant";
      throw SchemaException.err();
    }

    /// <summary>
    /// Two states are equal when their codes match; null gives false.
    /// </summary>
    public virtual bool eq(ServerState obj) {
      if (obj == null) {
        return false;
      }
      return (this.variant == obj.variant);
    }

    /// <summary>
    /// The type test filters out null and foreign objects before eq is reached.
    /// </summary>
    public override bool Equals(System.Object obj) {
      return ((obj is ServerState)
              && eq((ServerState)obj));
    }

    public override int GetHashCode() {
      // Evaluated as (variant*(variant-79)+1601) XOR TYPE_HASH, since + binds tighter than ^;
      // offline (1) gives 1*(-78)+1601 = 1523 before the XOR.
      return ((variant * (variant - 0x4f)) + 0x641 ^ TYPE_HASH);
    }

    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(new VariantTraverserImpl(this));
    }

    private class VariantTraverserImpl : VariantTraverser {
      private ServerState owner;

      public VariantTraverserImpl(ServerState senderArg) {
        owner = senderArg;
      }

      /// <summary>
      /// Null for every state: nothing below the variant name is traversed, and typedVariantConstr
      /// likewise accepts no name.
      /// </summary>
      public SchemaTraverser tryGetValue() {
        return null;
      }

      public string getVariantName() {
        if (owner.isOnline()) return "online";
        if (owner.isOffline()) return "offline";
        if (owner.isNoDataSource()) return "noDataSource";
        if (owner.isUnknownVariant()) return "unknownVariant";
        throw SchemaException.err();
      }
    }

    /**
       An object that contains accessor methods storing a ServerState
       object.
     */
    public class Constr {
      /// <summary>
      /// Holds -1 until a state name is parsed, then 0 to 3 following the variant numbering.
      /// </summary>
      private int chosen = ((int)(-1));
      /// <summary>
      /// Filled by done(); dispose() returns it.
      /// </summary>
      private ServerState resultOrNull = null;

      private class VariantConstrImpl : VariantConstr {
        private Constr owner;

        public VariantConstrImpl(Constr senderArg) {
          owner = senderArg;
        }

        public UntypedConstr typedVariantConstr(string variantName) {
          throw SchemaException.err();
        }

        public void untypedVariantConstr(string variantName) {
          // Rejects a second name once one is chosen.
          SchemaException.ensure(owner.chosen == -1);
          if (variantName.Equals("online")) {
            owner.chosen = 0;
          } else if (variantName.Equals("offline")) {
            owner.chosen = 1;
          } else if (variantName.Equals("noDataSource")) {
            owner.chosen = 2;
          } else if (variantName.Equals("unknownVariant")) {
            owner.chosen = 3;
          } else {
            // Matching is exact and case-sensitive, so "Online" or "no_data_source" lands here and
            // throws.
            throw SchemaException.err();
          }
        }

        public void done() {
          // A second done() fails here. A done() without a prior name falls to the default branch,
          // since chosen is still -1.
          SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
          case 0:
            owner.resultOrNull = ServerState.createOnline();
            break;
          case 1:
            owner.resultOrNull = ServerState.createOffline();
            break;
          case 2:
            owner.resultOrNull = ServerState.createNoDataSource();
            break;
          case 3:
            owner.resultOrNull = ServerState.createUnknownVariant();
            break;
          default:
            throw SchemaException.err();
          }
        }
      }

      public Constr() {
      }

      public virtual UntypedConstr asUntyped() {
        return new UntypedConstr(new VariantConstrImpl(this));
      }

      public virtual ServerState dispose() {
        // Requires that done() has run; afterwards every call returns the same cached instance.
        SchemaException.ensure(resultOrNull != null);
        return resultOrNull;
      }
    }

    /**
       A factory method for creating objects that can be used to
       assign values to a ServerState object.
     */
    public static Constr constructor() {
      // A builder holds one choice and one result, so each new state needs a new builder from
      // here.
      return new Constr();
    }
  }
}
