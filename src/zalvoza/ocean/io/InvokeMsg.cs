/*
 * Describes one call as a method name plus an ImmArray of boxed arguments. translate builds one
 * from a reflected Method and its Java arguments. toPair and fromPair convert it to and from an
 * ImmPair of name and arguments. createArgsForParams unboxes the arguments to match a target
 * method's parameter types, which is how Invoker prepares a call.
 */
namespace zalvoza.ocean.io
{
	using com.ms.vjsharp.cor;
	using zalvoza.ocean.common;
	using Err = global::ocean.common.Err;
	using zalvoza.ocean.datatypes;
	using java.lang;
	using java.lang.reflect;

	public class InvokeMsg
	{
		public readonly string method;
		public readonly ImmArray args;

		public InvokeMsg(string method, ImmArray args)
		{
			this.method = method;
			this.args = args;
		}

		/// <summary>
		/// The parameter count sets the result length, and each slot i unboxes stored argument i to
		/// the parameter type at i.
		/// </summary>
		public virtual object[] createArgsForParams(Class[] @params)
		{
			object[] a = default(object[]);
			int i = default(int);
			object[] objectArray = default(object[]);

			a = new object[@params.Length];

			for (i = 0; i < @params.Length; i++)
			{
				a[i] = this.args.get(i).unbox(@params[i]);
			}

			objectArray = a;

			return objectArray;
		}

		public static InvokeMsg translate(Method method, object[] args)
		{
			string str = default(string);
			ImmArray immArray = default(ImmArray);
			int i = default(int);
			InvokeMsg invokeMsg = default(InvokeMsg);

			str = method.getName();
			immArray = ImmArray.ZERO;

			// Reflection can pass null for a method with no arguments, so null is treated as an
			// empty array.
			if (args == null)
			{
				args = new object[0];
			}

			for (i = 0; i < args.Length; i++)
			{
				// Null elements are rejected with an error naming the method and the arguments,
				// because each argument must be boxed into an ImmObj.
				if (args[i] == null)
				{
					throw Err.err(new StringBuffer().append("Illegal argument ").append((object)method).append(ScmUtils.arrayToStr(args)).ToString());
				}

				immArray = immArray.add(ImmObj.boxObj(args[i]));
			}

			invokeMsg = new InvokeMsg(str, immArray);

			return invokeMsg;
		}

		public override string ToString()
		{
			string str = default(string);

			str = new StringBuffer().append("ModelMsg ").append(this.method).append((object)this.args).ToString();

			return str;
		}

		/// <summary>
		/// The name is boxed as the first element and the arguments form the second; fromPair reads
		/// them back with asString and asArray.
		/// </summary>
		public virtual ImmPair toPair()
		{
			ImmPair immPair = default(ImmPair);

			immPair = new ImmPair(ImmObj.box(this.method), this.args);

			return immPair;
		}

		public static InvokeMsg fromPair(ImmPair pair)
		{
			InvokeMsg invokeMsg = default(InvokeMsg);

			invokeMsg = new InvokeMsg(pair.first.asString(), pair.second.asArray());

			return invokeMsg;
		}

	}
}
