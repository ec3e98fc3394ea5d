/*
 * Drives a SimpleModel through its setter and its Model view. Each run registers a listener that
 * prints the value read back from the view, pushes one update through the setter, then removes the
 * listener. runTest repeats this three times, each on a fresh model. The second run reads through
 * a CachedModel built over the view with an equality comparator.
 */
using com.ms.vjsharp.lang;
using System;
using ArgProc = ocean.common.ArgProc;
using Comparators = ocean.common.Comparators;
using Disposable = ocean.common.Disposable;
using Proc = ocean.common.Proc;
using CachedModel = ocean.models.CachedModel;
using Model = ocean.models.Model;
using SimpleModel = ocean.models.SimpleModel;

namespace ocean.tests
{
	public class ModelTest
	{
		private readonly ArgProc setter;
		private readonly Model getter;
		private readonly Disposable listnerDispose;

		private ModelTest(ArgProc setter, Model getter)
		{
			this.setter = setter;
			this.getter = getter;
			Proc p = new ModelChangedProc(this);
			// The returned handle is kept so that dispose can unregister this listener after the
			// update.
			listnerDispose = getter.addListener(p);
		}

		private class ModelChangedProc : Proc
		{
			private readonly ModelTest outerInstance;

			public ModelChangedProc(ModelTest outerInstance)
			{
				this.outerInstance = outerInstance;
			}


			public virtual void run()
			{
				outerInstance.modelChanged();
			}
		}

		private void modelChanged()
		{
			// Reads the value back through the getter view rather than taking the set argument, so
			// the print shows what that view reports.
			System.Console.Out.WriteLine("model changed = " + getter.get());
		}

		private void updateModel(Object o)
		{
			System.Console.Out.WriteLine("update start");
			setter.run(o);
			System.Console.Out.WriteLine("update end");
		}

		private java.lang.Runnable createTest()
		{
			return new UpdateModelRunnable(this);
		}

		private class UpdateModelRunnable : java.lang.Runnable
		{
			private readonly ModelTest outerInstance;

			public UpdateModelRunnable(ModelTest outerInstance)
			{
				this.outerInstance = outerInstance;
			}

			public virtual void run()
			{
				outerInstance.updateModel("test");
			}
		}

		/// <summary>
		/// One update through the setter, then the listener is removed.
		/// </summary>
		private static void test(ModelTest test)
		{
			test.createTest().run();
			test.dispose();
		}

		private void dispose()
		{
			listnerDispose.dispose();
		}

		public static void runTest()
		{
			Console.Out.WriteLine("\n\nThread test");
			// The model starts as null, and the only update sets it to the string "test".
			SimpleModel m = new SimpleModel(null);
			ModelTest test = new ModelTest(m.getSetter(), m.getModel());
			ModelTest.test(test);

			Console.Out.WriteLine("\n\nChached thread test");

			m = new SimpleModel(null);
			// Only the getter side is wrapped; updates still go straight to the SimpleModel's
			// setter.
			test = new ModelTest(m.getSetter(),
			                     new CachedModel(m.getModel(), Comparators.getEqualsComparator()));
			ModelTest.test(test);

			Console.Out.WriteLine("\n\nMy thread test");
			m = new SimpleModel(null);
			test = new ModelTest(m.getSetter(), m.getModel());
			ModelTest.test(test);
		}

		public static void main(System.String[] args)
		{
			// Runs ObjectImpl's static constructor before any test code touches the model types.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObjectImpl).TypeHandle);
			runTest();
			com.ms.vjsharp.util.Utilities.cleanupAfterMainReturns();
		}
	}
}
