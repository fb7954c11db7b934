using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// Input rules of the client's own editors.
    /// </summary>
    public static class LocalValidityMasks
    {
        /// <summary>A text of at most 100 characters.</summary>
        public static readonly ValidityData Chars100 = new ValidityData(@"[\s\S]{0,100}", 100);

        /// <summary>A text of at most 16 characters.</summary>
        public static readonly ValidityData LimitSize16 = new ValidityData(@"[\s\S]{0,16}", 16);

        /// <summary>A password: letters, digits and signs, no spaces, at most 32.</summary>
        public static readonly ValidityData Password = new ValidityData(@"\S{0,32}", 32);

        /// <summary>A percentage from 0 to 100 with at most two decimals.</summary>
        public static readonly ValidityData Percent = new ValidityData(@"(100([.,]0{0,2})?|\d{0,2}([.,]\d{0,2})?)", 6);

        /// <summary>A percentage below 100 with at most five decimals.</summary>
        public static readonly ValidityData Percent2_5 = new ValidityData(@"\d{0,2}([.,]\d{0,5})?", 8);

        /// <summary>A whole number of at most two digits.</summary>
        public static readonly ValidityData Integer2 = new ValidityData(@"\d{0,2}", 2);

        /// <summary>A whole number of at most three digits.</summary>
        public static readonly ValidityData Integer3 = new ValidityData(@"\d{0,3}", 3);

        /// <summary>An amount of money, signed, with at most two decimals.</summary>
        public static readonly ValidityData Currency = new ValidityData(@"-?\d{1,15}([.,]\d{0,2})?", 19);

        /// <summary>A whole number above zero.</summary>
        public static readonly ValidityData PositiveNumber = new ValidityData(@"([1-9]\d{0,8})?", 9);

        /// <summary>An amount of money, signed, with at most four decimals.</summary>
        public static readonly ValidityData Currency4 = new ValidityData(@"-?\d{1,15}([.,]\d{0,4})?", 21);
    }
}
