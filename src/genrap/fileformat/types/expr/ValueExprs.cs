/*
 * Defines three immutable schema data types: an ordered list of ValueExpr elements, a pair of
 * source text and a ValueExpr, and a pair of an EntityRef and a ValueExpr condition. The list
 * operations and setters return a new instance and leave the receiver unchanged. The public
 * factories, setters and list inserts reject null values through SchemaException.ensure. Each type
 * exposes a traverser that walks its contents element by element or field by field. Each type also
 * has a Constr builder that is fed child constructors in a fixed order and closed with done, and
 * only then does dispose yield the finished value.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.expr
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValueExprs : ImmObject
	{
		
		/// <summary>
		/// Shared empty list, and the starting value of every ValueExprs.Constr before any element
		/// is appended.
		/// </summary>
		public static readonly ValueExprs EMPTY = new ValueExprs();

		public static readonly Schema SCHEMA = new Schema(typeof(ValueExprs));

		public const string TYPE_NAME = "ValueExprs";

		/// <summary>
		/// Readonly backing storage, so every change to the contents wraps the array that
		/// ObjectArray returns in a new ValueExprs and leaves this one as it was.
		/// </summary>
		private readonly ObjectArray arr;

		/// <summary>
		/// Private, so that outside code can add elements only through add, put and insert, and
		/// each of those rejects null first.
		/// </summary>
		private ValueExprs(ObjectArray arr)
		{
			this.arr = arr;
		}

		public ValueExprs() : this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Equality is delegated entirely to the backing arrays, and GetHashCode uses the same
		/// field, so equal lists hash alike.
		/// </summary>
		public virtual bool eq(ValueExprs obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			// The type test keeps null and foreign objects away from eq, which reads obj.arr
			// directly.
			return (obj is ValueExprs && eq((ValueExprs)obj)) ? true : false;
		}

		public virtual int size()
		{
			return arr.size();
		}

		/// <summary>
		/// The null check runs before the array is touched, so a rejected element raises a
		/// SchemaException and builds no new list.
		/// </summary>
		public virtual ValueExprs add(ValueExpr elem)
		{
			SchemaException.ensure(elem != null);
			return new ValueExprs(arr.add(elem));
		}

		/// <summary>
		/// Replaces the element at i with a non-null element; the handling of an out-of-range index
		/// is left to ObjectArray.put.
		/// </summary>
		public virtual ValueExprs put(int i, ValueExpr elem)
		{
			SchemaException.ensure(elem != null);
			return new ValueExprs(arr.put(i, elem));
		}

		/// <summary>
		/// Places elem at pos, with later elements moved as ObjectArray.insert defines.
		/// </summary>
		public virtual ValueExprs insert(int pos, ValueExpr elem)
		{
			SchemaException.ensure(elem != null);
			return new ValueExprs(arr.insert(pos, elem));
		}

		/// <summary>
		/// No null check is needed because no new element enters the list.
		/// </summary>
		public virtual ValueExprs remove(int index)
		{
			return new ValueExprs(arr.remove(index));
		}

		public virtual ValueExprs move(int oldpos, int newpos)
		{
			return new ValueExprs(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time through add, so each one is checked again. For
		/// example, [a, b] concat [c] gives [a, b, c]. If obj is empty, the loop does not run and
		/// this same instance is returned.
		/// </summary>
		public virtual ValueExprs concat(ValueExprs obj)
		{
			ValueExprs valueExprs = this;
			for (int index = 0; index < obj.size(); index++)
			{
				valueExprs = valueExprs.add(obj.get(index));
			}
			return valueExprs;
		}

		public virtual ValueExpr get(int ix)
		{
			return (ValueExpr)arr.get(ix);
		}

		/// <summary>
		/// Returns whatever position ObjectArray.find reports for elem; the value used for an
		/// absent element follows that method.
		/// </summary>
		public virtual int find(ValueExpr elem)
		{
			return arr.find(elem);
		}

		/// <summary>
		/// Writes elements separated by ", " inside brackets: two elements give "[x, y]", and an
		/// empty list gives "[]". The separator is skipped after the last index, size() - 1.
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (int index = 0; index < size(); index++)
			{
				stringBuffer.append(get(index));
				if (index < size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		/// <summary>
		/// Wraps an ArrayTraverserImpl that starts at position 0 over this list.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ArrayTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builds a ValueExprs one element at a time. Call asUntyped, request one element
		/// constructor per element, fill each one, then call done, and only after that call
		/// dispose.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			
			/// <summary>
			/// Grows as each finished element is appended; it starts as the shared EMPTY list.
			/// </summary>
			private ValueExprs constructed = EMPTY;
			
			/// <summary>
			/// Set only by done; dispose refuses to return a result until then.
			/// </summary>
			private bool isDone = false;
			
			[JavaFlags(2)]
			public Constr()
			{
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ArrayConstrImpl(this));
			}

			/// <summary>
			/// Fails through SchemaException.ensure when done has not been called, so a half-built
			/// list is never handed out.
			/// </summary>
			public virtual ValueExprs dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			/// <summary>
			/// Adapter that drives the outer Constr. The element constructor handed out last is
			/// finished lazily, on the next request or on done.
			/// </summary>
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[InnerAttribute]
			public class ArrayConstrImpl : ArrayConstr
			{
				
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr outer;

				
				/// <summary>
				/// The element constructor handed out most recently, or null before the first
				/// request. Its value is appended only when the next element is requested or done
				/// is called.
				/// </summary>
				private ValueExpr.Constr nextOrNull;

				/// <summary>
				/// Disposes the pending element constructor and appends its ValueExpr to the outer
				/// list. With nothing requested yet, it does nothing.
				/// </summary>
				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						outer.constructed = outer.constructed.add(nextOrNull.dispose());
					}
				}

				/// <summary>
				/// The previous element must be complete before this call, because it is disposed
				/// here. For example, requesting three constructors and then calling done appends
				/// the three results in request order.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					nextOrNull = ValueExpr.constructor();
					return nextOrNull.asUntyped();
				}

				/// <summary>
				/// A second done fails the isDone check. The last pending element is appended
				/// before the flag is set, so dispose sees the full list.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(outer.isDone == false);
					this.disposePrevious();
					outer.isDone = true;
				}

				public ArrayConstrImpl(Constr outer)
				{
					this.outer = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
					}
					nextOrNull = null;
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[InnerAttribute]
		public class ArrayTraverserImpl : ArrayTraverser
		{
			
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private ValueExprs outer;

			
			/// <summary>
			/// Index of the next element to visit; it counts up from 0 to size().
			/// </summary>
			private int position;

			/// <summary>
			/// For a two-element list, the first call returns element 0's traverser and the second
			/// returns element 1's. hasNext is then false, and a third call fails the ensure.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				position++;
				return outer.get(position - 1).traverser();
			}

			public virtual bool hasNext()
			{
				return position < outer.size();
			}

			public ArrayTraverserImpl(ValueExprs outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
				position = 0;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ValueExprWithText : ImmObject
	{
		
		public static readonly Schema SCHEMA = new Schema(typeof(ValueExprWithText));

		public const string TYPE_NAME = "ValueExprWithText";

		/// <summary>
		/// Seed for GetHashCode; also written back when the mixed value comes out as 0.
		/// </summary>
		private const int TYPE_HASH = 1584231449;

		/// <summary>
		/// Cached hash, where 0 means not yet computed. Caching is possible because text and expr
		/// are readonly.
		/// </summary>
		private int hash;

		private readonly string text;

		private readonly ValueExpr expr;

		private ValueExprWithText(string text, ValueExpr expr)
		{
			hash = 0;
			this.text = text;
			this.expr = expr;
		}

		/// <summary>
		/// Public factory; both parts must be non-null. The private constructor does no checks of
		/// its own.
		/// </summary>
		public static ValueExprWithText create(string text, ValueExpr expr)
		{
			SchemaException.ensure(text != null);
			SchemaException.ensure(expr != null);
			return new ValueExprWithText(text, expr);
		}

		public virtual string getText()
		{
			return text;
		}

		public virtual ValueExpr getExpr()
		{
			return expr;
		}

		/// <summary>
		/// Returns a copy with new text and the same expr; the receiver is unchanged.
		/// </summary>
		public virtual ValueExprWithText setText(string text)
		{
			SchemaException.ensure(text != null);
			return new ValueExprWithText(text, expr);
		}

		/// <summary>
		/// Returns a copy with a new expr and the same text.
		/// </summary>
		public virtual ValueExprWithText setExpr(ValueExpr expr)
		{
			SchemaException.ensure(expr != null);
			return new ValueExprWithText(text, expr);
		}

		public override bool Equals(object obj)
		{
			return (obj is ValueExprWithText && eq((ValueExprWithText)obj)) ? true : false;
		}

		/// <summary>
		/// Checks identity first as a shortcut, then compares text and expr field by field, with
		/// text compared first.
		/// </summary>
		public virtual bool eq(ValueExprWithText obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqText(this, obj) && eqExpr(this, obj) ? true : false;
		}

		/// <summary>
		/// Treats two null texts as equal and null against non-null as unequal. Otherwise it
		/// compares through StringImpl.equals.
		/// </summary>
		private static bool eqText(ValueExprWithText o1, ValueExprWithText o2)
		{
			string text = o1.getText();
			string text2 = o2.getText();
			if (text == null)
			{
				if (text2 != null)
				{
					return false;
				}
			}
			else if (text2 == null || !StringImpl.equals(text, text2))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same null rules as eqText; two non-null expressions are compared with ValueExpr.eq.
		/// </summary>
		private static bool eqExpr(ValueExprWithText o1, ValueExprWithText o2)
		{
			ValueExpr expr = o1.getExpr();
			ValueExpr expr2 = o2.getExpr();
			if (expr == null)
			{
				if (expr2 != null)
				{
					return false;
				}
			}
			else if (expr2 == null || !expr.eq(expr2))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("text=");
			stringBuffer.append(getText());
			stringBuffer.append(", ");
			stringBuffer.append("expr=");
			stringBuffer.append(getExpr());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Each field's hash is offset by its own constant and XORed into the seed. A result of
		/// exactly 0 is replaced by the seed, so the cache never stores the "not computed" marker
		/// and later calls skip the computation.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = 1584231449;
				num ^= StringImpl.hashCode(text) + -605642115;
				num ^= expr.GetHashCode() + -606070971;
				hash = ((num != 0) ? num : 1584231449);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builds a ValueExprWithText field by field: field 0 is the text, from a SimpleConstr, and
		/// field 1 is the expr, from a ValueExpr constructor. Both fields are required.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			
			/// <summary>
			/// Number of field constructors handed out so far; after both have been handed out, it
			/// is 2.
			/// </summary>
			private int next = 0;
			
			private bool isDone = false;
			
			/// <summary>
			/// Pending text constructor. It is cleared to null once its value has been read into
			/// textVal.
			/// </summary>
			private SimpleConstr textConstrOrNull = null;
			
			/// <summary>
			/// Pending expr constructor. It is cleared once its value has been stored in exprVal.
			/// </summary>
			private ValueExpr.Constr exprConstrOrNull = null;
			
			private string textVal;
			
			private ValueExpr exprVal;
			
			[JavaFlags(2)]
			public Constr()
			{
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}

			/// <summary>
			/// create re-checks that both collected values are non-null, so a field that yielded
			/// null fails here.
			/// </summary>
			public virtual ValueExprWithText dispose()
			{
				SchemaException.ensure(isDone);
				return ValueExprWithText.create(textVal, exprVal);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[InnerAttribute]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class StructConstrImpl : StructConstr
			{
				
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr outer;

				/// <summary>
				/// Finishes the field handed out last, selected by next - 1. A value of -1 means
				/// none has been handed out yet. A value of 0 reads the text as a string. A value
				/// of 1 stores the expr. Any other value raises a SchemaException.
				/// </summary>
				private void disposePrevious()
				{
					switch (outer.next - 1)
					{
						case -1:
							break;
						case 0:
							SchemaException.ensure(outer.textConstrOrNull != null);
							outer.textVal = outer.textConstrOrNull.dispose().asString();
							outer.textConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(outer.exprConstrOrNull != null);
							outer.exprVal = outer.exprConstrOrNull.dispose();
							outer.exprConstrOrNull = null;
							break;
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Trace: the first call sees next 0, disposes nothing, sets next to 1 and returns
				/// the text constructor. The second call stores textVal, sets next to 2 and returns
				/// the expr constructor. A third call disposes the expr, leaves next at 3 and then
				/// throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					Constr constr = outer;
					int num = constr.next;
					constr.next = num + 1;
					switch (num)
					{
						case 0:
							outer.textConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(outer.textConstrOrNull);
						case 1:
							outer.exprConstrOrNull = ValueExpr.constructor();
							return outer.exprConstrOrNull.asUntyped();
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Neither field is optional. After finishing the previous field and advancing
				/// next, this always throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					Constr constr = outer;
					int num = constr.next;
					constr.next = num + 1;
					throw SchemaException.err();
				}

				/// <summary>
				/// There are no fields with defaults, so this always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Requires that both fields were requested, so that next equals 2, and that done
				/// was not called before. It then stores the pending expr before setting isDone.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(outer.isDone == false);
					SchemaException.ensure(outer.next == 2);
					this.disposePrevious();
					outer.isDone = true;
				}

				public StructConstrImpl(Constr outer)
				{
					this.outer = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[JavaFlags(32)]
		public class StructTraverserImpl : StructTraverser
		{
			
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private ValueExprWithText outer;

			/// <summary>
			/// Index 0 yields the text wrapped as a string SimpleVal. Index 1 yields the expr's own
			/// traverser. Any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return new SchemaTraverser(SimpleVal.createString(outer.getText()));
					case 1:
						return outer.getExpr().traverser();
					default:
						throw SchemaException.err();
				}
			}

			/// <summary>
			/// Neither field has a default, so every index reports false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public StructTraverserImpl(ValueExprWithText outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class WhereDomain : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(WhereDomain));

		public const string TYPE_NAME = "WhereDomain";

		/// <summary>
		/// Seed for GetHashCode, used the same way as in ValueExprWithText.
		/// </summary>
		private const int TYPE_HASH = -234709909;

		private int hash;

		private readonly EntityRef entity;

		private readonly ValueExpr condition;

		private WhereDomain(EntityRef entity, ValueExpr condition)
		{
			hash = 0;
			this.entity = entity;
			this.condition = condition;
		}

		/// <summary>
		/// Both the entity and the condition are required; create is the checked entry point.
		/// </summary>
		public static WhereDomain create(EntityRef entity, ValueExpr condition)
		{
			SchemaException.ensure(entity != null);
			SchemaException.ensure(condition != null);
			return new WhereDomain(entity, condition);
		}

		public virtual EntityRef getEntity()
		{
			return entity;
		}

		public virtual ValueExpr getCondition()
		{
			return condition;
		}

		public virtual WhereDomain setEntity(EntityRef entity)
		{
			SchemaException.ensure(entity != null);
			return new WhereDomain(entity, condition);
		}

		public virtual WhereDomain setCondition(ValueExpr condition)
		{
			SchemaException.ensure(condition != null);
			return new WhereDomain(entity, condition);
		}

		public override bool Equals(object obj)
		{
			return (obj is WhereDomain && eq((WhereDomain)obj)) ? true : false;
		}

		/// <summary>
		/// Compares the entity first and then the condition, each with its own eq, after the null
		/// and identity shortcuts.
		/// </summary>
		public virtual bool eq(WhereDomain obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqEntity(this, obj) && eqCondition(this, obj) ? true : false;
		}

		/// <summary>
		/// Two null entities count as equal; otherwise both must be non-null and satisfy
		/// EntityRef.eq.
		/// </summary>
		private static bool eqEntity(WhereDomain o1, WhereDomain o2)
		{
			EntityRef entity = o1.getEntity();
			EntityRef entity2 = o2.getEntity();
			if (entity == null)
			{
				if (entity2 != null)
				{
					return false;
				}
			}
			else if (entity2 == null || !entity.eq(entity2))
			{
				return false;
			}
			return true;
		}

		private static bool eqCondition(WhereDomain o1, WhereDomain o2)
		{
			ValueExpr condition = o1.getCondition();
			ValueExpr condition2 = o2.getCondition();
			if (condition == null)
			{
				if (condition2 != null)
				{
					return false;
				}
			}
			else if (condition2 == null || !condition.eq(condition2))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("entity=");
			stringBuffer.append(getEntity());
			stringBuffer.append(", ");
			stringBuffer.append("condition=");
			stringBuffer.append(getCondition());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Mixes the entity and condition hashes into the seed with per-field offsets. A zero
		/// result is replaced by the seed so that the cached value stays non-zero.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = -234709909;
				num ^= entity.GetHashCode() + 1672228147;
				num ^= condition.GetHashCode() + -97590837;
				hash = ((num != 0) ? num : -234709909);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new StructTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builds a WhereDomain from two required fields in order: field 0 from an EntityRef
		/// constructor and field 1 from a ValueExpr constructor.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			
			private int next = 0;
			
			private bool isDone = false;
			
			private EntityRef.Constr entityConstrOrNull = null;
			
			private ValueExpr.Constr conditionConstrOrNull = null;
			
			private EntityRef entityVal;
			
			private ValueExpr conditionVal;
			
			[JavaFlags(2)]
			public Constr()
			{
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new StructConstrImpl(this));
			}

			public virtual WhereDomain dispose()
			{
				SchemaException.ensure(isDone);
				return WhereDomain.create(entityVal, conditionVal);
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[InnerAttribute]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class StructConstrImpl : StructConstr
			{
				
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private Constr outer;

				/// <summary>
				/// Selects the field to finish by next - 1, as in ValueExprWithText. Here field 0
				/// stores entityVal and field 1 stores conditionVal, and each pending constructor
				/// is cleared once its value is stored.
				/// </summary>
				private void disposePrevious()
				{
					switch (outer.next - 1)
					{
						case -1:
							break;
						case 0:
							SchemaException.ensure(outer.entityConstrOrNull != null);
							outer.entityVal = outer.entityConstrOrNull.dispose();
							outer.entityConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(outer.conditionConstrOrNull != null);
							outer.conditionVal = outer.conditionConstrOrNull.dispose();
							outer.conditionConstrOrNull = null;
							break;
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Advances next before the switch, so a third request leaves next at 3 and throws.
				/// The first two requests return the entity constructor and then the condition
				/// constructor.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					Constr constr = outer;
					int num = constr.next;
					constr.next = num + 1;
					switch (num)
					{
						case 0:
							outer.entityConstrOrNull = EntityRef.constructor();
							return outer.entityConstrOrNull.asUntyped();
						case 1:
							outer.conditionConstrOrNull = ValueExpr.constructor();
							return outer.conditionConstrOrNull.asUntyped();
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// The condition and entity are both required, so skipping always throws after the
				/// previous field is finished.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					Constr constr = outer;
					int num = constr.next;
					constr.next = num + 1;
					throw SchemaException.err();
				}

				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// Fails unless exactly two fields were requested and done was not called before.
				/// The condition is stored last, and then the builder is marked done.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(outer.isDone == false);
					SchemaException.ensure(outer.next == 2);
					this.disposePrevious();
					outer.isDone = true;
				}

				public StructConstrImpl(Constr outer)
				{
					this.outer = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
					}
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class StructTraverserImpl : StructTraverser
		{
			
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private WhereDomain outer;

			/// <summary>
			/// Index 0 delegates to the entity's traverser and index 1 to the condition's
			/// traverser. Other indices throw.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return outer.getEntity().traverser();
					case 1:
						return outer.getCondition().traverser();
					default:
						throw SchemaException.err();
				}
			}

			/// <summary>
			/// No field of WhereDomain has a default, so this returns false for any index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}

			public StructTraverserImpl(WhereDomain outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
