/*
 * Enumerations used by the analytics SDK for error severity, gender, platform, resource flow and
 * progression status.
 */
namespace GameAnalyticsSDK
{
    public enum GAErrorSeverity
    {
        Debug = 1,
        Info = 2,
        Warning = 3,
        Error = 4,
        Critical = 5
    }

    public enum GAGender
    {
        Male = 1,
        Female = 2
    }

    public enum GAPlatformSignUp
    {
        /// <summary>
        /// Numbering starts at zero here, so iOS is 0, while GAPlatform.iOS is 1.
        /// </summary>
        iOS = 0,
        Android = 1
    }

    public enum GAPlatform
    {
        None = 0,
        iOS = 1,
        Android = 2,
    }

    public enum GAResourceFlowType
    {
        Source = 1,
        Sink = 2
    }

    public enum GAProgressionStatus
    {
        Start = 1,
        Complete = 2,
        Fail = 3
    }
}
