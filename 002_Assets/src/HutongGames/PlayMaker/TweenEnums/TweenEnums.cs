/*
 * Tween option enums: loop mode, how a position target is given (current, world, local, offsets,
 * another object), and rotation interpolation.
 */
namespace HutongGames.PlayMaker.TweenEnums
{
    public enum LoopType
    {
        None = 0,
        Loop = 1,
        PingPong = 2,
    }

    public enum PositionOptions
    {
        CurrentPosition = 0,
        WorldPosition = 1,
        LocalPosition = 2,
        WorldOffset = 3,
        LocalOffset = 4,
        TargetGameObject = 5,
    }

    public enum RotationInterpolation
    {
        Spherical = 0,
        Linear = 1,
    }
}
