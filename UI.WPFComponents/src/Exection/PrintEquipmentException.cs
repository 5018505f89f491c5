/*
 * Exception subtype carrying an optional message, distinguished from other failures only by its
 * type.
 */
using System;

namespace UI.WPFComponents.Exection
{
    public class PrintEquipmentException : Exception
    {
        public PrintEquipmentException()
            : base()
        { }

        public PrintEquipmentException(string message)
            : base(message)
        { }
    }
}
