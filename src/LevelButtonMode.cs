/// <summary>
/// Lists level button modes: playable, three locked variants and popupLong.
/// </summary>
public enum LevelButtonMode
{
    play,
    locked,
    lockedWorld,
    lockedShare,
    popupLong
}
