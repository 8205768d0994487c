using System;

namespace SelnoVel.Stars.WordTemplating
{
    /// <summary>
    /// A template made ready by an ITemplateProvider: a local file or a cached copy of a stored one.
    /// Disposing it releases whatever the provider holds for it.
    /// </summary>
    internal abstract class TemplateFile : IDisposable
    {
        /// <summary>Opens a new Word document based on the template.</summary>
        public abstract WordDocument CreateWordDocument();

        public abstract void Dispose();
    }
}
