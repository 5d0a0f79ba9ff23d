/*
 * Option sets for a Facebook session and Google Play Games features: session audience and login
 * behaviour, leaderboard time scope, quest and milestone states, room update status codes,
 * snapshot conflict policy and toast placement.
 */
namespace Prime31
{
    public enum FacebookSessionDefaultAudience
    {
        None = 0,
        OnlyMe = 1,
        Friends = 2,
        Everyone = 3
    }

    public enum FacebookSessionLoginBehavior
    {
        SSO_ONLY = 0,
        SSO_WITH_FALLBACK = 1,
        SUPPRESS_SSO = 2
    }

    public enum GPGLeaderboardTimeScope
    {
        Unknown = -1,
        Today = 1,
        ThisWeek = 2,
        AllTime = 3
    }

    public enum GPGQuestMilestoneState
    {
        NotCompleted = 0,
        CompletedNotClaimed = 1,
        Claimed = 2
    }

    public enum GPGQuestState
    {
        Upcoming = 0,
        Open = 1,
        Accepted = 2,
        Completed = 3,
        Expired = 4,
        Failed = 5
    }

    /// <summary>
    /// These codes carry explicit, non-contiguous values and are not listed in numeric order, so
    /// convert from integers by value, never by position.
    /// </summary>
    public enum GPGRoomUpdateStatus
    {
        STATUS_OK = 0,
        STATUS_CLIENT_RECONNECT_REQUIRED = 2,
        STATUS_REAL_TIME_CONNECTION_FAILED = 7000,
        STATUS_MULTIPLAYER_DISABLED = 6003,
        STATUS_INTERNAL_ERROR = 1,
        STATUS_IOS_DOESNT_HAVE_THIS = 666
    }

    public enum GPGSnapshotConflictPolicy
    {
        /// <summary>
        /// Values start at 2, so casting 0 or 1 yields no named member.
        /// </summary>
        LastKnownGood = 2,
        MostRecentlyModified = 3
    }

    public enum GPGToastPlacement
    {
        Top = 0,
        Bottom = 1,
        Center = 2
    }
}
