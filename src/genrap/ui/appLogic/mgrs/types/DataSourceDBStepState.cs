/*
 * Defines immutable value types: a six-field state record, a seven-case command union, an
 * immutable list of those commands with a mutable accumulator, and two two-case enumerations.
 * Apart from the accumulator, no type changes after it is built. Setters on the state and add,
 * put, insert, remove and move on the list return fresh objects and leave the receiver untouched.
 * Commands are created through case-specific factories, tested with is* methods and read with as*
 * accessors that check the case first. The accumulator gathers posted commands into a list and
 * hands it over once through getResult. Equality compares contents through each type's eq method,
 * and hash codes mix the contents with per-type constants.
 */
#pragma warning disable 219
#pragma warning disable 109
using System;
using genrap.odl.intf.types.server;
using genrap.config;
using com.ms.vjsharp.cor;
using schema.runtime;
using ocean.common;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.types;
using com.ms.vjsharp;
using schema.runtime.@internal;
using java.lang;
using SQLCommands = genrap.odl.intf.types.server.SQLCommands;
namespace genrap.ui.appLogic.mgrs.types
{
/// <summary>
/// Immutable record of six fields. Instances come only from create or a setX copy, and both reject
/// null object fields, so getters never return null and GetHashCode can call each field directly.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourceDBStepState :  ImmObject
{
	private const int TYPE_HASH = -114252638;
	/// <summary>
	/// Cached hash code, 0 until GetHashCode first runs. A computed 0 is replaced by TYPE_HASH, so
	/// 0 always means the code has not been computed yet.
	/// </summary>
	private  int hash;
	private readonly  DBDataSourceInputs input;
	private readonly  DatabaseServerOption lastHistoryChosen;
	private readonly  DataSourceErrorTable stepErrors;
	private readonly  bool userPwdEnabled;
	private readonly  SupportedAuthentications supportedAuth;
	private readonly  SQLCommands commands;
	/// <summary>
	/// Private so the null checks in create and the setters cannot be bypassed; it stores the
	/// references as given and starts with an empty hash cache.
	/// </summary>
	private  DataSourceDBStepState(DBDataSourceInputs input, DatabaseServerOption lastHistoryChosen, DataSourceErrorTable stepErrors, bool userPwdEnabled, SupportedAuthentications supportedAuth, SQLCommands commands)
	{
		this.hash = 0;
		this.input = input;
		this.lastHistoryChosen = lastHistoryChosen;
		this.stepErrors = stepErrors;
		this.userPwdEnabled = userPwdEnabled;
		this.supportedAuth = supportedAuth;
		this.commands = commands;
	}
	/// <summary>
	/// Checks each reference argument for null through SchemaException.ensure before building;
	/// userPwdEnabled is a bool and cannot be null.
	/// </summary>
	public static  DataSourceDBStepState create(DBDataSourceInputs input, DatabaseServerOption lastHistoryChosen, DataSourceErrorTable stepErrors, bool userPwdEnabled, SupportedAuthentications supportedAuth, SQLCommands commands)
	{
		SchemaException.ensure(input != null);
		SchemaException.ensure(lastHistoryChosen != null);
		SchemaException.ensure(stepErrors != null);
		SchemaException.ensure(true);
		SchemaException.ensure(supportedAuth != null);
		SchemaException.ensure(commands != null);
		return new DataSourceDBStepState(input, lastHistoryChosen, stepErrors, userPwdEnabled, supportedAuth, commands);
	}
	public virtual DBDataSourceInputs getInput()
	{
		return input;
	}
	public virtual DatabaseServerOption getLastHistoryChosen()
	{
		return lastHistoryChosen;
	}
	public virtual DataSourceErrorTable getStepErrors()
	{
		return stepErrors;
	}
	public virtual bool getUserPwdEnabled()
	{
		return userPwdEnabled;
	}
	public virtual SupportedAuthentications getSupportedAuth()
	{
		return supportedAuth;
	}
	public virtual SQLCommands getCommands()
	{
		return commands;
	}
	/// <summary>
	/// Each setter returns a new state with one field replaced and the rest shared from this
	/// instance. The receiver is unchanged, so callers must keep the returned value; the new
	/// instance computes its own hash code.
	/// </summary>
	public virtual DataSourceDBStepState setInput(DBDataSourceInputs input)
	{
		SchemaException.ensure(input != null);
		return new DataSourceDBStepState(input, lastHistoryChosen, stepErrors, userPwdEnabled, supportedAuth, commands);
	}
	public virtual DataSourceDBStepState setLastHistoryChosen(DatabaseServerOption lastHistoryChosen)
	{
		SchemaException.ensure(lastHistoryChosen != null);
		return new DataSourceDBStepState(input, lastHistoryChosen, stepErrors, userPwdEnabled, supportedAuth, commands);
	}
	public virtual DataSourceDBStepState setStepErrors(DataSourceErrorTable stepErrors)
	{
		SchemaException.ensure(stepErrors != null);
		return new DataSourceDBStepState(input, lastHistoryChosen, stepErrors, userPwdEnabled, supportedAuth, commands);
	}
	public virtual DataSourceDBStepState setUserPwdEnabled(bool userPwdEnabled)
	{
		SchemaException.ensure(true);
		return new DataSourceDBStepState(input, lastHistoryChosen, stepErrors, userPwdEnabled, supportedAuth, commands);
	}
	public virtual DataSourceDBStepState setSupportedAuth(SupportedAuthentications supportedAuth)
	{
		SchemaException.ensure(supportedAuth != null);
		return new DataSourceDBStepState(input, lastHistoryChosen, stepErrors, userPwdEnabled, supportedAuth, commands);
	}
	public virtual DataSourceDBStepState setCommands(SQLCommands commands)
	{
		SchemaException.ensure(commands != null);
		return new DataSourceDBStepState(input, lastHistoryChosen, stepErrors, userPwdEnabled, supportedAuth, commands);
	}
	
	/// <summary>
	/// Only DataSourceDBStepState instances can be equal; any other type, including null, gives
	/// false before eq is reached.
	/// </summary>
	public override bool Equals(object obj)
	{
		bool __vjpRetVal;
		__vjpRetVal = (obj is DataSourceDBStepState) && eq((DataSourceDBStepState) obj);
		return __vjpRetVal;
	}
	
	/// <summary>
	/// The same reference short-circuits to true; otherwise fields are compared in declaration
	/// order and the chain stops at the first mismatch. Nested values are compared with their own
	/// eq, not by reference.
	/// </summary>
	public virtual bool eq(DataSourceDBStepState obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		} /* if */
		bool __vjpRetVal;
		__vjpRetVal = eqInput(this, obj) && eqLastHistoryChosen(this, obj) && eqStepErrors(this, obj) && eqUserPwdEnabled(this, obj) && eqSupportedAuth(this, obj) && eqCommands(this, obj);
		return __vjpRetVal;
	}
	
