/*
 * Supplies the local service time and an inclusive day count for charges; only the date parts are
 * compared, so the time of day never changes the count.
 */
using System;

namespace QUADARIO.PHM.BLL
{
    /// <summary>
    /// 业务参数：业务时间与计费天数
    /// </summary>
    public class BusinessParametersManager
    {
        public BusinessParametersManager()
        { }

        /// <summary>
        /// 业务当前时间
        /// </summary>
        public DateTime ServiceDateTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// 从开始日到当前日的计费天数，首尾两天都计入，与提醒SQL的
        /// julianday(date(now)) - julianday(date(start)) + 1 一致
        /// </summary>
        public int CountDays(DateTime now, DateTime start)
        {
            // A start two days before now gives 3 and the same day gives 1, while a start after
            // now gives 0 or less.
            return (int)(now.Date - start.Date).TotalDays + 1;
        }
    }
}
