/*
 * Builds transparent proxies through .NET Remoting: create wraps an OceanClass and a ProxyHandler
 * in a RealProxy subclass and returns that proxy's transparent proxy. Each call made on the proxy
 * reaches Invoke, which finds the OceanMethod by name, converts the arguments to Java wrapper
 * objects and passes both to the handler.
 */
using System;

using java.lang;
using java.lang.reflect;
using ocean.common;

namespace ocean.reflect
  {


	/// <summary>
	/// A static factory for proxies that pass method calls to a <seealso cref="ProxyHandler"/>.
	/// </summary>
	public class ProxyFactory
	{
		public static Object create(OceanClass cls, ProxyHandler handler)
		{
			MyProxy mp = new MyProxy(cls, handler);
			return mp.GetTransparentProxy();
		}

		private class MyProxy : System.Runtime.Remoting.Proxies.RealProxy
		{
			private readonly OceanClass cls;
			private readonly ProxyHandler handler;


			/// <summary>
			/// The CLR type passed to the base constructor is the type the transparent proxy
			/// presents, taken from the OceanClass's Java class.
			/// </summary>
			public MyProxy(OceanClass cls, ProxyHandler handler) : base(java.lang.Class.ToType(cls.getJClass()))
			{
				this.cls = cls;
				this.handler = handler;
			}
			/// <summary>
			/// Boxed CLR primitives become Java wrappers, for example a boxed int 5 becomes new
			/// Integer(5); anything else, null and strings included, is returned unchanged.
			/// </summary>
			private Object getArgument(Object o)
			{
				if (o is bool)
				{
					bool z = (bool) o;
					return new java.lang.Boolean(z);
				}
				else
				{
					if (o is int)
					{
						int i = (int) o;
						return new Integer(i);
					}
					else
					{
						if (o is char)
						{
							char c = (char) o;
							return new Character(c);
						}
						else
						{
							if (o is sbyte)
							{
								sbyte i = (sbyte) o;
								return new java.lang.Byte(i);
							}
							else
							{
								if (o is short)
								{
									short i = (short) o;
									return new Short(i);
								}
								else
								{
									if (o is long)
									{
										long l = (long) o;
										return new Long(l);
									}
									else
									{
										if (o is float)
										{
											float f = (float) o;
											return new Float(f);
										}
										else
										{
											if (o is double)
											{
												double d = (double) o;
												return new java.lang.Double(d);
											}
											else
											{
												return o;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			private Object[] getArguments(System.Runtime.Remoting.Messaging.IMethodMessage methodMsg)
			{
				int size = methodMsg.ArgCount;
				Object[] args = methodMsg.Args;
				Object[] ret = new Object[size];
				for (int i = 0; i < size; i++)
				{
					ret[i] = getArgument(args[i]);
				}
				return ret;
			}
			public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
			{
				System.Runtime.Remoting.Messaging.IMethodMessage methodMsg = (System.Runtime.Remoting.Messaging.IMethodMessage) msg;
				String name = methodMsg.MethodName;
				// The lookup uses the name only, so every method sharing a name resolves through
				// the same getMethod(name) call.
				OceanMethod mm = cls.getMethod(name);
				Object[] args = getArguments(methodMsg);
				handler.invoke(mm, args);
				// Whatever the handler does, the caller receives a fixed Integer 1 as return
				// value, with no out arguments and no call context.
				return new System.Runtime.Remoting.Messaging.ReturnMessage(new Integer(1), null, 0, null, null);
			}
		}
	}
}
