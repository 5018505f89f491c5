namespace QUADARIO.PHM.Help
{
    /// <summary>
    /// XML root of the property diff that Utility.CompareObjectSame writes.
    /// </summary>
    public class ModifiedSerialization
    {
        public Column[] ArrayColumnName { get; set; }
    }

    /// <summary>
    /// One changed property with its new and old value as text.
    /// </summary>
    public class Column
    {
        public string ColumnName { get; set; }
        public NewValue newValue { get; set; }
        public OldValue oldValue { get; set; }
    }

    public class NewValue
    {
        public string Value { get; set; }
    }

    public class OldValue
    {
        public string Value { get; set; }
    }
}
