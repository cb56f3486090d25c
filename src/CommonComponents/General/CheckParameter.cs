using System;

namespace CalroVex.CommonComponents.General
{
    /// <summary>
    /// Argument checks; a given message becomes the exception's Message.
    /// </summary>
    public static class CheckParameter
    {
        public static void ForNull(object o, string message = null)
        {
            if (o == null)
            {
                throw new ArgumentNullException(null, message);
            }
        }

        /// <summary>
        /// Checks the result of an "as" cast, which is null when the object is of another type.
        /// </summary>
        public static void ForAsFailure(object o, string message = null)
        {
            if (o == null)
            {
                throw new ArgumentException(message);
            }
        }

        public static void ForNullOrEmpty(string s, string message = null)
        {
            if (string.IsNullOrEmpty(s))
            {
                throw new ArgumentException(message);
            }
        }
    }
}
