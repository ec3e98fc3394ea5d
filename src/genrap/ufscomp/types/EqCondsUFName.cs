/*
 * Holds an immutable pair of optional strings, col1UFName and col2UFName, either of which may be
 * null. create and the setters accept null, so equality, ToString and hashing each handle the null
 * case. Every change produces a new instance, which keeps the lazily cached hash valid.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using genrap.ufn;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap;
namespace genrap.ufscomp.types
{
public class EqCondsUFName : ImmObject
{
private static readonly System.Int32 TYPE_HASH = unchecked(876786977);
private System.Int32 hash;
private readonly System.String col1UFName;
private readonly System.String col2UFName;
private EqCondsUFName(System.String col1UFName, System.String col2UFName) : base()
{
hash = 0;
this.col1UFName = col1UFName;
this.col2UFName = col2UFName;
}
 /// <summary>
 /// There are no argument checks here, so either name may be null.
 /// </summary>
 public static EqCondsUFName create(System.String col1UFNameOrNull, System.String col2UFNameOrNull)
{
return new EqCondsUFName(col1UFNameOrNull, col2UFNameOrNull);
}
 public virtual System.String tryGetCol1UFName() { return col1UFName; } public virtual System.String tryGetCol2UFName() { return col2UFName; } public virtual EqCondsUFName setCol1UFName(System.String col1UFNameOrNull)
{
return new EqCondsUFName(col1UFNameOrNull, col2UFName);
}
 public virtual EqCondsUFName setCol2UFName(System.String col2UFNameOrNull)
{
return new EqCondsUFName(col1UFName, col2UFNameOrNull);
}
 public override System.Boolean Equals(System.Object obj) { return (((obj is EqCondsUFName)) && this.eq((EqCondsUFName)obj)); } public virtual System.Boolean eq(EqCondsUFName obj)
{
if (obj == null) return false;
if (this == obj) return true;
return eqCol1UFName(this, obj) && eqCol2UFName(this, obj);
}
private static System.Boolean eqCol1UFName(EqCondsUFName o1, EqCondsUFName o2)
{
// Two nulls count as equal, and a null never equals a non-null name.
return (o1.tryGetCol1UFName() == null) ? (o2.tryGetCol1UFName() == null) : ((o2.tryGetCol1UFName() != null) && o1.tryGetCol1UFName().Equals(o2.tryGetCol1UFName()));
}
private static System.Boolean eqCol2UFName(EqCondsUFName o1, EqCondsUFName o2)
{
return (o1.tryGetCol2UFName() == null) ? (o2.tryGetCol2UFName() == null) : ((o2.tryGetCol2UFName() != null) && o1.tryGetCol2UFName().Equals(o2.tryGetCol2UFName()));
}
 public override System.String ToString()
{
System.Text.StringBuilder buf = new System.Text.StringBuilder();
buf.Append("{");
buf.Append("col1UFName=");
// StringBuilder.Append adds nothing for a null string, so the ?? keeps an absent name visible as
// the text null.
buf.Append(tryGetCol1UFName() ?? "null");
buf.Append(", ");
buf.Append("col2UFName=");
buf.Append(tryGetCol2UFName() ?? "null");
buf.Append("}");
return buf.ToString();
}
 public override System.Int32 GetHashCode()
{
if (hash == 0)
{
System.Int32 h = TYPE_HASH;
// A null name contributes only its fixed offset, while equal objects still hash alike.
h = h ^ (col1UFName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(col1UFName) + unchecked(-849899523) : unchecked(-849899523));
h = h ^ (col2UFName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(col2UFName) + 37604158 : 37604158);
// A zero result is replaced by TYPE_HASH, which keeps 0 free as the marker for a hash not yet
// computed.
hash = h != 0 ? h : TYPE_HASH;
}
return hash;
}
}
}
