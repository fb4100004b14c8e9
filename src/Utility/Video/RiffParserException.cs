/*
 * Defines an exception type derived from ApplicationException, whose constructors each pass their
 * arguments unchanged to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace Utility.Video
{

    /// <summary>
    /// Exception type for RiffParser class
    /// </summary>
    public class RiffParserException : ApplicationException
    {
        public RiffParserException()
        {
        }

        public RiffParserException(string message) : base (message)
        {
        }

        public RiffParserException(string message, System.Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// The runtime calls this constructor to rebuild the exception from serialized data.
        /// </summary>
        public RiffParserException(SerializationInfo info,
         StreamingContext context) : base(info, context)
        {
        }
    }

}
