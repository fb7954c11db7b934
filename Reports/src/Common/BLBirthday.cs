using System;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// A person's date of birth; only its date counts.
    /// </summary>
    public class BLBirthday
    {
        public BLBirthday(DateTime date)
        {
            Date = date.Date;
        }

        public DateTime Date { get; }
    }
}
