/*
 * Exposes the value of one model chosen by index from a fixed list, and lets callers switch that
 * index. The constructor copies the list and starts at index 0. get reads the chosen model under
 * valLock. addListener, under @lock, registers a proc both in this model's own listener list and
 * on every listed model. setOption changes the index and then runs the own listeners, so a proc is
 * called for an index switch as well as through the listed models.
 */
using System;
using ocean.common;
using ocean.models;

namespace genrap.ui.lang
{
	public class DictionaryOptionM : Model
	{
        private Model[] models;
        private readonly Monitor @lock;
        private readonly Monitor valLock;
        private ListenerList listeners;
        private int option;
        private int n;
        private bool applying;

        public DictionaryOptionM(Model[] models)
        {
                @lock = new Monitor();
				valLock = new Monitor();
				listeners = new ListenerList();
				n = models.Length;
				DictionaryOptionM self = this;
                int i;
                int size = n;
                // Copying keeps later changes to the caller's array from affecting this model; a
                // null array makes models.Length throw before this point.
                self.models = new Model[size];
				for(i = 0; i < n; i++)
                {
                    this.models[i] = models[i];
                }
				option = 0;
        }

        /// <summary>
        /// 	Object get() 
        /// </summary>
        public virtual Object get()
            {
				object @this;
				Model model;
				@this = valLock;
				System.Threading.Monitor.Enter(@this);
				try
                {
					// This check also covers an empty list: with n = 0, option stays 0, so every
					// get throws.
					if(option >= n)
                    {
						throw Err.err();
                    }
					model = models[option];
					if(model != null)
                    {
						return model.get();
                    }
					else
                    {
						throw Err.err();
                    }
                }
				finally
                {
					System.Threading.Monitor.Exit(@this);
                }
            }

        /// <summary>
        /// 	Disposable addListener(() -> void proc) 
        /// </summary>
        public virtual Disposable addListener(Proc proc)
            {
				object @this = @lock;
				System.Threading.Monitor.Enter(@this);
				try
                {
				    MultiDisposer disposer;
				    int i;
				    Model model;
				    disposer = new MultiDisposer();
				    disposer.add(listeners.add(proc));
				    for(i = 0; i < n; i++)
                    {
						model = models[i];
						Err.errN(model);
						disposer.add(model.addListener(proc));
                    }
				    return disposer;
                }
				finally
                {
					System.Threading.Monitor.Exit(@this);
                }
            }

        /// <summary>
        /// 	void setOption(int opt) 
        /// </summary>
        public virtual void setOption(int opt)
            {
				// With n = 3, values 0 to 2 are accepted, while 3 or -1 throw; setting the same
				// index as before still runs the listeners.
				if(opt < 0 || opt >= n)
                {
					throw Err.err();
                }
				option = opt;
				// A listener that calls setOption again only updates option and logs, instead of
				// running the listeners recursively.
				if(applying)
                {
					Err.info("Applying loop");
                }
				else
                {
					applying = true;
					try
                    {
						listeners.run();
                    }
					finally
                    {
						applying = false;
                    }
                }
            }
	}
}
