/*
 * Serializable gamepad enums: ten buttons (face buttons, triggers, shoulders, select, start) and
 * three directional inputs (two sticks and the D-pad).
 */
namespace HutongGames.PlayMaker
{
    [System.Serializable]
    public enum GamepadButton
    {
        ButtonNorth = 0,
        ButtonEast = 1,
        ButtonWest = 2,
        ButtonSouth = 3,
        LeftTrigger = 4,
        RightTrigger = 5,
        LeftShoulder = 6,
        RightShoulder = 7,
        SelectButton = 8,
        StartButton = 9,
    }

    [System.Serializable]
    public enum GamepadStick
    {
        LeftStick = 0,
        RightStick = 1,
        DPad = 2,
    }
}
