using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Avetmiss
{
    /// <exception cref="ValidationFailedException">This exception is thrown when an operation fails validation.</exception>
    internal class ValidationFailedException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationFailedException"/> class.
        /// </summary>
        /// <param name="errors">The errors.</param>
        /// <param name="innerException">The inner exception.</param>
        public ValidationFailedException(IList<string> errors, Exception innerException = null) : base(string.Join(Environment.NewLine, errors.ToArray()), innerException)
        {
            // The list is wrapped, not copied, so later changes the caller makes to errors show
            // through Errors, although the message text stays as it was at construction. A null
            // errors list throws before this line is reached.
            Errors = new ReadOnlyCollection<string>(errors);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationFailedException" /> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="info" /> parameter is null.</exception>
        /// <exception cref="T:System.Runtime.Serialization.SerializationException">The class name is null or <see cref="P:System.Exception.HResult" /> is zero (0).</exception>
        public ValidationFailedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The cast only works because GetObjectData always stores a List<string> under this
            // name; the two must change together.
            Errors = ((List<string>)info.GetValue(nameof(Errors), typeof(List<string>))).AsReadOnly();
        }

        /// <summary>
        /// Sets the <see cref="T:System.Runtime.Serialization.SerializationInfo" /> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination.</param>
        /// <exception cref="T:System.ArgumentNullException">The <paramref name="info" /> parameter is a null reference</exception>
        /// <PermissionSet>
        ///   <IPermission class="System.Security.Permissions.FileIOPermission, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Unrestricted="true" />
        ///   <IPermission class="System.Runtime.Remoting.Channels.SecurityPermission, System.Runtime.Remoting, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="SerializationFormatter" />
        /// </PermissionSet>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base call must come first so that the standard exception fields are written
            // before the errors entry.
            base.GetObjectData(info, context);

            // Stored as a List<string> copy, because ReadOnlyCollection does not deserialize back
            // into the type cast above.
            info.AddValue(nameof(Errors), Errors.ToList(), typeof(List<string>));
        }

        /// <summary>
        /// Gets a list of errors.
        /// </summary>
        /// <value>
        /// The errors.
        /// </value>
        public ReadOnlyCollection<string> Errors { get; }
    }
}