	/// <summary>
	/// Two nulls count as equal and a single null as unequal; v1.eq(v2) runs only when both are
	/// present. The other reference-field helpers below follow the same pattern.
	/// </summary>
	private static  bool eqInput(DataSourceDBStepState o1, DataSourceDBStepState o2)
	{
		DBDataSourceInputs v1;
		v1 = o1.getInput();
		DBDataSourceInputs v2;
		v2 = o2.getInput();
		bool __vjpRetVal;
		__vjpRetVal = (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		return __vjpRetVal;
	}
	
	private static  bool eqLastHistoryChosen(DataSourceDBStepState o1, DataSourceDBStepState o2)
	{
		DatabaseServerOption v1;
		v1 = o1.getLastHistoryChosen();
		DatabaseServerOption v2;
		v2 = o2.getLastHistoryChosen();
		bool __vjpRetVal;
		__vjpRetVal = (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		return __vjpRetVal;
	}
	
	private static  bool eqStepErrors(DataSourceDBStepState o1, DataSourceDBStepState o2)
	{
		DataSourceErrorTable v1;
		v1 = o1.getStepErrors();
		DataSourceErrorTable v2;
		v2 = o2.getStepErrors();
		bool __vjpRetVal;
		__vjpRetVal = (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		return __vjpRetVal;
	}
	
	/// <summary>
	/// The flag is a value type, so plain == is enough here.
	/// </summary>
	private static  bool eqUserPwdEnabled(DataSourceDBStepState o1, DataSourceDBStepState o2)
	{
		bool v1;
		v1 = o1.getUserPwdEnabled();
		bool v2;
		v2 = o2.getUserPwdEnabled();
		bool __vjpRetVal;
		__vjpRetVal = (v1 == v2);
		return __vjpRetVal;
	}
	
	private static  bool eqSupportedAuth(DataSourceDBStepState o1, DataSourceDBStepState o2)
	{
		SupportedAuthentications v1;
		v1 = o1.getSupportedAuth();
		SupportedAuthentications v2;
		v2 = o2.getSupportedAuth();
		bool __vjpRetVal;
		__vjpRetVal = (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		return __vjpRetVal;
	}
	
	private static  bool eqCommands(DataSourceDBStepState o1, DataSourceDBStepState o2)
	{
		SQLCommands v1;
		v1 = o1.getCommands();
		SQLCommands v2;
		v2 = o2.getCommands();
		bool __vjpRetVal;
		__vjpRetVal = (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		return __vjpRetVal;
	}
	
	/// <summary>
	/// Produces "{input=..., lastHistoryChosen=..., stepErrors=..., userPwdEnabled=...,
	/// supportedAuth=..., commands=...}", with each value rendered by StringBuffer.append in field
	/// order.
	/// </summary>
	public override string ToString()
	{
		StringBuffer v = new StringBuffer();
		v.append("{");
		v.append("input=");
		v.append(getInput());
		v.append(", ");
		v.append("lastHistoryChosen=");
		v.append(getLastHistoryChosen());
		v.append(", ");
		v.append("stepErrors=");
		v.append(getStepErrors());
		v.append(", ");
		v.append("userPwdEnabled=");
		v.append(getUserPwdEnabled());
		v.append(", ");
		v.append("supportedAuth=");
		v.append(getSupportedAuth());
		v.append(", ");
		v.append("commands=");
		v.append(getCommands());
		v.append("}");
		return v.ToString();
	}
	
	/// <summary>
	/// Computed once and cached, which stays correct because no field changes after construction.
	/// Each field hash is shifted by its own constant before the XOR, so two fields with the same
	/// hash add different terms instead of identical ones that would cancel to zero. The flag
	/// contributes one of two fixed values.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int r = TYPE_HASH;
			r = r ^ (input.GetHashCode() + -1604934534);
			r = r ^ (lastHistoryChosen.GetHashCode() + -711107872);
			r = r ^ (stepErrors.GetHashCode() + 200555175);
			r = r ^ (userPwdEnabled ? 742359231 : -742359232);
			r = r ^ (supportedAuth.GetHashCode() + 852933670);
			r = r ^ (commands.GetHashCode() + -2101919784);
			// If every XOR happened to produce 0, the stored and returned code is TYPE_HASH,
			// -114252638, which keeps 0 reserved for the unset cache.
			hash = r != 0 ? r : TYPE_HASH;
		} /* if */
		return hash;
	}
	
	

	/// <summary>
	/// Hides the inherited MemberwiseClone. It runs ObjectImpl.clone on this and then returns a
	/// shallow copy, which also carries over the cached hash.
	/// </summary>
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227077)]
	
	public  virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	
}/* class DataSourceDBStepState */


/// <summary>
/// Tagged union in which variant selects one of seven cases, 0 to 6, and value holds that case's
/// payload as object. Strings and DataSourceDBType are stored as they are, while bools are boxed as
/// java.lang.Boolean.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourceDBStepExtCmd :  ImmObject
{
	private const int TYPE_HASH = 356540776;
	/// <summary>
	/// Hash cache with the same 0-means-unset rule as in DataSourceDBStepState.
	/// </summary>
	private  int hash;
	private readonly  int variant;
	private readonly  object value;
	/// <summary>
	/// Rejects a null payload, so createSetServerNameExtCmd(null), for example, fails here instead
	/// of when the value is read.
	/// </summary>
	private  DataSourceDBStepExtCmd(int variant, object value)
	{
		this.hash = 0;
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}
	/// <summary>
	/// Each factory fixes the case number that the matching is* test checks, so the factory and its
	/// test must keep the same number.
	/// </summary>
	public static  DataSourceDBStepExtCmd createSetServerNameExtCmd( string value)
	{
		return new DataSourceDBStepExtCmd(0, value);
	}
	public static  DataSourceDBStepExtCmd createSetDbNameExtCmd( string value)
	{
		return new DataSourceDBStepExtCmd(1, value);
	}
	public static  DataSourceDBStepExtCmd createSwitchTrustedExtCmd( bool value)
	{
		return new DataSourceDBStepExtCmd(2, new java.lang.Boolean(value));
	}
	public static  DataSourceDBStepExtCmd createSetUserNameExtCmd( string value)
	{
		return new DataSourceDBStepExtCmd(3, value);
	}
	public static  DataSourceDBStepExtCmd createSetPasswordExtCmd( string value)
	{
		return new DataSourceDBStepExtCmd(4, value);
	}
	public static  DataSourceDBStepExtCmd createRunDBStepInitialFocusExtCmd( DataSourceDBType value)
	{
		return new DataSourceDBStepExtCmd(5, value);
	}
	public static  DataSourceDBStepExtCmd createSetUserPwdEnabledExtCmd( bool value)
	{
		return new DataSourceDBStepExtCmd(6, new java.lang.Boolean(value));
	}
	public virtual bool isSetServerNameExtCmd()
	{
		return (variant == 0);
	}
	/// <summary>
	/// Each as* accessor first ensures the case matches and then casts value. Calling it on another
	/// case fails at the ensure instead of with a cast error.
	/// </summary>
	public virtual string asSetServerNameExtCmd()
	{
		SchemaException.ensure(isSetServerNameExtCmd());
		return (( string )value);
	}
	public virtual bool isSetDbNameExtCmd()
	{
		return (variant == 1);
	}
	public virtual string asSetDbNameExtCmd()
	{
		SchemaException.ensure(isSetDbNameExtCmd());
		return (( string )value);
	}
	public virtual bool isSwitchTrustedExtCmd()
	{
		return (variant == 2);
	}
	public virtual bool asSwitchTrustedExtCmd()
	{
		SchemaException.ensure(isSwitchTrustedExtCmd());
		// Unboxes the stored java.lang.Boolean back to bool; the payload is always a Boolean for
		// this case because only createSwitchTrustedExtCmd sets variant 2.
		return ((( java.lang.Boolean )value)).booleanValue();
	}
	public virtual bool isSetUserNameExtCmd()
	{
		return (variant == 3);
	}
	public virtual string asSetUserNameExtCmd()
	{
		SchemaException.ensure(isSetUserNameExtCmd());
		return (( string )value);
	}
	public virtual bool isSetPasswordExtCmd()
	{
		return (variant == 4);
	}
	public virtual string asSetPasswordExtCmd()
	{
		SchemaException.ensure(isSetPasswordExtCmd());
		return (( string )value);
	}
	public virtual bool isRunDBStepInitialFocusExtCmd()
	{
		return (variant == 5);
	}
	public virtual DataSourceDBType asRunDBStepInitialFocusExtCmd()
	{
		SchemaException.ensure(isRunDBStepInitialFocusExtCmd());
		return (( DataSourceDBType )value);
	}
	public virtual bool isSetUserPwdEnabledExtCmd()
	{
		return (variant == 6);
	}
	public virtual bool asSetUserPwdEnabledExtCmd()
	{
		SchemaException.ensure(isSetUserPwdEnabledExtCmd());
		return ((( java.lang.Boolean )value)).booleanValue();
	}
	
	/// <summary>
	/// Tests the cases in order 0 to 6 and does nothing on a match; a variant outside that range
	/// ends in Err.errM. The private constructor is reached only through factories that pass 0 to
	/// 6.
	/// </summary>
	public virtual void match()
	{
		if (isSetServerNameExtCmd())
		{
			
		}
		else
		{
			if (isSetDbNameExtCmd())
			{
				
			}
			else
			{
				if (isSwitchTrustedExtCmd())
				{
					
				}
				else
				{
					if (isSetUserNameExtCmd())
					{
						
					}
					else
					{
						if (isSetPasswordExtCmd())
						{
							
						}
						else
						{
							if (isRunDBStepInitialFocusExtCmd())
							{
								
							}
							else
							{
								if (isSetUserPwdEnabledExtCmd())
								{
									
								}
								else
								{
									throw Err.errM(this);
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Works like match but also calls the case's as* accessor, which reruns the case check and the
	/// cast of value; the unpacked results are discarded.
	/// </summary>
	public virtual void matchUnpack()
	{
		if (isSetServerNameExtCmd())
		{
			asSetServerNameExtCmd();
		}
		else
		{
			if (isSetDbNameExtCmd())
			{
				asSetDbNameExtCmd();
			}
			else
			{
				if (isSwitchTrustedExtCmd())
				{
					asSwitchTrustedExtCmd();
				}
				else
				{
					if (isSetUserNameExtCmd())
					{
						asSetUserNameExtCmd();
					}
					else
					{
						if (isSetPasswordExtCmd())
						{
							asSetPasswordExtCmd();
						}
						else
						{
							if (isRunDBStepInitialFocusExtCmd())
							{
								asRunDBStepInitialFocusExtCmd();
							}
							else
							{
								if (isSetUserPwdEnabledExtCmd())
								{
									asSetUserPwdEnabledExtCmd();
								}
								else
								{
									throw Err.errM(this);
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Renders the case name with its payload in parentheses. A server name "srv" gives
	/// setServerNameExtCmd(srv), and a trusted switch of true gives switchTrustedExtCmd(true).
	/// </summary>
	public override string ToString()
	{
		if (isSetServerNameExtCmd())
		{
			return new StringBuffer().append("setServerNameExtCmd(").append(asSetServerNameExtCmd()).append(")").ToString();
		}
		if (isSetDbNameExtCmd())
		{
			return new StringBuffer().append("setDbNameExtCmd(").append(asSetDbNameExtCmd()).append(")").ToString();
		}
		if (isSwitchTrustedExtCmd())
		{
			return new StringBuffer().append("switchTrustedExtCmd(").append(asSwitchTrustedExtCmd()).append(")").ToString();
		}
		if (isSetUserNameExtCmd())
		{
			return new StringBuffer().append("setUserNameExtCmd(").append(asSetUserNameExtCmd()).append(")").ToString();
		}
		if (isSetPasswordExtCmd())
		{
			return new StringBuffer().append("setPasswordExtCmd(").append(asSetPasswordExtCmd()).append(")").ToString();
		}
		if (isRunDBStepInitialFocusExtCmd())
		{
			return new StringBuffer().append("runDBStepInitialFocusExtCmd(").append(asRunDBStepInitialFocusExtCmd()).append(")").ToString();
		}
		if (isSetUserPwdEnabledExtCmd())
		{
			return new StringBuffer().append("setUserPwdEnabledExtCmd(").append(asSetUserPwdEnabledExtCmd()).append(")").ToString();
		}
		throw SchemaException.err();
	}
	
	/// <summary>
	/// Equal only when both hold the same case and their payloads are Equal. Boolean cases compare
	/// the boxed values, and the focus case relies on DataSourceDBType.Equals, which compares
	/// variants.
	/// </summary>
	public virtual bool eq(DataSourceDBStepExtCmd obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		} /* if */
		if (variant == obj.variant)
		{
			if (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))
			{
				return true;
			}
		} /* if */
		return false;
	}
	public override bool Equals(object obj)
	{
		return (obj is DataSourceDBStepExtCmd) && eq((DataSourceDBStepExtCmd) obj);
	}
	/// <summary>
	/// Starts from 1601 + variant*(variant-79): case 0 gives 1601, case 2 gives 1447 and case 6
	/// gives 1163. It then XORs in the payload hash, taken from StringImpl.hashCode for strings and
	/// ObjectImpl.hashCode for other payloads.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int r = 1601 + variant * (variant - 79);
			if (value != null)
			{
				object v = value;
				r = r ^ ((v is string) ? StringImpl.hashCode(( string )v) : ObjectImpl.hashCode(v));
			}
			else
			{
				r = r ^ TYPE_HASH;
			} /* if */
			hash = r != 0 ? r : TYPE_HASH;
		} /* if */
		return hash;
	}
	
	

	/// <summary>
	/// Same clone path as the state record: ObjectImpl.clone on this, then a shallow copy that
	/// shares the payload and the cached hash.
	/// </summary>
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227077)]
	
	public  virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	
}/* class DataSourceDBStepExtCmd */


/// <summary>
/// Immutable list of commands backed by ObjectArray. Every change returns a new list and leaves
/// this one as it was.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourceDBStepExtCmds :  ImmObject
{
	/// <summary>
	/// Single-method sink that takes commands one at a time.
	/// </summary>
	[JavaInterface]
	[JavaFlags(1545)]
	public interface AccIntfFunc
	{
		void post(DataSourceDBStepExtCmd cmd);
	}
	
	/// <summary>
	/// Mutable accumulator that starts from EMPTY and grows by one command per post. It hands the
	/// finished list out once through getResult.
	/// </summary>
	[JavaFlags(41)]
	[JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceDBStepExtCmds+AccIntfFunc;")]
	public class AccST : AccIntfFunc
	{
		private  DataSourceDBStepExtCmds resOrNull;
		/// <summary>
		/// Clears the held list before checking it, so the result can be taken only once. A second
		/// getResult, or a post after getResult, fails Err.ensure because resOrNull is then null.
		/// </summary>
		public virtual DataSourceDBStepExtCmds getResult()
		{
			DataSourceDBStepExtCmds boxRetVal = resOrNull;
			resOrNull = null;
			Err.ensure(boxRetVal != null);
			return boxRetVal;
		}
		
		/// <summary>
		/// Replaces the held list with a new one that has cmd appended; a null cmd fails inside
		/// add.
		/// </summary>
		public virtual void post(  DataSourceDBStepExtCmd cmd)
		{
			DataSourceDBStepExtCmds boxRetVal = resOrNull;
			Err.ensure(boxRetVal != null);
			boxRetVal = boxRetVal.add(cmd);
			resOrNull = boxRetVal;
		}
		
		public  AccST()
		{
			resOrNull = EMPTY;
		}
		
		

		/// <summary>
		/// The shallow copy shares the current list reference. Because post replaces that reference
		/// instead of changing the list, the copy and the original grow independently afterwards.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		
		public  virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}/* class AccST */
	
	/// <summary>
	/// Shared empty list over ObjectArray.ZERO. Sharing it works because no method changes a list
	/// in place.
	/// </summary>
	public static readonly  DataSourceDBStepExtCmds EMPTY = new DataSourceDBStepExtCmds();
	private readonly  schema.runtime.@internal.datatypes.ObjectArray arr;
	private  DataSourceDBStepExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr)
	{
		this.arr = arr;
	}
	public  DataSourceDBStepExtCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}
	/// <summary>
	/// Delegates equality entirely to the backing arrays' Equals.
	/// </summary>
	public virtual bool eq(  DataSourceDBStepExtCmds obj)
	{
		return arr.Equals(obj.arr);
	}
	public override bool Equals(  object obj)
	{
		return (obj is DataSourceDBStepExtCmds) && eq((DataSourceDBStepExtCmds) obj);
	}
	public virtual int size()
	{
		return arr.size();
	}
	/// <summary>
	/// add, put and insert reject a null element. remove and move pass their indexes straight to
	/// ObjectArray, which decides what an out-of-range index does.
	/// </summary>
	public virtual DataSourceDBStepExtCmds add(  DataSourceDBStepExtCmd elem)
	{
		SchemaException.ensure(elem != null);
		return new DataSourceDBStepExtCmds(arr.add(elem));
	}
	public virtual DataSourceDBStepExtCmds put(  int i, DataSourceDBStepExtCmd elem)
	{
		SchemaException.ensure(elem != null);
		return new DataSourceDBStepExtCmds(arr.put(i, elem));
	}
	public virtual DataSourceDBStepExtCmds insert(  int pos, DataSourceDBStepExtCmd elem)
	{
		SchemaException.ensure(elem != null);
		return new DataSourceDBStepExtCmds(arr.insert(pos, elem));
	}
	public virtual DataSourceDBStepExtCmds remove(  int index)
	{
		return new DataSourceDBStepExtCmds(arr.remove(index));
	}
	public virtual DataSourceDBStepExtCmds move(  int oldpos,   int newpos)
	{
		return new DataSourceDBStepExtCmds(arr.move(oldpos, newpos));
	}
	/// <summary>
	/// Appends obj's elements to this list one at a time in index order. For [a] and [b, c] the
	/// result is [a, b, c], and an empty obj returns this same instance.
	/// </summary>
	public virtual DataSourceDBStepExtCmds concat(  DataSourceDBStepExtCmds obj)
	{
		DataSourceDBStepExtCmds result = this;
		for (int i = 0; i < obj.size(); i++)
		{
			result = result.add(obj.get(i));
		} /* for */
		return result;
	}
	/// <summary>
	/// Casts the stored element back to DataSourceDBStepExtCmd. Every stored element has that type,
	/// because add, put and insert accept only commands.
	/// </summary>
	public virtual DataSourceDBStepExtCmd get(  int ix)
	{
		return (DataSourceDBStepExtCmd) arr.get(ix);
	}
	public virtual int find(  DataSourceDBStepExtCmd elem)
	{
		return arr.find(elem);
	}
	/// <summary>
	/// Places ", " only between neighbours, so an empty list gives "[]" and two elements give "[x,
	/// y]".
	/// </summary>
	public override string ToString()
	{
		StringBuffer v = new StringBuffer();
		v.append("[");
		for (int i = 0; i < size(); i++)
		{
			v.append(get(i));
			if (i < size() - 1)
			{
				v.append(", ");
			}
		} /* for */
		v.append("]");
		return v.ToString();
	}
	public override int GetHashCode()
	{
		return arr.GetHashCode();
	}
	
	/// <summary>
	/// Shallow copy; the clone shares the same backing array, which is never changed in place.
	/// </summary>
	[JavaFlags(4227077)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	
	public  virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	
}/* class DataSourceDBStepExtCmds */


/// <summary>
/// Two-case enumeration with one instance per case, built once in static fields. The factories
/// return those shared instances instead of new ones.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourceDBType :  ImmObject
{
	private const int TYPE_HASH = -342844003;
	private static readonly  DataSourceDBType CONST_MSSQL = new DataSourceDBType(0);
	private static readonly  DataSourceDBType CONST_DB2 = new DataSourceDBType(1);
	private readonly  int variant;
	private  DataSourceDBType(int variant)
	{
		this.variant = variant;
	}
	public static  DataSourceDBType createMssql()
	{
		return CONST_MSSQL;
	}
	public static  DataSourceDBType createDb2()
	{
		return CONST_DB2;
	}
	/// <summary>
	/// Only confirms that variant is a known case. Neither branch does anything, and an unknown
	/// variant ends in Err.errM.
	/// </summary>
	public virtual void match()
	{
		if (isMssql())
		{
			
		}
		else
		{
			if (isDb2())
			{
				
			}
			else
			{
				throw Err.errM(this);
			}
		}
	}
	public virtual bool isMssql()
	{
		return (variant == 0);
	}
	public virtual bool isDb2()
	{
		return (variant == 1);
	}
	public override string ToString()
	{
		if (isMssql())
		{
			return "mssql";
		}
		if (isDb2())
		{
			return "db2";
		}
		throw SchemaException.err();
	}
	/// <summary>
	/// Compares variants, not references, so equality holds even if two instances of the same case
	/// ever exist.
	/// </summary>
	public virtual bool eq(DataSourceDBType obj)
	{
		if (obj == null)
		{
			return false;
		}
		return (variant == obj.variant);
	}
	public override bool Equals(object obj)
	{
		return (obj is DataSourceDBType) && eq((DataSourceDBType) obj);
	}
	/// <summary>
	/// Operator precedence makes this (1601 + variant*(variant-79)) ^ TYPE_HASH. mssql (0) gives
	/// 1601 ^ TYPE_HASH and db2 (1) gives 1523 ^ TYPE_HASH; the cost is constant, so nothing is
	/// cached.
	/// </summary>
	public override int GetHashCode()
	{
		return 1601 + variant * (variant - 79) ^ TYPE_HASH;
	}
	
	

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227077)]
	
	public  virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	
}/* class DataSourceDBType */


/// <summary>
/// Same two-case pattern as DataSourceDBType, with cases ok (0) and next (1). Equality and the hash
/// formula work the same way, using this type's own TYPE_HASH.
/// </summary>
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataSourceDefaultButtonType :  ImmObject
{
	private const int TYPE_HASH = -1029810008;
	private static readonly  DataSourceDefaultButtonType CONST_OK = new DataSourceDefaultButtonType(0);
	private static readonly  DataSourceDefaultButtonType CONST_NEXT = new DataSourceDefaultButtonType(1);
	private readonly  int variant;
	private  DataSourceDefaultButtonType(int variant)
	{
		this.variant = variant;
	}
	public static  DataSourceDefaultButtonType createOk()
	{
		return CONST_OK;
	}
	public static  DataSourceDefaultButtonType createNext()
	{
		return CONST_NEXT;
	}
	public virtual void match()
	{
		if (isOk())
		{
			
		}
		else
		{
			if (isNext())
			{
				
			}
			else
			{
				throw Err.errM(this);
			}
		}
	}
	public virtual bool isOk()
	{
		return (variant == 0);
	}
	public virtual bool isNext()
	{
		return (variant == 1);
	}
	public override string ToString()
	{
		if (isOk())
		{
			return "ok";
		}
		if (isNext())
		{
			return "next";
		}
		throw SchemaException.err();
	}
	public virtual bool eq(DataSourceDefaultButtonType obj)
	{
		if (obj == null)
		{
			return false;
		}
		return (variant == obj.variant);
	}
	public override bool Equals(object obj)
	{
		return (obj is DataSourceDefaultButtonType) && eq((DataSourceDefaultButtonType) obj);
	}
	public override int GetHashCode()
	{
		// Evaluates as (1601 + variant*(variant-79)) ^ TYPE_HASH, so ok hashes from 1601 and next
		// from 1523 before the XOR.
		return 1601 + variant * (variant - 79) ^ TYPE_HASH;
	}
	
	

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227077)]
	
	public  virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	
}/* class DataSourceDefaultButtonType */

}
