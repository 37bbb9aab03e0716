/*
 * A string-to-string dictionary whose indexer returns the key itself, instead of throwing, when no
 * entry exists.
 */
using System.Collections.Generic;

namespace ValvoZo.Shared.Utils
{

    public class TranslateDictionary : Dictionary<string, string>
    {
        public TranslateDictionary(Dictionary<string, string> dictionary) : base(dictionary)
        {
        }

        protected virtual string GetValue(string key)
        {
            if (!base.ContainsKey(key))
            {
                return key;
            }

            return base[key];
        }

        /// <summary>
        /// Declared with new, so code that holds this object as a plain Dictionary gets the base
        /// indexer.
        /// </summary>
        public new string this[string key]
        {
            get { return GetValue(key); }
            set { base[key] = value; }
        }
    }
}
