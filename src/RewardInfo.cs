using UnityEngine;

/// <summary>
/// Pairs a reward's MinorType with an integer amount.
/// </summary>
public struct RewardInfo
{
    public MinorType eType_;
    public int iValue_;

    public RewardInfo(MinorType eType, int iValue)
    {
        eType_ = eType;
        iValue_ = iValue;
    }
}
