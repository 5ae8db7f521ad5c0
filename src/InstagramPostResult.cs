public enum InstagramPostResult
{
    /// <summary>
    /// RESULT_OK is 0, so an unassigned result reads as success.
    /// </summary>
    RESULT_OK,
    NO_APPLICATION_INSTALLED,
    USER_CANCELLED,
    SYSTEM_VERSION_ERROR,// When system version is older than release version of SDK
    INTERNAL_EXCEPTION // When unable to launch the success activity or sharing opearion due to wrong usage of SDK
}
