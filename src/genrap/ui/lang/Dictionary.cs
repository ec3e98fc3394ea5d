/*
 * Builds models whose value is the label text for a key, looked up in a labels model and
 * optionally filled in from the values of argument models. Dictionary holds the labels model and
 * hands out a new DictionaryM for each get call, choosing the constructor by how many argument
 * models are given. DictionaryM wraps the labels model in a FilterModel. The filter builds a
 * DictionaryFunc from the labels and asks it for the key, reading the argument models' current
 * values at that moment. Listeners are registered on the labels model and on every argument model.
 */
using System;
using ocean.common;
using ocean.models;
using genrap.lang;
namespace genrap.ui.lang
{
	public class Dictionary
	{
        private readonly Model labelsModel;

        public Dictionary (Model labelM)
            {
				labelsModel = labelM;
            }

        /// <summary>
        /// Each call creates a new DictionaryM and nothing is cached, so two calls with the same
        /// key give separate models.
        /// </summary>
        public virtual Model get(DictLabelKey key)
            {
				return new DictionaryM(key, labelsModel);
            }

        public virtual Model get(DictLabelKey key, Model model)
            {
				return new DictionaryM(key,labelsModel,model);
            }
        
        public virtual Model get(DictLabelKey key, Model[] models)
            {
				return new DictionaryM(key, labelsModel, models);
            }
	}

	public class DictionaryM : Model, DictVal
	{
        private readonly Model labelsModel;
        private readonly Model[] models;
        private readonly Model valueModel;
        /// <summary>
        /// Only addListener locks on this monitor, while get locks on valLock, so reading the value
        /// and adding listeners do not block each other.
        /// </summary>
        private readonly Monitor @lock;
        private readonly Monitor valLock;
        private readonly DictLabelKey key;

        public DictionaryM(DictLabelKey key, Model langM)
            {
				this.@lock = new Monitor();
				this.valLock = new Monitor();
				labelsModel = langM;
				this.key = key;
				// An empty array means addListener registers only on the labels model.
				Model[] @this = this.models = new Model[0];
				this.valueModel = new FilterModel(labelsModel, new FilterImpl(this));
            }

        public DictionaryM(DictLabelKey key, Model langM, Model arg)
          {
				this.@lock = new Monitor();
				this.valLock = new Monitor();
				labelsModel = langM;
				this.key=key;
				// FilterWithModelImpl reads its single argument from slot 0, so this slot must
				// hold the argument model.
				Model[] @this = this.models = new Model[1];
				@this[0] = arg;
				valueModel = new FilterModel(labelsModel, new FilterWithModelImpl(this));
          }

        public DictionaryM(DictLabelKey key, Model langM, Model[] args)
        {
				this.@lock = new Monitor();
				this.valLock = new Monitor();
				this.labelsModel = langM;
				this.key=key;
				// The caller's array is stored without copying, so later changes to its elements
				// affect both lookups and listener registration.
				this.models = args;
				this.valueModel = new FilterModel(this.labelsModel,new FilterWithModelsImpl(this));
        }

	    public virtual Object get()
	    {
		    object @this;
		    @this = valLock;
		    lock (@this)
		    {
				return valueModel.get();
		    }
	    }
        /// <summary>
        /// addListener(Proc proc) 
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
				    // The label value depends on the labels and on every argument, so proc is
				    // registered with each of them; disposing the returned MultiDisposer covers
				    // all these registrations.
				    disposer.add(labelsModel.addListener(proc));
				    for (i = 0; i<models.Length; i++)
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
        /// Used for keys without arguments: casts the incoming value to DictLabels, which throws
        /// InvalidCastException for any other type, and returns the text for the key.
        /// </summary>
        private class FilterImpl : Filter
		{
                private DictionaryM owner;
		        public virtual Object filter(Object o)
		        {
                    DictLabels labels = (DictLabels)o;
                    DictionaryFunc func = DictionaryFunc.create(labels);
                    Object result = func.get(owner.key);
					return result;
		        }

			public FilterImpl(DictionaryM owner)
            {
                this.owner = owner;
            }
        }

        private class FilterWithModelImpl : Filter
		{
            private DictionaryM owner;

		    public virtual Object filter(Object o)
		    {
                DictLabels labels = (DictLabels)o;
                DictionaryFunc func = DictionaryFunc.create(labels);
                Model argModel = owner.models[0];
				Err.errN(argModel);
                // The argument model's value must be a string or null; any other type makes the
                // cast throw InvalidCastException.
                Object result = func.get(owner.key,(string)argModel.get());
				return result;
		    }

		    public FilterWithModelImpl(DictionaryM owner)
            {
                this.owner = owner;
            }
        }

        private class FilterWithModelsImpl : Filter
        {
            private DictionaryM owner;
            public virtual Object filter(Object o)
            {
                    DictLabels labels = (DictLabels)o;
                    DictionaryFunc func = DictionaryFunc.create(labels);
                    // Argument values are appended in the order of the models array, so models[0]
                    // gives the first argument; args is reassigned to the result of each add.
                    ArgsArray args = ArgsArray.EMPTY;
                    int i;
                    for(i = 0; i < owner.models.Length; i++)
                    {
                        Model argModel = owner.models[i];
                        Err.errN(argModel);
                        args = args.add((string)argModel.get());
                    }
                    return func.get(owner.key,args);
            }

            public FilterWithModelsImpl(DictionaryM owner)
            {
                this.owner = owner;
            }
        }
	}
}
