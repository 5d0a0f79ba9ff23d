/// <summary>
/// Status codes for turn-based matches: the match's state, each participant's result and status,
/// and where the local user stands in a match.
/// </summary>
public enum GPGTurnBasedMatchStatus
{
    AutoMatching = 0,
    Active = 1,
    Complete = 2,
    Canceled = 3,
    Expired = 4,
    Deleted = 5
}

public enum GPGTurnBasedParticipantResultStatus
{
    Win = 0,
    Loss = 1,
    Tie = 2,
    None = 3,
    Disconnect = 4,
    Disagreed = 5
}

public enum GPGTurnBasedParticipantStatus
{
    /// <summary>
    /// Unknown is -1, outside the zero-based range of the other members.
    /// </summary>
    Unknown = -1,
    NotInvited = 0,
    Invited = 1,
    Joined = 2,
    Declined = 3,
    Left = 4,
    Finished = 5,
    Unresponsive = 6
}

public enum GPGTurnBasedUserMatchStatus
{
    Invited = 0,
    AwaitingTurn = 1,
    YourTurn = 2,
    MatchCompleted = 3
}
