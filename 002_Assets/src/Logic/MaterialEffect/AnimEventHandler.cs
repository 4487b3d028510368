/*
 * Receives animation event calls and passes each string argument unchanged to
 * EventCenter.AddAnimFrameEvent.
 */
using UnityEngine;

namespace daldarel
{
    public class AnimEventHandler : MonoBehaviour
    {
        //此类是为了在动画内添加事件帧时用, 不要删除

        public void OnAnimEvent(string ev)
        {
            EventCenter.AddAnimFrameEvent(ev);
        }
    }
}
