/*
 * Builds dynamic proxies of the nested Interface through ProxyFactory and checks how calls reach a
 * ProxyHandler. The first proxy only prints each call's method name and argument types. The second
 * forwards every call by reflection to an Implementation, and for methodC also to a
 * NotExactlyImplementation, which has a methodC but does not implement Interface. The calls cover
 * no arguments, an int, an object, every primitive type and every boxed wrapper type.
 */
using com.ms.vjsharp.lang;
using System;
using System.ComponentModel;
using OceanClass = ocean.reflect.OceanClass;
using OceanMethod = ocean.reflect.OceanMethod;
using ProxyFactory = ocean.reflect.ProxyFactory;
using ProxyHandler = ocean.reflect.ProxyHandler;

namespace ocean.tests
{
	public class ProxyTest
	{
		private void  test(System.String interf, Object obj)
		{
			// tryCreate yields null and logs when the name cannot be loaded, which is why the
			// result is passed to Err.errN before use.
			OceanClass oclazz = OceanClass.tryCreate(interf);
			ocean.common.Err.errN(oclazz);
			NotExactlyImplementation nesi = new NotExactlyImplementation(this);
			// The name is taken from the instance's runtime class, so the reflected methods belong
			// to the same class as the object later passed to invoke.
			OceanClass nesiClass = OceanClass.tryCreate(ObjectImpl.getClass(nesi).getName());
			ocean.common.Err.errN(nesiClass);

			//test class notificator
			ProxyHandler classNotificator = new PrintingProxyHandler(this);
			Interface i = (Interface) ProxyFactory.create(oclazz, classNotificator);
			i.methodA();
			i.methodB(1);
			i.methodC("obe", new java.lang.Integer(2));

			ProxyHandler handler = new ForwardingProxyHandler(this, obj, nesiClass, nesi);
			i = (Interface) ProxyFactory.create(oclazz, handler);
			i.methodA();
			i.methodB(1);
			i.methodC("obe", new java.lang.Integer(2));
			// Passes one value of each primitive type, negatives included, so each is carried
			// through the handler's Object array and on to Implementation.methodD.
			i.methodD((sbyte) - 1, (short) - 2, - 3, - 4, 'a', - 0.5f, - 0.6, true);
			i.methodE(new java.lang.Byte((sbyte) - 1), new java.lang.Short((short) - 2), new java.lang.Integer(- 3), new java.lang.Long((- 4)), new java.lang.Character('a'), new java.lang.Float(- 0.5f), new java.lang.Double(- 0.6), java.lang.Boolean.TRUE);
		}

		private class PrintingProxyHandler : ProxyHandler
		{
			private readonly ProxyTest outerInstance;

			public PrintingProxyHandler(ProxyTest outerInstance)
			{
				this.outerInstance = outerInstance;
			}

			public virtual void invoke(OceanMethod method, Object[] args)
			{
				System.Console.Out.Write("Invoke " + method.getName());
				// A call with no parameters, such as methodA, may arrive with a null array, so the
				// array is checked before the loop.
				if (args != null)
				{
					System.Console.Out.Write(" with args = ");
					for (int i = 0; i < args.Length; i++)
					{
						System.Console.Out.Write(ObjectImpl.getClass(args[i]).getName() + ": " + args[i] + "  ");
					}
				}
				System.Console.Out.WriteLine();
			}
		}

		private class ForwardingProxyHandler : ProxyHandler
		{
			private readonly ProxyTest outerInstance;
			private readonly Object obj;
			private readonly OceanClass nesiClass;
			private readonly NotExactlyImplementation nesi;

			public ForwardingProxyHandler(ProxyTest outerInstance, Object obj, OceanClass nesiClass, NotExactlyImplementation nesi)
			{
				this.outerInstance = outerInstance;
				this.obj = obj;
				this.nesiClass = nesiClass;
				this.nesi = nesi;
			}

			public virtual void invoke(OceanMethod method, Object[] args)
			{
				// Every call first goes to obj, the Implementation, through the Interface method
				// object it arrived with.
				method.invoke(obj, args);
				if (method.getName().Equals("methodC"))
				{
					// The Interface method cannot be invoked on nesi, whose class does not
					// implement Interface, so methodC is looked up by name on nesi's own class.
					// getMethod matches names only, which is enough here because that class has a
					// single methodC.
					method = nesiClass.getMethod(method.getName());
					method.invoke(nesi, args);
				}
			}
		}

		/**
		 * Interface for testing.
		 */
		public interface Interface
		{
			void methodA();

			void methodB(int i);

			void methodC(System.String name, Object o);

			void methodD(sbyte a, short b, int c, long d, char e, float f, double g, bool h);

			void methodE(java.lang.Byte a, java.lang.Short b, java.lang.Integer c, java.lang.Long d, java.lang.Character e, java.lang.Float f, java.lang.Double g, java.lang.Boolean h);
		}

		public class Implementation : Interface
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private ProxyTest outerInstance;

			public Implementation(ProxyTest outerInstance)
			{
				this.outerInstance = outerInstance;
			}

			public virtual void  method0()
			{
			}

			public virtual void  methodA()
			{
				System.Console.Out.WriteLine("methodA ivoked");
			}

			public virtual void  methodB(int i)
			{
				System.Console.Out.WriteLine("methodB ivoked with i = " + i);
			}

			public virtual void  methodC(System.String name, Object o)
			{
				System.Console.Out.WriteLine("methodC ivoked with name = " + name + " object = " + o);
			}

			public virtual void  methodD(sbyte a, short b, int c, long d, char e, float f, double g, bool h)
			{
				// sbyte and short are cast to int so they print as numbers; float, double and bool
				// are formatted with the Java toString methods.
				System.Console.Out.WriteLine("MethodD: " + ((int) a) + " " + ((int) b) + " " + c + " " + d + " " + e + " " + java.lang.Float.toString(f) + " " + java.lang.Double.toString(g) + " " + java.lang.Boolean.toString(h));
			}

			public virtual void  methodE(java.lang.Byte a, java.lang.Short b, java.lang.Integer c, java.lang.Long d, java.lang.Character e, java.lang.Float f, java.lang.Double g, java.lang.Boolean h)
			{
				System.Console.Out.WriteLine("MethodE: " + a + " " + b + " " + c + " " + d + " " + e + " " + f + " " + g + " " + h);
			}
		}

		public class NotExactlyImplementation
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			private ProxyTest outerInstance;

			public NotExactlyImplementation(ProxyTest outerInstance)
			{
				this.outerInstance = outerInstance;
			}

			/// <summary>
			/// It has the same name and parameters as Interface.methodC, which lets the forwarding
			/// handler reach it by name and pass along the same args.
			/// </summary>
			public virtual void  methodC(System.String name, Object o)
			{
				System.Console.Out.WriteLine("!!! methodC ivoked with name = " + name + " object = " + o);
			}
		}

		private void  testImplementation()
		{
			// Passes the Java class name of Interface so that tryCreate can load it by name.
			test(java.lang.Class.FromType(typeof(Interface)).getName(), new Implementation(this));
		}

		public static void  runTest()
		{
			ProxyTest pt = new ProxyTest();
			pt.testImplementation();
		}

		public static void  main(System.String[] args)
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObjectImpl).TypeHandle);
			runTest();
			com.ms.vjsharp.util.Utilities.cleanupAfterMainReturns();
		}
	}
}
