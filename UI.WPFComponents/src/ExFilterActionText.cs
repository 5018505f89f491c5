/*
 * Maps each filter action to its display text; NULL and unlisted values give an empty string.
 */
using System.Windows.Controls;

namespace UI.WPFComponents
{
    public static class ExFilterActionText
    {
        /// <summary>
        /// Instance methods win over extension methods, so action.ToString() still calls
        /// Enum.ToString. This text is only produced by calling ExFilterActionText.ToString(action)
        /// explicitly.
        /// </summary>
        public static string ToString(this ExFilterAction action)
        {
            switch (action)
            {
                case ExFilterAction.NULL:
                    return string.Empty;
                case ExFilterAction.Equals:
                    return "Equals";
                case ExFilterAction.NotEquals:
                    return "Not Equals";
                case ExFilterAction.Contains:
                    return "Contains";
                case ExFilterAction.NotContains:
                    return "Not Contains";
                case ExFilterAction.BeginWith:
                    return "BeginWith";
                case ExFilterAction.EndWith:
                    return "EndWith";
                case ExFilterAction.GreaterThan:
                    return "Greater Than";
                case ExFilterAction.LessThan:
                    return "Less Than";
                case ExFilterAction.Between:
                    return "Between";
                default:
                    return string.Empty;
            }
        }
    }
}
