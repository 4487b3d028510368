/*
 * Custom attribute that takes a Type at construction and keeps it in a private field.
 */
using System;

namespace daldarel
{
    public class MonoPInvokeCallbackAttribute2017 : Attribute
    {
        private Type type;
        public MonoPInvokeCallbackAttribute2017(Type t)
        {
            type = t;
        }
    }
}
