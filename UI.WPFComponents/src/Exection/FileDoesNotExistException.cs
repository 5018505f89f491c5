/*
 * Exception subtype with only the base constructors, so callers can catch it by type.
 */
using System;


namespace UI.WPFComponents.Exection
{
    public class FileDoesNotExistException : Exception
    {
        public FileDoesNotExistException()
            : base()
        { }

        public FileDoesNotExistException(string message)
            : base(message)
        { }
    }
}
