/// <summary>
/// Holds one friend's ID, display name and clear level, defaulting to empty strings and zero.
/// </summary>
public class FBFriendInfo
{
    public string sFriendID_ = string.Empty;
    public string sFriendName_ = string.Empty;
    public int iClearLevel_ = 0;
}
