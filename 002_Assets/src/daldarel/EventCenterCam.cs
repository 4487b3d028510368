/*
 * Camera permission events for EventCenter: one change kind and a payload struct with no fields.
 */
namespace daldarel
{
    public static partial class EventCenter
    {
        //
        //  摄像机授权事件 (OnCameraPermissionChange -> Lua GetCamPermEvent)
        //
        public enum CamEventType
        {
            StatuChange,
        }

        public struct CamEvent
        {
        }
    }
}
