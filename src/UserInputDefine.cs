/// <summary>
/// Input enums with explicit values, where None at zero is the default of an unset field.
/// </summary>
public enum JoyStickType
{
    None = 0,
    Left = 1,
    Right = 2,
}

public enum UserInputType
{
    None = 0,
    Touch = 1,
    LeftJoystick = 2,
    RightJoystick = 3,
}

/// <summary>
/// Input lifecycle events numbered 1 through 9, from Disable to StopAuto.
/// </summary>
public enum UserInputEvent
{
    None = 0,
    Disable = 1,
    Init = 2,
    Pause = 3,
    Resume = 4,
    Down = 5,
    Press = 6,
    Up = 7,
    InitAuto = 8,
    StopAuto = 9,
}
