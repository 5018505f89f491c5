/*
 * Filter comparison choices; NULL is the first value and so the enum's default.
 */
namespace UI.WPFComponents
{
    public enum ExFilterAction
    {
        NULL,
        Equals,
        NotEquals,
        Contains,
        NotContains,
        BeginWith,
        EndWith,
        GreaterThan,
        LessThan,
        Between
    }
}
