namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Filter operation of a filter item. The names travel to and from the server as text
    /// (FilterOperations, FilterDefaultOperation and CxFilterItem.OperationAsString), so a name
    /// must not change; the values are used on the client only.
    /// </summary>
    public enum NxFilterOperation : int
    {
        /// <summary>
        /// No operation chosen
        /// </summary>
        None = 0,
        Equal = 1,
        NotEqual = 2,
        Less = 3,
        Greater = 4,
        LessEqual = 5,
        GreaterEqual = 6,
        /// <summary>
        /// Takes two values
        /// </summary>
        Between = 7,
        Like = 8,
        NotLike = 9,
        StartsWith = 10,
        IsNull = 11,
        IsNotNull = 12,
        Today = 13,
        Yesterday = 14,
        ThisWeek = 15,
        PrevWeek = 16,
        ThisMonth = 17,
        PrevMonth = 18,
        ThisYear = 19,
        PrevYear = 20,
        InThePast = 21,
        TodayOrLater = 22,
        Tomorrow = 23,
        NotExists = 24,
        Myself = 25
    }
}
