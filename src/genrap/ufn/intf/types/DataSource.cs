/*
 * Pairs a name with a DataSourceBody in an object whose name and body are fixed at construction.
 * create and the two set methods check that their argument is non-null and return a new instance,
 * leaving the receiver unchanged. Equality compares names with StringImpl.equals and bodies with
 * DataSourceBody.eq. The hash is computed on first request and cached in a field.
 */
using genrap.ufn.intf.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.ufn.intf.types {

public class DataSource : ImmObject {

	public static DataSource create(string name, DataSourceBody body) {
		SchemaException.ensure(name != null);
		SchemaException.ensure(body != null);
		return new  DataSource(name, body);
	}

	private  DataSource(string name, DataSourceBody body) {
		hash = 0;
		this.name = name;
		this.body = body;
	}

	private const int TYPE_HASH = -1029031803;

	/// <summary>
	/// Zero means the hash has not been computed yet; GetHashCode never stores zero here.
	/// </summary>
	private int hash;

	public virtual string getName() {
		return name;
	}

	private readonly string name;

	public virtual DataSourceBody getBody() {
		return body;
	}

	private readonly DataSourceBody body;

	public virtual DataSource setName(string name) {
		SchemaException.ensure(name != null);
		return new DataSource(name, body);
	}

	public virtual DataSource setBody(DataSourceBody body) {
		SchemaException.ensure(body != null);
		return new DataSource(name, body);
	}

	public override bool Equals(object obj) {
		return obj is DataSource && eq((DataSource)obj);
	}

	public virtual bool eq(DataSource obj) {
		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}
		// Both checks must hold; eqBody is skipped when the names already differ.
		return
			eqName(this, obj) &&
			eqBody(this, obj);
	}

	/// <summary>
	/// Two null names count as equal, and a null name never equals a non-null one.
	/// </summary>
	private static bool eqName(DataSource o1, DataSource o2) {
		string a = o1.getName();
		string b = o2.getName();
		if ((object)(a) == null) {
			if ((object)(b) != null) {
				return false;
			}
		} else {
			if ((object)(b) == null || !StringImpl.equals(a, b)) {
				return false;
			}
		}
		return true;
	}

	private static bool eqBody(DataSource o1, DataSource o2) {
		DataSourceBody a = o1.getBody();
		DataSourceBody b = o2.getBody();
		if ((object)(a) == null) {
			if ((object)(b) != null) {
				return false;
			}
		} else {
			if ((object)(b) == null || !(a.eq(b))) {
				return false;
			}
		}
		return true;
	}

	public override string ToString() {
		StringBuffer b = new StringBuffer();
		b.append("{");
		b.append("name=");
		b.append(getName());
		b.append(", ");
		b.append("body=");
		b.append((object)getBody());
		b.append("}");
		return b.ToString();
	}

	public override int GetHashCode() {
		// The TYPE_HASH seed is XORed with each field hash plus its own offset. A zero result is
		// replaced by TYPE_HASH so that zero keeps its meaning of "not yet computed".
		if (hash == 0) {
			int h = TYPE_HASH;
			h ^= StringImpl.hashCode((string)name) + -605825061;
			h ^= (body).GetHashCode() + -606169358;
			hash = ((h) != 0 ? (h) : TYPE_HASH);
		}
		return hash;
	}

	/// <summary>
	/// The result of ObjectImpl.clone is not used; the copy comes from base.MemberwiseClone, a
	/// shallow field copy that shares name and body and carries the cached hash.
	/// </summary>
	public new virtual object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}

}
