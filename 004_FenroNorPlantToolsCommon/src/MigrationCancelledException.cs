using System;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// A specific exception that indicates the PlantTools configuration migration process
    /// was explicitly cancelled by the user through the CancelToken mechanism.
    /// </summary>
    [Serializable]
    public class MigrationCancelledException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the MigrationCancelledException class with a default message.
        /// </summary>
        public MigrationCancelledException() : base("The PlantTools configuration migration was cancelled by the user.") { }

        /// <summary>
        /// Initializes a new instance of the MigrationCancelledException class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error. This message can be used to provide details about the cancellation.</param>
        public MigrationCancelledException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the MigrationCancelledException class with a specified error message
        /// and a reference to the inner exception that is the cause of this exception.
        /// This constructor is less likely to be used for cancellation, as cancellation is typically not
        /// due to an inner exception, but included for completeness.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic)
        /// if no inner exception is specified.</param>
        public MigrationCancelledException(string message, Exception innerException) : base(message, innerException) { }

        // Note: The common pattern is to include these three constructors,
        // providing flexibility for how the exception is instantiated.
    }
}
