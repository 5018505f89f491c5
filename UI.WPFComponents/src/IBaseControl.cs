namespace UI.WPFComponents
{
    /// <summary>
    /// A form field that validates itself and binds itself to a property of an object.
    /// </summary>
    public interface IBaseControl
    {
        bool IsValid();
        void SetReadOnly(bool isReadOnly);
        void SetDataBindString(string bindstr);
        void SetDataContent(object obj);
    }
}
