using System;
using System.ComponentModel;
using Class = java.lang.Class;
using Method = java.lang.reflect.Method;
using ocean.common;

namespace ocean.reflect
{
    /**
     * The ocean representation of the class with simplier api.
     */
    public class OceanClass
    {
        private readonly Class cls;
        private readonly Monitor @lock;
        private readonly java.util.HashMap methodCache;

        private OceanClass(Class cls)
        {
            @lock = new Monitor();
            methodCache = new java.util.HashMap();
            this.cls = cls;
        }

        /**
         * Create ocean class representation from java class.
         *
         * @param cls
         * @return OceanClass instance.
         */
        public static OceanClass createFromClass(Class cls)
        {
            return new OceanClass(cls);
        }

        /**
         * Create ocean class representation by the class name.
         *
         * @param name full class name.
         * @return OceanClass instance or null if the class name is wrong.
         */
        public static OceanClass tryCreate(System.String name)
        {
            OceanClass ret = null;
            try
            {
                Class clazz = Class.forName(name);
                ret = new OceanClass(clazz);
            }
            catch (System.Exception e)
            {
                Err.info(e);
            }
            return ret;
        }

        public virtual System.String getName()
        {
            Object s0 = @lock;
            System.Threading.Monitor.Enter(s0);
            try
            {
                return cls.getName();
            }
            finally
            {
                System.Threading.Monitor.Exit(s0);
            }
        }

        /**
         * Obtain public methods of the class.
         * @return array of public methods.
         */
        public virtual OceanMethod[] getMethods()
        {
            Object s1 = @lock;
            System.Threading.Monitor.Enter(s1);
            try
            {
                Method[] methods = cls.getMethods();
                OceanMethod[] ret = new OceanMethod[methods.Length];
                for (int i = 0; i < methods.Length; ++i)
                {
                    ret[i] = new MyMethod(this, methods[i]);
                }
                return ret;
            }
            finally
            {
                System.Threading.Monitor.Exit(s1);
            }
        }

        /**
         * Obtain the public method of the class with name = name.
         *
         * @note: only method name is check not method parameters are checked.
         *
         * @param name - method name
         * @return method.
         */
        public virtual OceanMethod getMethod(System.String name)
        {
            Object s1 = @lock;
            System.Threading.Monitor.Enter(s1);
            try
            {
                // Nothing in this class stores into methodCache, so this read finds nothing unless
                // an entry was put there elsewhere, and the loop runs on every call.
                Method method = (Method) methodCache.get(name);
                if (method == null)
                {
                    Method[] methods = cls.getMethods();
                    {
                        // The method == null test stops the scan at the first match.
                        for (int i = 0; method == null && i < methods.Length; ++i)
                        {
                            if (methods[i].getName().Equals(name))
                            {
                                method = methods[i];
                            }
                        }
                    }
                }
                Err.errN(method);
                return new MyMethod(this, method);
            }
            finally
            {
                System.Threading.Monitor.Exit(s1);
            }
        }

        /**
         * @hide
         */
        public virtual OceanMethod getJMethod(java.lang.reflect.Method method)
        {
            return new MyMethod(this,method);
        }

        public virtual Class getJClass()
        {
            return cls;
        }

        private class MyMethod : OceanMethod
        {
            private readonly Method method;

            [EditorBrowsable(EditorBrowsableState.Never)]
            private OceanClass outer;

            public MyMethod(OceanClass outer, Method method)
            {
                this.outer = outer;
                this.method = method;
            }

            public virtual System.String getName()
            {
                return method.getName();
            }

            public virtual void invoke(System.Object o, System.Object[] args)
            {
                method.invoke(o, args);
            }
        }
    }
}
