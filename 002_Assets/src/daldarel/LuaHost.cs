/*
 * Hosts a script context in the Unity lifecycle. Start fixes the frame rate at 30, keeps the
 * screen awake and initializes logging, then runs PreAwake, ResMgr.Init and LaunchLuaSrv in that
 * order before starting DoAwake as a coroutine. Update, LateUpdate and OnDestroy call ctx first
 * and the matching virtual hook second, and Notify passes its arguments straight to ctx.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
using SLua;

namespace daldarel
{
    public class LuaHost : MonoBehaviour
    {
        public string startScript;
        /// <summary>
        /// Starts as an EmptyScriptCtx so the forwarding calls have a context from the first frame;
        /// being protected, it can be replaced by subclasses.
        /// </summary>
        protected ScriptContext ctx = new EmptyScriptCtx();
        public delegate void OnUpdate();
        public event OnUpdate updateEvent;

        protected virtual void PreAwake()
        {

        }

        protected virtual System.Collections.IEnumerator DoAwake()
        {
            yield return null;
        }

        protected virtual void DoUpdate()
        {

        }

        protected virtual void DoLateUpdate()
        {

        }

        protected virtual void LaunchLuaSrv()
        {
            Service.Log.Line("-->> LaunchLuaSrv ...");
        }

        protected virtual void DoDestroy()
        {

        }

        void Start()
        {
            Application.targetFrameRate = 30;
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            Service.Log.Init();

            PreAwake();

            daldarel.res.ResMgr.Init();

            LaunchLuaSrv();

            StartCoroutine(DoAwake());
        }

        void Update()
        {
            ctx.OnUpdate(Time.deltaTime);
            DoUpdate();
        }

        void LateUpdate()
        {
            ctx.OnLateUpdate();
            DoLateUpdate();
        }

        public void Notify(params System.Object[] args)
        {
            ctx.Notify(args);
        }
        
        void OnDestroy()
        {
            ctx.OnEnd();
            DoDestroy();
        }
    }
}
