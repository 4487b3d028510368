/*
 * Declares the per-frame, notify and end callbacks a script context must supply, plus a no-op
 * context for objects that have no script.
 */
namespace daldarel
{
    // LuaHost 驱动的脚本上下文
    public abstract class ScriptContext
    {
        public abstract void OnUpdate(float dt);
        public abstract void OnLateUpdate();
        /// <summary>
        /// The argument array is untyped, so each subclass decides what its entries mean.
        /// </summary>
        public abstract void Notify(object[] args);
        public abstract void OnEnd();
    }

    // 没有脚本时的上下文: 什么都不做
    public class EmptyScriptCtx : ScriptContext
    {
        public override void OnUpdate(float dt) { }
        public override void OnLateUpdate() { }
        public override void Notify(object[] args) { }
        public override void OnEnd() { }
    }
}
