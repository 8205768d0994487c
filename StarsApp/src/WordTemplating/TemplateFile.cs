using System;

namespace SelnoVel.Stars.WordTemplating
{
    /// <summary>
    /// A Word template ready to be filled, from the template folder or the template store.
    /// CreateWordDocument opens a new document on it; Dispose lets go of what the template holds.
    /// </summary>
    internal abstract class TemplateFile : IDisposable
    {
        public abstract WordDocument CreateWordDocument();

        public abstract void Dispose();
    }
}
