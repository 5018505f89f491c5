/*
 * Validation kinds for an input: None means no check, and each other member names one format.
 */
namespace UI.WPFComponents
{
    /// <summary>
    /// Members are numbered from 0 in order, so adding one in the middle shifts every later value.
    /// </summary>
    public enum ValidStyles
    {
        /// <summary>不验证</summary>
        None,
        /// <summary>只数字</summary>
        NumberOnly,
        /// <summary>只汉字</summary>
        WorldCnOnly,
        /// <summary>时间</summary>
        TimeOnly,
        /// <summary>整数</summary>
        IntNumberOnly,
        /// <summary>电话</summary>
        Phone,
        /// <summary>电子邮件</summary>
        Email,
        /// <summary>传真</summary>
        Fax,
        /// <summary>IP地址</summary>
        IPAddress,
        /// <summary>小数</summary>
        Decimal,
        /// <summary>金额</summary>
        Money,
        /// <summary>非负整数</summary>
        Ration
    }
}
