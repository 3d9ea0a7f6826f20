/*
 * Adds a typed lookup to a string-keyed object dictionary that returns a default instead of
 * throwing.
 */
using System;
using System.Collections.Generic;

namespace PDFProtector.Wizard
{
    class DataDictionary : Dictionary<string, Object>
    {
        public T GetValue<T>(string szName, T theDefault)
        {
	        if (!ContainsKey(szName))
		        return theDefault;

            Object oValue = this[szName];
            if (oValue == null)
                return theDefault;

            // Only an exact type or a subclass matches, so an interface T always yields the
            // default.
            if ((oValue.GetType() == typeof(T)) || (oValue.GetType().IsSubclassOf(typeof(T))))
                return (T)this[szName];

	        return theDefault;
        }
    }
}
