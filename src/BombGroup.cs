/// <summary>
/// Lists bomb groups: None plus sixteen groups named 0 through F.
/// </summary>
public enum BombGroup
{
    None,
    Group_0,
    Group_1,
    Group_2,
    Group_3,
    Group_4,
    Group_5,
    Group_6,
    Group_7,
    Group_8,
    Group_9,
    Group_A,
    Group_B,
    Group_C,
    Group_D,
    Group_E,
    Group_F,
}
