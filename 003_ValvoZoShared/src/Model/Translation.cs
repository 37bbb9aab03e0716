/*
 * A lazily created singleton that holds the app-wide TranslateDictionary, reached through
 * Instance.
 */
namespace ValvoZo.Shared.Model
{
    using ValvoZo.Shared.Utils;
    using System;

    public sealed class Translation
    {
        /// <summary>
        /// Lazy&lt;T&gt; creates its value thread-safely by default, so concurrent first reads of
        /// Instance get the same object.
        /// </summary>
        private static readonly Lazy<Translation> lazy = new Lazy<Translation>(() => new Translation());
        public static Translation Instance => lazy.Value;

        public TranslateDictionary Translations { get; set; }
    }
}
