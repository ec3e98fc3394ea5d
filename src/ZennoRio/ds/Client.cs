/*
 * Holds an immutable client record made of an int id, eight required strings and one optional
 * name, and supports building, comparing and walking it through the schema runtime. New records
 * come from create, which rejects a null in any required string. Each setter returns a new copy
 * that differs in one field. Equality and the cached hash both use all ten fields. Traverser
 * exposes the fields by index 0 to 9 so the runtime can read an existing record. Constr builds a
 * record from the runtime in that same index order: one nextFieldConstr per field, or
 * skipNextOptField for the name at index 3, then done, then dispose, which ends in create.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace ZennoRio.ds
{
  /// <summary>
  /// All data fields are readonly, and every change goes through the private constructor, which
  /// only create and the setters call. Because both check the required strings, every instance has
  /// non-null values for all fields except name.
  /// </summary>
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Client : SchemaTraverser, ImmObject
  {
    public static readonly Schema SCHEMA = Schema.createStruct("Client");
    public const string TYPE_NAME = "Client";
    /// <summary>
    /// Seeds the hash fold in GetHashCode and stands in for the hash whenever the fold comes out as
    /// 0.
    /// </summary>
    private const int TYPE_HASH = 2021122027;
    /// <summary>
    /// Lazily filled cache for GetHashCode. The value 0 means the hash has not been computed yet.
    /// </summary>
    private int hash;
    private readonly int id;
    private readonly string firstname;
    private readonly string surname;
    /// <summary>
    /// The only optional field. create and setName accept null here, eq treats two nulls as equal,
    /// and Traverser.tryGetField reports null as an absent field.
    /// </summary>
    private readonly string name;
    private readonly string street;
    private readonly string buildingNr;
    private readonly string officeNr;
    private readonly string city;
    private readonly string zipCode;
    private readonly string tin;
    /// <summary>
    /// Performs no validation, so every caller must check the required strings before passing them
    /// in.
    /// </summary>
    private Client(int id, string firstname, string surname, string name, string street, string buildingNr, string officeNr, string city, string zipCode, string tin)
    {
      this.hash = 0;
      this.id = id;
      this.firstname = firstname;
      this.surname = surname;
      this.name = name;
      this.street = street;
      this.buildingNr = buildingNr;
      this.officeNr = officeNr;
      this.city = city;
      this.zipCode = zipCode;
      this.tin = tin;
    }

    /// <summary>
    /// Checks the eight required strings one after another and reaches the constructor only after
    /// all checks have run, so a rejected null never produces a partly built instance. nameOrNull
    /// is passed through unchecked, so null simply means the client has no name.
    /// </summary>
    public static Client create(int id, string firstname, string surname, string nameOrNull, string street, string buildingNr, string officeNr, string city, string zipCode, string tin)
    {
      // id is an int and has no null state, so its check is the constant true.
      SchemaException.ensure(true);
      int firstnameSet;
      if (firstname == null)
        firstnameSet = 0;
      else
        firstnameSet = 1;
      SchemaException.ensure(firstnameSet != 0);
      int surnameSet;
      if (surname == null)
        surnameSet = 0;
      else
        surnameSet = 1;
      SchemaException.ensure(surnameSet != 0);
      int streetSet;
      if (street == null)
        streetSet = 0;
      else
        streetSet = 1;
      SchemaException.ensure(streetSet != 0);
      int buildingNrSet;
      if (buildingNr == null)
        buildingNrSet = 0;
      else
        buildingNrSet = 1;
      SchemaException.ensure(buildingNrSet != 0);
      int officeNrSet;
      if (officeNr == null)
        officeNrSet = 0;
      else
        officeNrSet = 1;
      SchemaException.ensure(officeNrSet != 0);
      int citySet;
      if (city == null)
        citySet = 0;
      else
        citySet = 1;
      SchemaException.ensure(citySet != 0);
      int zipCodeSet;
      if (zipCode == null)
        zipCodeSet = 0;
      else
        zipCodeSet = 1;
      SchemaException.ensure(zipCodeSet != 0);
      int tinSet;
      if (tin == null)
        tinSet = 0;
      else
        tinSet = 1;
      SchemaException.ensure(tinSet != 0);
      return new Client(id, firstname, surname, nameOrNull, street, buildingNr, officeNr, city, zipCode, tin);
    }

    public virtual int getId()
    {
      int local = this.id;
      return local;
    }

    public virtual string getFirstname()
    {
      return this.firstname;
    }

    public virtual string getSurname()
    {
      return this.surname;
    }

    /// <summary>
    /// Unlike the other getters, this one can return null, which happens when the client was
    /// created or set without a name.
    /// </summary>
    public virtual string tryGetName()
    {
      return this.name;
    }

    public virtual string getStreet()
    {
      return this.street;
    }

    public virtual string getBuildingNr()
    {
      return this.buildingNr;
    }

    public virtual string getOfficeNr()
    {
      return this.officeNr;
    }

    public virtual string getCity()
    {
      return this.city;
    }

    public virtual string getZipCode()
    {
      return this.zipCode;
    }

    public virtual string getTin()
    {
      return this.tin;
    }

    /// <summary>
    /// Like every setter below, this returns a new Client and leaves the receiver unchanged. The
    /// new instance starts with hash 0, so its hash is computed afresh instead of being copied from
    /// the old record.
    /// </summary>
    public virtual Client setId(int id)
    {
      SchemaException.ensure(true);
      return new Client(id, this.firstname, this.surname, this.name, this.street, this.buildingNr, this.officeNr, this.city, this.zipCode, this.tin);
    }

    /// <summary>
    /// Required-field setters apply the same non-null check as create, so a copy can never lose a
    /// required value.
    /// </summary>
    public virtual Client setFirstname(string firstname)
    {
      int valid;
      if (firstname == null)
        valid = 0;
      else
        valid = 1;
      SchemaException.ensure(valid != 0);
      return new Client(this.id, firstname, this.surname, this.name, this.street, this.buildingNr, this.officeNr, this.city, this.zipCode, this.tin);
    }

    public virtual Client setSurname(string surname)
    {
      int valid;
      if (surname == null)
        valid = 0;
      else
        valid = 1;
      SchemaException.ensure(valid != 0);
      return new Client(this.id, this.firstname, surname, this.name, this.street, this.buildingNr, this.officeNr, this.city, this.zipCode, this.tin);
    }

    /// <summary>
    /// The only setter without a check. Passing null produces a copy with no name.
    /// </summary>
    public virtual Client setName(string nameOrNull)
    {
      return new Client(this.id, this.firstname, this.surname, nameOrNull, this.street, this.buildingNr, this.officeNr, this.city, this.zipCode, this.tin);
    }

    public virtual Client setStreet(string street)
    {
      int valid;
      if (street == null)
        valid = 0;
      else
        valid = 1;
      SchemaException.ensure(valid != 0);
      return new Client(this.id, this.firstname, this.surname, this.name, street, this.buildingNr, this.officeNr, this.city, this.zipCode, this.tin);
    }

    public virtual Client setBuildingNr(string buildingNr)
    {
      int valid;
      if (buildingNr == null)
        valid = 0;
      else
        valid = 1;
      SchemaException.ensure(valid != 0);
      return new Client(this.id, this.firstname, this.surname, this.name, this.street, buildingNr, this.officeNr, this.city, this.zipCode, this.tin);
    }

    public virtual Client setOfficeNr(string officeNr)
    {
      int valid;
      if (officeNr == null)
        valid = 0;
      else
        valid = 1;
      SchemaException.ensure(valid != 0);
      return new Client(this.id, this.firstname, this.surname, this.name, this.street, this.buildingNr, officeNr, this.city, this.zipCode, this.tin);
    }

    public virtual Client setCity(string city)
    {
      int valid;
      if (city == null)
        valid = 0;
      else
        valid = 1;
      SchemaException.ensure(valid != 0);
      return new Client(this.id, this.firstname, this.surname, this.name, this.street, this.buildingNr, this.officeNr, city, this.zipCode, this.tin);
    }

    public virtual Client setZipCode(string zipCode)
    {
      int valid;
      if (zipCode == null)
        valid = 0;
      else
        valid = 1;
      SchemaException.ensure(valid != 0);
      return new Client(this.id, this.firstname, this.surname, this.name, this.street, this.buildingNr, this.officeNr, this.city, zipCode, this.tin);
    }

    public virtual Client setTin(string tin)
    {
      int valid;
      if (tin == null)
        valid = 0;
      else
        valid = 1;
      SchemaException.ensure(valid != 0);
      return new Client(this.id, this.firstname, this.surname, this.name, this.street, this.buildingNr, this.officeNr, this.city, this.zipCode, tin);
    }

    /// <summary>
    /// `is` is false for null and for any other type, so those inputs return false without reaching
    /// eq.
    /// </summary>
    public override bool Equals(object obj)
    {
      int matches;
      if (!(obj is Client) || !this.eq((Client) obj))
        matches = 0;
      else
        matches = 1;
      return matches != 0;
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true straight away. Otherwise all
    /// ten fields are compared, and the || chain stops at the first field that differs.
    /// </summary>
    public virtual bool eq(Client obj)
    {
      bool local;
      if (obj == null)
        local = false;
      else if (this == obj)
      {
        local = true;
      }
      else
      {
        int allEqual;
        // The fields are compared in declaration order, which starts with the cheap int comparison
        // for id before any string content is compared.
        if (!Client.eqId(this, obj) || !Client.eqFirstname(this, obj) || !Client.eqSurname(this, obj) || !Client.eqName(this, obj) || !Client.eqStreet(this, obj) || !Client.eqBuildingNr(this, obj) || !Client.eqOfficeNr(this, obj) || !Client.eqCity(this, obj) || !Client.eqZipCode(this, obj) || !Client.eqTin(this, obj))
          allEqual = 0;
        else
          allEqual = 1;
        local = allEqual != 0;
      }
      return local;
    }

    private static bool eqId(Client o1, Client o2)
    {
      int num1 = o1.getId();
      int num2 = o2.getId();
      return num1 == num2;
    }

    /// <summary>
    /// The string helpers all share this null-aware pattern. Two nulls count as equal, a single
    /// null counts as different, and otherwise StringImpl.equals compares the content.
    /// </summary>
    private static bool eqFirstname(Client o1, Client o2)
    {
      string str1 = o1.getFirstname();
      string str2 = o2.getFirstname();
      int same;
      if (str1 == null)
      {
        if (str2 != null)
          same = 0;
        else
          same = 1;
      }
      else if (str2 == null || !StringImpl.equals(str1, str2))
        same = 0;
      else
        same = 1;
      return same != 0;
    }

    private static bool eqSurname(Client o1, Client o2)
    {
      string str1 = o1.getSurname();
      string str2 = o2.getSurname();
      int same;
      if (str1 == null)
      {
        if (str2 != null)
          same = 0;
        else
          same = 1;
      }
      else if (str2 == null || !StringImpl.equals(str1, str2))
        same = 0;
      else
        same = 1;
      return same != 0;
    }

    /// <summary>
    /// The null branches matter here in practice. Two clients without a name match on this field,
    /// while a client named "A" and one without a name do not.
    /// </summary>
    private static bool eqName(Client o1, Client o2)
    {
      string str1 = o1.tryGetName();
      string str2 = o2.tryGetName();
      int same;
      if (str1 == null)
      {
        if (str2 != null)
          same = 0;
        else
          same = 1;
      }
      else if (str2 == null || !StringImpl.equals(str1, str2))
        same = 0;
      else
        same = 1;
      return same != 0;
    }

    private static bool eqStreet(Client o1, Client o2)
    {
      string str1 = o1.getStreet();
      string str2 = o2.getStreet();
      int same;
      if (str1 == null)
      {
        if (str2 != null)
          same = 0;
        else
          same = 1;
      }
      else if (str2 == null || !StringImpl.equals(str1, str2))
        same = 0;
      else
        same = 1;
      return same != 0;
    }

    private static bool eqBuildingNr(Client o1, Client o2)
    {
      string str1 = o1.getBuildingNr();
      string str2 = o2.getBuildingNr();
      int same;
      if (str1 == null)
      {
        if (str2 != null)
          same = 0;
        else
          same = 1;
      }
      else if (str2 == null || !StringImpl.equals(str1, str2))
        same = 0;
      else
        same = 1;
      return same != 0;
    }

    private static bool eqOfficeNr(Client o1, Client o2)
    {
      string str1 = o1.getOfficeNr();
      string str2 = o2.getOfficeNr();
      int same;
      if (str1 == null)
      {
        if (str2 != null)
          same = 0;
        else
          same = 1;
      }
      else if (str2 == null || !StringImpl.equals(str1, str2))
        same = 0;
      else
        same = 1;
      return same != 0;
    }

    private static bool eqCity(Client o1, Client o2)
    {
      string str1 = o1.getCity();
      string str2 = o2.getCity();
      int same;
      if (str1 == null)
      {
        if (str2 != null)
          same = 0;
        else
          same = 1;
      }
      else if (str2 == null || !StringImpl.equals(str1, str2))
        same = 0;
      else
        same = 1;
      return same != 0;
    }

    private static bool eqZipCode(Client o1, Client o2)
    {
      string str1 = o1.getZipCode();
      string str2 = o2.getZipCode();
      int same;
      if (str1 == null)
      {
        if (str2 != null)
          same = 0;
        else
          same = 1;
      }
      else if (str2 == null || !StringImpl.equals(str1, str2))
        same = 0;
      else
        same = 1;
      return same != 0;
    }

    private static bool eqTin(Client o1, Client o2)
    {
      string str1 = o1.getTin();
      string str2 = o2.getTin();
      int same;
      if (str1 == null)
      {
        if (str2 != null)
          same = 0;
        else
          same = 1;
      }
      else if (str2 == null || !StringImpl.equals(str1, str2))
        same = 0;
      else
        same = 1;
      return same != 0;
    }

    /// <summary>
    /// Produces a single line of the form {id=7, firstname=..., ..., Tin=...}, listing the fields
    /// in declaration order. The values are read through the getters.
    /// </summary>
    public override string ToString()
    {
      StringBuffer stringBuffer = new StringBuffer();
      stringBuffer.append("{");
      stringBuffer.append("id=");
      stringBuffer.append(this.getId());
      stringBuffer.append(", ");
      stringBuffer.append("firstname=");
      stringBuffer.append(this.getFirstname());
      stringBuffer.append(", ");
      stringBuffer.append("surname=");
      stringBuffer.append(this.getSurname());
      stringBuffer.append(", ");
      stringBuffer.append("name=");
      stringBuffer.append(this.tryGetName());
      stringBuffer.append(", ");
      stringBuffer.append("street=");
      stringBuffer.append(this.getStreet());
      stringBuffer.append(", ");
      stringBuffer.append("buildingNr=");
      stringBuffer.append(this.getBuildingNr());
      stringBuffer.append(", ");
      stringBuffer.append("officeNr=");
      stringBuffer.append(this.getOfficeNr());
      stringBuffer.append(", ");
      stringBuffer.append("city=");
      stringBuffer.append(this.getCity());
      stringBuffer.append(", ");
      stringBuffer.append("zipCode=");
      stringBuffer.append(this.getZipCode());
      stringBuffer.append(", ");
      stringBuffer.append("Tin=");
      stringBuffer.append(this.getTin());
      stringBuffer.append("}");
      return stringBuffer.ToString();
    }

    /// <summary>
    /// Folds each field into the running value as prev ^ (fieldHash + constant), because + binds
    /// tighter than ^. For example, with id 5 the first step XORs TYPE_HASH with 5 + -1345880469 =
    /// -1345880464. Additions that overflow wrap around in the default unchecked context. The
    /// fields are the same ones eq compares, so equal clients always get equal hashes.
    /// </summary>
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int local2 = Client.TYPE_HASH;
        int num1 = local2 ^ this.id + -1345880469;
        int num2 = num1 ^ StringImpl.hashCode(this.firstname) + 897509867;
        int num3 = num2 ^ StringImpl.hashCode(this.surname) + 38302091;
        // A missing name contributes the constant alone. A client without a name therefore hashes
        // the same as one whose name hashes to 0, which is acceptable because equal hashes do not
        // imply equality.
        int num4 = num3 ^ (this.name != null ? StringImpl.hashCode(this.name) + -605825061 : -605825061);
        int num5 = num4 ^ StringImpl.hashCode(this.street) + 2078513491;
        int num6 = num5 ^ StringImpl.hashCode(this.buildingNr) + 1739153640;
        int num7 = num6 ^ StringImpl.hashCode(this.officeNr) + 2030288624;
        int num8 = num7 ^ StringImpl.hashCode(this.city) + -606144837;
        int num9 = num8 ^ StringImpl.hashCode(this.zipCode) + 1609195870;
        int local3 = num9 ^ StringImpl.hashCode(this.tin) + 1227389257;
        // Replacing a 0 result with TYPE_HASH keeps the sentinel 0 from being stored. Without
        // this, such a record would recompute its hash on every call.
        this.hash = local3 != 0 ? local3 : Client.TYPE_HASH;
      }
      int local4 = this.hash;
      return local4;
    }

    /// <summary>
    /// Tells the schema runtime to read this value as a struct through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct()
    {
      return true;
    }

    /// <summary>
    /// Returns a new traverser on each call, bound to this instance.
    /// </summary>
    public override StructTraverser schemaStructTrav()
    {
      return (StructTraverser) new Client.Traverser(this);
    }

    [JavaFlags(25)]
    public static Client.Constr constructor()
    {
      return new Client.Constr();
    }

    [JavaFlags(41)]
    public class Constr
    {
      /// <summary>
      /// Index of the next field to begin. The field at next - 1 is the one still in progress whose
      /// value has not been taken yet.
      /// </summary>
      private int next;
      /// <summary>
      /// Set by done. dispose refuses to build a Client until it is true.
      /// </summary>
      private bool isDone;
      /// <summary>
      /// The sub-constructors are non-null only while their field is in progress, and each is set
      /// back to null once its value is taken.
      /// </summary>
      private SimpleConstr idConstrOrNull;
      private SimpleConstr firstnameConstrOrNull;
      private SimpleConstr surnameConstrOrNull;
      private SimpleConstr nameConstrOrNull;
      private SimpleConstr streetConstrOrNull;
      private SimpleConstr buildingNrConstrOrNull;
      private SimpleConstr officeNrConstrOrNull;
      private SimpleConstr cityConstrOrNull;
      private SimpleConstr zipCodeConstrOrNull;
      private SimpleConstr tinConstrOrNull;
      /// <summary>
      /// Collected values passed to create. nameVal stays null when the name is skipped.
      /// </summary>
      private int idVal;
      private string firstnameVal;
      private string surnameVal;
      private string nameVal;
      private string streetVal;
      private string buildingNrVal;
      private string officeNrVal;
      private string cityVal;
      private string zipCodeVal;
      private string tinVal;

      [JavaFlags(2)]
      public Constr()
      {
        this.next = 0;
        this.isDone = false;
        this.idConstrOrNull = (SimpleConstr) null;
        this.firstnameConstrOrNull = (SimpleConstr) null;
        this.surnameConstrOrNull = (SimpleConstr) null;
        this.nameConstrOrNull = (SimpleConstr) null;
        this.streetConstrOrNull = (SimpleConstr) null;
        this.buildingNrConstrOrNull = (SimpleConstr) null;
        this.officeNrConstrOrNull = (SimpleConstr) null;
        this.cityConstrOrNull = (SimpleConstr) null;
        this.zipCodeConstrOrNull = (SimpleConstr) null;
        this.tinConstrOrNull = (SimpleConstr) null;
      }

      /// <summary>
      /// Each wrapper shares this Constr's counters and values, so all wrappers advance the same
      /// sequence.
      /// </summary>
      public virtual UntypedConstr asUntyped()
      {
        return new UntypedConstr(new Client.Constr.UntypedStructConstr(this));
      }

      /// <summary>
      /// Because this goes through create, the required-field null checks apply again to the
      /// collected values. isDone stays true afterwards, so each further call builds another equal
      /// Client from the same values.
      /// </summary>
      public virtual Client dispose()
      {
        SchemaException.ensure(this.isDone);
        return Client.create(this.idVal, this.firstnameVal, this.surnameVal, this.nameVal, this.streetVal, this.buildingNrVal, this.officeNrVal, this.cityVal, this.zipCodeVal, this.tinVal);
      }

      [JavaFlags(4227077)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public virtual object MemberwiseClone()
      {
        ObjectImpl.clone((object) this);
        return base.MemberwiseClone();
      }

      [JavaFlags(4227073)]
      public override string ToString()
      {
        return ObjectImpl.jloToString((object) this);
      }

      [InnerAttribute]
      [JavaFlags(32)]
      public class UntypedStructConstr : StructConstr
      {
        [JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private Client.Constr owner;

        /// <summary>
        /// Finishes the field at index next - 1 by disposing its sub-constructor, converting the
        /// result with asInt or asString, storing it in the matching value field and clearing the
        /// sub-constructor. When next is 0 the index is -1, so nothing has started and nothing is
        /// finished.
        /// </summary>
        private void disposePrevious()
        {
          int local = this.owner.next - 1;
          if (local != -1)
          {
            switch (local)
            {
              case 0:
                // The required fields pass their sub-constructor through errN before disposing it.
                SchemaException.errN((object) this.owner.idConstrOrNull);
                this.owner.idVal = this.owner.idConstrOrNull.dispose().asInt();
                this.owner.idConstrOrNull = (SimpleConstr) null;
                break;
              case 1:
                SchemaException.errN((object) this.owner.firstnameConstrOrNull);
                this.owner.firstnameVal = this.owner.firstnameConstrOrNull.dispose().asString();
                this.owner.firstnameConstrOrNull = (SimpleConstr) null;
                break;
              case 2:
                SchemaException.errN((object) this.owner.surnameConstrOrNull);
                this.owner.surnameVal = this.owner.surnameConstrOrNull.dispose().asString();
                this.owner.surnameConstrOrNull = (SimpleConstr) null;
                break;
              case 3:
                // skipNextOptField advances next past index 3 without creating a sub-constructor.
                // When the following step then finishes index 3, this null test leaves nameVal
                // null instead of disposing a missing sub-constructor.
                if (this.owner.nameConstrOrNull != null)
                {
                  this.owner.nameVal = this.owner.nameConstrOrNull.dispose().asString();
                  this.owner.nameConstrOrNull = (SimpleConstr) null;
                }
                break;
              case 4:
                SchemaException.errN((object) this.owner.streetConstrOrNull);
                this.owner.streetVal = this.owner.streetConstrOrNull.dispose().asString();
                this.owner.streetConstrOrNull = (SimpleConstr) null;
                break;
              case 5:
                SchemaException.errN((object) this.owner.buildingNrConstrOrNull);
                this.owner.buildingNrVal = this.owner.buildingNrConstrOrNull.dispose().asString();
                this.owner.buildingNrConstrOrNull = (SimpleConstr) null;
                break;
              case 6:
                SchemaException.errN((object) this.owner.officeNrConstrOrNull);
                this.owner.officeNrVal = this.owner.officeNrConstrOrNull.dispose().asString();
                this.owner.officeNrConstrOrNull = (SimpleConstr) null;
                break;
              case 7:
                SchemaException.errN((object) this.owner.cityConstrOrNull);
                this.owner.cityVal = this.owner.cityConstrOrNull.dispose().asString();
                this.owner.cityConstrOrNull = (SimpleConstr) null;
                break;
              case 8:
                SchemaException.errN((object) this.owner.zipCodeConstrOrNull);
                this.owner.zipCodeVal = this.owner.zipCodeConstrOrNull.dispose().asString();
                this.owner.zipCodeConstrOrNull = (SimpleConstr) null;
                break;
              case 9:
                SchemaException.errN((object) this.owner.tinConstrOrNull);
                this.owner.tinVal = this.owner.tinConstrOrNull.dispose().asString();
                this.owner.tinConstrOrNull = (SimpleConstr) null;
                break;
              // Only an index outside 0 to 9 reaches this branch.
              default:
                throw SchemaException.err();
            }
          }
        }

        /// <summary>
        /// Finishes the previous field first, then post-increments next and creates a fresh
        /// sub-constructor for the old index. For example, at next = 2 this finishes firstname
        /// (index 1), moves next to 3 and returns the surname sub-constructor. The caller must fill
        /// the returned constructor before the next step, because that step disposes it.
        /// </summary>
        public virtual UntypedConstr nextFieldConstr()
        {
          this.disposePrevious();
          // next has already moved on when the default branch throws for index 10 or higher, so
          // even a rejected call advances the counter.
          int num = this.owner.next++;
          UntypedConstr local;
          switch (num)
          {
            case 0:
              this.owner.idConstrOrNull = SimpleConstr.create();
              local = new UntypedConstr(this.owner.idConstrOrNull);
              break;
            case 1:
              this.owner.firstnameConstrOrNull = SimpleConstr.create();
              local = new UntypedConstr(this.owner.firstnameConstrOrNull);
              break;
            case 2:
              this.owner.surnameConstrOrNull = SimpleConstr.create();
              local = new UntypedConstr(this.owner.surnameConstrOrNull);
              break;
            case 3:
              this.owner.nameConstrOrNull = SimpleConstr.create();
              local = new UntypedConstr(this.owner.nameConstrOrNull);
              break;
            case 4:
              this.owner.streetConstrOrNull = SimpleConstr.create();
              local = new UntypedConstr(this.owner.streetConstrOrNull);
              break;
            case 5:
              this.owner.buildingNrConstrOrNull = SimpleConstr.create();
              local = new UntypedConstr(this.owner.buildingNrConstrOrNull);
              break;
            case 6:
              this.owner.officeNrConstrOrNull = SimpleConstr.create();
              local = new UntypedConstr(this.owner.officeNrConstrOrNull);
              break;
            case 7:
              this.owner.cityConstrOrNull = SimpleConstr.create();
              local = new UntypedConstr(this.owner.cityConstrOrNull);
              break;
            case 8:
              this.owner.zipCodeConstrOrNull = SimpleConstr.create();
              local = new UntypedConstr(this.owner.zipCodeConstrOrNull);
              break;
            case 9:
              this.owner.tinConstrOrNull = SimpleConstr.create();
              local = new UntypedConstr(this.owner.tinConstrOrNull);
              break;
            default:
              throw SchemaException.err();
          }
          return local;
        }

        /// <summary>
        /// Only index 3, the name, may be skipped, and skipping it marks the name as absent. For
        /// any other index, the previous field has already been finished and next already advanced
        /// when the exception is thrown.
        /// </summary>
        public virtual void skipNextOptField()
        {
          this.disposePrevious();
          int num = this.owner.next++;
          if (num != 3)
            throw SchemaException.err();
          this.owner.nameVal = (string) null;
        }

        /// <summary>
        /// No field has a default value, so this always fails, in line with Traverser.isDefault
        /// returning false.
        /// </summary>
        public virtual void skipNextDefField()
        {
          throw SchemaException.err();
        }

        /// <summary>
        /// Requires that done has not already run and that all ten indices have been started. It
        /// then finishes index 9 (tin) before setting isDone. A second call fails the first check.
        /// </summary>
        public virtual void done()
        {
          int flag = 1;
          Client.Constr constr = this.owner;
          // != binds tighter than ^, so this is isDone ^ true, which holds only while isDone is
          // false.
          SchemaException.ensure(constr.isDone ^ flag != 0);
          SchemaException.ensure(constr.next == 10);
          this.disposePrevious();
          this.owner.isDone = true;
        }

        /// <summary>
        /// The wrapper holds no state of its own and reads and writes everything through owner.
        /// </summary>
        public UntypedStructConstr(Client.Constr owner)
        {
          this.owner = owner;
          if (owner == null)
            ObjectImpl.getClass((object) owner);
        }
      }
    }

    /// <summary>
    /// Read-only counterpart of Constr. It exposes an existing Client's fields by the same indices
    /// 0 to 9 so the schema runtime can walk the record.
    /// </summary>
    [InnerAttribute]
    [JavaFlags(32)]
    public class Traverser : StructTraverser
    {
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      [JavaFlags(32770)]
      private Client client;

      /// <summary>
      /// Creates a new child traverser on each call. At index 3 it returns null when the client has
      /// no name, which is how an absent optional field is reported. Any index outside 0 to 9
      /// throws.
      /// </summary>
      public virtual SchemaTraverser tryGetField(int fieldIndex)
      {
        int local = fieldIndex;
        SchemaTraverser local1;
        switch (local)
        {
          case 0:
            local1 = (SchemaTraverser) new Client.Traverser.IdTraverser(this);
            break;
          case 1:
            local1 = (SchemaTraverser) new Client.Traverser.FirstnameTraverser(this);
            break;
          case 2:
            local1 = (SchemaTraverser) new Client.Traverser.SurnameTraverser(this);
            break;
          case 3:
            if (this.client.tryGetName() == null)
            {
              local1 = (SchemaTraverser) null;
              break;
            }
            local1 = (SchemaTraverser) new Client.Traverser.NameTraverser(this);
            break;
          case 4:
            local1 = (SchemaTraverser) new Client.Traverser.StreetTraverser(this);
            break;
          case 5:
            local1 = (SchemaTraverser) new Client.Traverser.BuildingNrTraverser(this);
            break;
          case 6:
            local1 = (SchemaTraverser) new Client.Traverser.OfficeNrTraverser(this);
            break;
          case 7:
            local1 = (SchemaTraverser) new Client.Traverser.CityTraverser(this);
            break;
          case 8:
            local1 = (SchemaTraverser) new Client.Traverser.ZipCodeTraverser(this);
            break;
          case 9:
            local1 = (SchemaTraverser) new Client.Traverser.TinTraverser(this);
            break;
          default:
            throw SchemaException.err();
        }
        return local1;
      }

      /// <summary>
      /// Returns false for every index, since no field of Client has a default value.
      /// </summary>
      public virtual bool isDefault(int fieldIndex)
      {
        return false;
      }

      public Traverser(Client client)
      {
        this.client = client;
        if (client == null)
          ObjectImpl.getClass((object) client);
      }

      /// <summary>
      /// id is the only field read as an int. The other children wrap strings with createString.
      /// </summary>
      [JavaFlags(32)]
      [InnerAttribute]
      public class IdTraverser : SchemaTraverser
      {
        [JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private Client.Traverser parent;

        /// <summary>
        /// Reads the value through parent.client at call time. Because Client is immutable, every
        /// call returns the same value.
        /// </summary>
        public override SimpleVal schemaSimpleTrav()
        {
          return SimpleVal.createInt(this.parent.client.getId());
        }

        public override bool schemaIsSimple()
        {
          return true;
        }

        public IdTraverser(Client.Traverser parent)
        {
          this.parent = parent;
          if (parent == null)
            ObjectImpl.getClass((object) parent);
        }
      }

      /// <summary>
      /// The remaining child traversers follow the same pattern and differ only in which getter
      /// they read.
      /// </summary>
      [JavaFlags(32)]
      [InnerAttribute]
      public class FirstnameTraverser : SchemaTraverser
      {
        [JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private Client.Traverser parent;

        public override SimpleVal schemaSimpleTrav()
        {
          return SimpleVal.createString(this.parent.client.getFirstname());
        }

        public override bool schemaIsSimple()
        {
          return true;
        }

        public FirstnameTraverser(Client.Traverser parent)
        {
          this.parent = parent;
          if (parent == null)
            ObjectImpl.getClass((object) parent);
        }
      }

      [JavaFlags(32)]
      [InnerAttribute]
      public class SurnameTraverser : SchemaTraverser
      {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private Client.Traverser parent;

        public override SimpleVal schemaSimpleTrav()
        {
          return SimpleVal.createString(this.parent.client.getSurname());
        }

        public override bool schemaIsSimple()
        {
          return true;
        }

        public SurnameTraverser(Client.Traverser parent)
        {
          this.parent = parent;
          if (parent == null)
            ObjectImpl.getClass((object) parent);
        }
      }

      /// <summary>
      /// tryGetField creates this traverser only when the name is non-null, so createString here
      /// always receives a value.
      /// </summary>
      [InnerAttribute]
      [JavaFlags(32)]
      public class NameTraverser : SchemaTraverser
      {
        [JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private Client.Traverser parent;

        /// <summary>
        /// Reads tryGetName again rather than caching the value. This works because the client
        /// cannot change between tryGetField and this call.
        /// </summary>
        public override SimpleVal schemaSimpleTrav()
        {
          return SimpleVal.createString(this.parent.client.tryGetName());
        }

        public override bool schemaIsSimple()
        {
          return true;
        }

        public NameTraverser(Client.Traverser parent)
        {
          this.parent = parent;
          if (parent == null)
            ObjectImpl.getClass((object) parent);
        }
      }

      [JavaFlags(32)]
      [InnerAttribute]
      public class StreetTraverser : SchemaTraverser
      {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private Client.Traverser parent;

        public override SimpleVal schemaSimpleTrav()
        {
          return SimpleVal.createString(this.parent.client.getStreet());
        }

        public override bool schemaIsSimple()
        {
          return true;
        }

        public StreetTraverser(Client.Traverser parent)
        {
          this.parent = parent;
          if (parent == null)
            ObjectImpl.getClass((object) parent);
        }
      }

      [InnerAttribute]
      [JavaFlags(32)]
      public class BuildingNrTraverser : SchemaTraverser
      {
        [JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private Client.Traverser parent;

        public override SimpleVal schemaSimpleTrav()
        {
          return SimpleVal.createString(this.parent.client.getBuildingNr());
        }

        public override bool schemaIsSimple()
        {
          return true;
        }

        public BuildingNrTraverser(Client.Traverser parent)
        {
          this.parent = parent;
          if (parent == null)
            ObjectImpl.getClass((object) parent);
        }
      }

      [JavaFlags(32)]
      [InnerAttribute]
      public class OfficeNrTraverser : SchemaTraverser
      {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private Client.Traverser parent;

        public override SimpleVal schemaSimpleTrav()
        {
          return SimpleVal.createString(this.parent.client.getOfficeNr());
        }

        public override bool schemaIsSimple()
        {
          return true;
        }

        public OfficeNrTraverser(Client.Traverser parent)
        {
          this.parent = parent;
          if (parent == null)
            ObjectImpl.getClass((object) parent);
        }
      }

      /// <summary>
      /// Index 7 of the field order used by both Traverser and Constr.
      /// </summary>
      [JavaFlags(32)]
      [InnerAttribute]
      public class CityTraverser : SchemaTraverser
      {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private Client.Traverser parent;

        public override SimpleVal schemaSimpleTrav()
        {
          return SimpleVal.createString(this.parent.client.getCity());
        }

        public override bool schemaIsSimple()
        {
          return true;
        }

        public CityTraverser(Client.Traverser parent)
        {
          this.parent = parent;
          if (parent == null)
            ObjectImpl.getClass((object) parent);
        }
      }

      /// <summary>
      /// Index 8 of the field order.
      /// </summary>
      [JavaFlags(32)]
      [InnerAttribute]
      public class ZipCodeTraverser : SchemaTraverser
      {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private Client.Traverser parent;

        public override SimpleVal schemaSimpleTrav()
        {
          return SimpleVal.createString(this.parent.client.getZipCode());
        }

        public override bool schemaIsSimple()
        {
          return true;
        }

        public ZipCodeTraverser(Client.Traverser parent)
        {
          this.parent = parent;
          if (parent == null)
            ObjectImpl.getClass((object) parent);
        }
      }

      /// <summary>
      /// Index 9, the last field. It is also the field done finishes on the Constr side.
      /// </summary>
      [JavaFlags(32)]
      [InnerAttribute]
      public class TinTraverser : SchemaTraverser
      {
        [JavaFlags(32770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private Client.Traverser parent;

        public override SimpleVal schemaSimpleTrav()
        {
          // create and setTin both reject null, so this always wraps a non-null string.
          return SimpleVal.createString(this.parent.client.getTin());
        }

        public override bool schemaIsSimple()
        {
          return true;
        }

        public TinTraverser(Client.Traverser parent)
        {
          this.parent = parent;
          if (parent == null)
            ObjectImpl.getClass((object) parent);
        }
      }
    }
  }
}
