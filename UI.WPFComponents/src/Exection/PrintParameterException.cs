/*
 * Plain Exception subtype with default and message constructors, caught separately purely by type.
 */
using System;

namespace UI.WPFComponents.Exection
{
    public class PrintParameterException : Exception
    {
        public PrintParameterException()
            : base()
        { }

        public PrintParameterException(string message)
            : base(message)
        { }
    }
}
