/*
 * Drives a legacy Animation component by clip name and tracks the clip it last started in curInfo.
 * Each play method passes the state through BeforePlayerAnim, which swaps the mixing transform
 * recorded for that state in mixMsg, applies animLayer and rewinds it. LateUpdate then watches
 * that state and, at its end, either stops the component (PlayAnimOnce), rewinds the state
 * (PlayAnimLoop), or posts an end event for ownerID and drops it. cullType holds the base culling
 * mode, which PlayAnimOnce and some PlayAnim calls override and LateUpdate or PlayAnim restore.
 * Clips loaded by AddOneClip are kept in addedClips and released in OnDestroy.
 */
using SLua;
using System;
using System.Collections.Generic;
using UnityEngine;
using daldarel;

namespace daldarel
{
	public class AnimEventReceiver : MonoBehaviour
	{
		/// <summary>
		/// A struct, so changes must go through the curInfo field itself; editing a copy in a local
		/// would leave curInfo unchanged.
		/// </summary>
		public struct AnimInfo
		{
			public string curName;
			public float curSpeed;
			public AnimationState curState;
			public bool autoStop;
			public bool isLoop;

			public AnimInfo(string name, AnimationState state)
			{
				this.curName = name;
				this.curState = state;
				this.autoStop = false;
				this.curSpeed = 1f;
				this.isLoop = false;
			}
		}

		/// <summary>
		/// Set when PlayAnim forced AlwaysAnimate for an "_op" or "_born" clip, so that the next
		/// other PlayAnim call puts cullType back.
		/// </summary>
		private bool cullingTypeDirty;

		public float time
		{
			get
			{
				if (curInfo.curState != null)
				{
					return curInfo.curState.time;
				}
				return 0f;
			}
		}

		/// <summary>
		/// With no tracked state this reports 1, as for a finished clip, while time reports 0.
		/// </summary>
		public float normalizedTime
		{
			get
			{
				if (curInfo.curState != null)
				{
					return curInfo.curState.normalizedTime;
				}
				return 1f;
			}
		}

		public float length
		{
			get
			{
				if (curInfo.curState != null)
				{
					return curInfo.curState.length;
				}
				return 1f;
			}
		}

		public float speed
		{
			get
			{
				if (curInfo.curState != null)
				{
					return curInfo.curState.speed;
				}
				return 1f;
			}
			// Ignored when nothing is tracked; otherwise it keeps curSpeed in step with the
			// state's speed.
			set
			{
				if (curInfo.curState != null)
				{
					curInfo.curState.speed = value;
					curInfo.curSpeed = value;
				}
			}
		}

		/// <summary>
		/// A null state keeps LateUpdate and OnEnable idle until a play method sets one.
		/// </summary>
		private AnimEventReceiver.AnimInfo curInfo = new AnimEventReceiver.AnimInfo("", null);

		private float _crossFadeTime = 0.3f;

		public Animation animCmp;

		private int ownerID;

		/// <summary>
		/// Base culling mode: read from the component in Awake, replaced by Init or SetCullType,
		/// and written back after temporary overrides.
		/// </summary>
		private AnimationCullingType cullType;

		private Transform mixingTransform;

		public int animLayer;

		/// <summary>
		/// Last mixing transform added to each state, null entries allowed, so that exact transform
		/// can later be removed from that state.
		/// </summary>
		private Dictionary<AnimationState, Transform> mixMsg = new Dictionary<AnimationState, Transform>();

		/// <summary>
		/// Clips taken from ResMgr by AddOneClip; each is released in OnDestroy, or earlier if
		/// AddOneClip replaces it.
		/// </summary>
		private HashSet<AnimationClip> addedClips = new HashSet<AnimationClip>();

		private void Awake()
		{
			this.animCmp = ((this.animCmp != null) ? this.animCmp : (this).GetComponent<Animation>());
			if (this.animCmp == null)
			{
				Service.Log.UnityLine(string.Format("GameObject[{0}] not have Animation component", (this).GetPath()));
				((Behaviour)this).enabled = false;
			}
			else
			{
				this.cullType = this.animCmp.cullingType;
				// ClampForever holds a finished state on its last frame instead of stopping it, so
				// LateUpdate can still see it there.
				this.animCmp.wrapMode = WrapMode.ClampForever;
			}
		}

		private void LateUpdate()
		{
			if (this.curInfo.curState == null)
			{
				return;
			}

			AnimationState animationState = this.curInfo.curState;
			float length = animationState.length;

			// End test: with length 2.0 and time 1.995, normalizedTime is 0.9975 and the gap is
			// 0.005, so the clip counts as ended; both thresholds must hold.
			if (animationState.normalizedTime > 0.99f && length - animationState.time < 0.01f)
			{
				// Set only by PlayAnimOnce; this stops every clip on the component, not just the
				// tracked one.
				if (this.curInfo.autoStop)
				{
					this.animCmp.Stop();
					this.curInfo.curState = null;
				}
				else if (this.curInfo.isLoop)
				{
					// The loop case rewinds the state so it keeps playing, and no end event is
					// posted.
					animationState.time = 0f;
				}
				else
				{
					// ownerID stays 0 until Init supplies one, and while it is 0 no end event is
					// posted.
					if (this.ownerID != 0)
					{
						EventCenter.AddAnimEndEvent(this.ownerID);
					}
					this.ClearMixingTransformState();
					this.curInfo.curState = null;
				}

				// Restores the base culling after PlayAnimOnce or an "_op"/"_born" PlayAnim forced
				// AlwaysAnimate; this runs after each of the three ending branches.
				if (this.cullType != this.animCmp.cullingType)
				{
					this.animCmp.cullingType = this.cullType;
				}
			}
		}

		private void OnEnable()
		{
			if (this.curInfo.curState == null)
			{
				return;
			}

			// Only a looping state is re-enabled here, so a loop resumes after the object is
			// reactivated.
			if (this.curInfo.isLoop && !this.curInfo.curState.enabled)
			{
				this.curInfo.curState.enabled = true;
			}
		}

		/// <summary>
		/// Builds a dotted path from the root down, such as "Root.Body.Model". On an exception it
		/// logs the exception and returns a fixed text, so the log call that uses it still gets a
		/// string.
		/// </summary>
		private string GetPath()
		{
			try
			{
				string text = ((UnityEngine.Object)this).name;
				for (Transform parent = ((Component)this).transform.parent; parent != null; parent = parent.parent)
				{
					text = parent.name + "." + text;
				}
				return text;
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
			return "GetPath failed!";
		}

		/// <summary>
		/// A nonzero ownerID turns on end and destroy events. alwayseAnim replaces the base
		/// culling, which is then the value that LateUpdate and PlayAnim restore.
		/// </summary>
		public void Init(int ownerID, bool alwayseAnim = false)
		{
			this.ownerID = ownerID;
			if (alwayseAnim)
			{
				this.cullType = AnimationCullingType.AlwaysAnimate;
			}

			if (this.animCmp != null)
			{
				this.animCmp.cullingType = this.cullType;
				this.animCmp.wrapMode = WrapMode.ClampForever;
			}
		}

		public void StopAnim()
		{
			this.animCmp.Stop();
		}

		public void StopAnimByName(string name)
		{
			this.animCmp.Stop(name);
			this.animCmp[name].enabled = false;
		}

		public void Rewind()
		{
			this.animCmp.Rewind();
		}

		private void ClearMixingTransformState()
		{
		}

		private void SetMixingTransformState()
		{
			// Applies only to the tracked state; other states get the transform when
			// BeforePlayerAnim next prepares them.
			if (this.curInfo.curState != null && this.mixingTransform != null)
			{
				this.curInfo.curState.AddMixingTransform(this.mixingTransform);
				this.mixMsg[this.curInfo.curState] = this.mixingTransform;
			}
		}

		public void SetMixingTransform(Transform t)
		{
			this.ClearMixingTransformState();
			this.mixingTransform = t;
			this.SetMixingTransformState();
		}

		public void ClearMixingTransform()
		{
			this.ClearMixingTransformState();
			if (this.mixingTransform != null)
			{
				// Removes the recorded transform from every state that has one, not only the
				// current state; this runs only while a mixing transform is set.
				foreach (var key in this.mixMsg.Keys)
				{
					if (this.mixMsg[key] != null)
					{
						key.RemoveMixingTransform(this.mixMsg[key]);
					}
				}
				this.mixMsg.Clear();
			}
			this.mixingTransform = null;
		}

		public void SetAnimLayer(int layer)
		{
			this.animLayer = layer;
		}

		/// <summary>
		/// Brings a state's mixing transform in line with mixingTransform before playback. For
		/// example, a state recorded with an upper-body transform while mixingTransform is now null
		/// loses that transform and is recorded as null. A layer of 0 or less leaves the state's
		/// own layer; weight, time and normalizedTime are reset on every call.
		/// </summary>
		private AnimationState BeforePlayerAnim(AnimationState state)
		{
			Transform value = null;
			if (!this.mixMsg.TryGetValue(state, out value))
			{
				value = null;
			}
			if (value != this.mixingTransform)
			{
				this.mixMsg[state] = this.mixingTransform;
				if (value != null)
				{
					state.RemoveMixingTransform(value);
				}
				if (this.mixingTransform != null)
				{
					state.AddMixingTransform(this.mixingTransform);
				}
			}
			if (this.animLayer > 0)
			{
				state.layer = this.animLayer;
			}
			state.weight = 1f;
			state.time = 0f;
			state.normalizedTime = 0f;
			return state;
		}

		/// <summary>
		/// Plays the clip with its speed negated. time is set both before and after
		/// BeforePlayerAnim, because that method zeroes it. The cross-fade is skipped when the
		/// state is already enabled and tracked, so a repeated call does not restart it. Failures
		/// are logged and null is returned.
		/// </summary>
		public AnimationState PlayAnimReverse(string name, bool fadeIn = true, float time = 0f, float speed = 1f)
		{
			try
			{
				AnimationState animationState = this.animCmp[name];
				bool enabled = animationState.enabled;
				animationState.time = time;
				animationState.speed = -1f * speed;
				animationState.wrapMode = this.animCmp.wrapMode;
				animationState = this.BeforePlayerAnim(animationState);
				animationState.time = time;
				if (!enabled || this.curInfo.curState != animationState)
				{
					this.animCmp.CrossFade(name, this._crossFadeTime, PlayMode.StopSameLayer);
				}
				this.curInfo = new AnimEventReceiver.AnimInfo(name, animationState);
				this.curInfo.curSpeed = -1f * speed;
				return animationState;
			}
			catch (Exception e)
			{
				Service.Log.UnityError(string.Format("GameObject[{0}] PlayAnimReverse Failed", this.GetPath()));
				Service.Log.UnityError(e.Message);
				return null;
			}
		}

		/// <summary>
		/// Forces AlwaysAnimate until LateUpdate restores cullType at the clip's end. this.time
		/// still reads the previously tracked state, so the new state starts at that state's time,
		/// or at 0 if none is tracked. autoStop makes LateUpdate stop the component when the clip
		/// ends.
		/// </summary>
		public void PlayAnimOnce(string name)
		{
			this.animCmp.cullingType = AnimationCullingType.AlwaysAnimate;
			AnimationState animationState = this.animCmp[name];
			animationState = this.BeforePlayerAnim(animationState);
			bool enabled = animationState.enabled;
			animationState.wrapMode = WrapMode.ClampForever;
			animationState.time = this.time;
			if (!enabled || this.curInfo.curState != animationState)
			{
				this.animCmp.Play(name, PlayMode.StopSameLayer);
			}
			this.curInfo = new AnimEventReceiver.AnimInfo(name, animationState);
			this.curInfo.autoStop = true;
		}

		/// <summary>
		/// Unlike the other play methods, this edits curInfo in place, so curName and curSpeed keep
		/// their earlier values. As in PlayAnimOnce, the start time carries over from the previous
		/// state.
		/// </summary>
		public void PlayAnimLoop(string name, bool fadeIn = false)
		{
			AnimationState animationState = this.animCmp[name];
			animationState = this.BeforePlayerAnim(animationState);
			bool enabled = animationState.enabled;
			animationState.time = this.time;
			if (!enabled || this.curInfo.curState != animationState)
			{
				if (fadeIn)
				{
					this.animCmp.CrossFade(name, this._crossFadeTime, PlayMode.StopSameLayer);
				}
				else
				{
					this.animCmp.Play(name, PlayMode.StopSameLayer);
				}
			}
			this.curInfo.curState = animationState;
			this.curInfo.isLoop = true;
			this.curInfo.autoStop = false;
		}

		/// <summary>
		/// Culling switch when cullType is BasedOnRenderers: playing "boss_born" sets AlwaysAnimate
		/// and marks it dirty; the next call with a name that has neither "_op" nor "_born" puts
		/// BasedOnRenderers back.
		/// </summary>
		public AnimationState PlayAnim(string name, bool fadeIn = true, float time = 0f, float speed = 1f)
		{
			try
			{
				if (this.cullType == AnimationCullingType.BasedOnRenderers)
				{
					if (this.animCmp.cullingType == this.cullType && (name.Contains("_op") || name.Contains("_born")))
					{
						this.animCmp.cullingType = AnimationCullingType.AlwaysAnimate;
						this.cullingTypeDirty = true;
					}
					else if (this.cullingTypeDirty)
					{
						this.animCmp.cullingType = this.cullType;
						this.cullingTypeDirty = false;
					}
				}

				// The component is disabled and re-enabled on every call, as SetCullType also does
				// after changing culling.
				this.animCmp.enabled = false;
				this.animCmp.enabled = true;

				AnimationState animationState = this.animCmp[name];
				animationState = this.BeforePlayerAnim(animationState);
				bool enabled = animationState.enabled;
				animationState.time = time;
				animationState.wrapMode = this.animCmp.wrapMode;
				animationState.speed = speed;
				if (!enabled || this.curInfo.curState != animationState)
				{
					if (fadeIn)
					{
						animationState.enabled = false;
						this.animCmp.CrossFade(name, this.crossFadeTime, PlayMode.StopSameLayer);
					}
					else
					{
						this.animCmp.Play(name, PlayMode.StopSameLayer);
					}
				}
				this.curInfo = new AnimEventReceiver.AnimInfo(name, animationState);
				this.curInfo.curSpeed = speed;
				return animationState;
			}
			catch (Exception e)
			{
				// The exception is rethrown with the path, clip name, message and stack trace
				// folded into one message.
				throw new Exception(string.Format("GameObject[{0}] [{1}] PlayAnim Failed{2} {3}", new object[]
				{
					this.GetPath(),
					name,
					e.Message,
					e.StackTrace
				}));
			}
		}

		/// <summary>
		/// Changes both the base mode and the live one, so later restores keep ct.
		/// </summary>
		public void SetCullType(AnimationCullingType ct)
		{
			this.cullType = ct;
			this.animCmp.cullingType = ct;
			this.animCmp.enabled = false;
			this.animCmp.enabled = true;
		}

		public void SetSpeed(float speed)
		{
			if (this.curInfo.curState != null)
			{
				this.curInfo.curState.speed = speed;
				this.curInfo.curSpeed = speed;
			}
		}

		private void OnClipEnd()
		{
		}

		private void OnClipEnd2()
		{
			if (this.ownerID != 0)
			{
				EventCenter.AddAnimEndEvent(this.ownerID);
			}
		}

		/// <summary>
		/// Deactivating the parent also hides this object and all of its siblings.
		/// </summary>
		private void AutoDeactiveParent()
		{
			if (((Component)this).gameObject.transform.parent != null)
			{
				((Component)this).gameObject.transform.parent.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// The destroy event is posted only while the Animation component still exists; every clip
		/// in addedClips is released either way.
		/// </summary>
		private void OnDestroy()
		{
			if (this.animCmp)
			{
				this.animCmp.Stop();
				if (this.ownerID != 0)
				{
					EventCenter.AddAnimDestroyEvent(this.ownerID);
				}
			}
			foreach (var clip in this.addedClips)
			{
				daldarel.res.ResMgr.ReleaseAnimClip(clip);
			}
			this.addedClips.Clear();
		}

		public float crossFadeTime
		{
			get
			{
				return this._crossFadeTime;
			}
			set
			{
				this._crossFadeTime = value;
			}
		}

		public WrapMode wrapMode
		{
			get
			{
				if (this.animCmp == null)
				{
					// 0 is WrapMode.Default, returned when there is no component.
					return 0;
				}
				return this.animCmp.wrapMode;
			}
			set
			{
				if (this.animCmp == null)
				{
					return;
				}
				this.animCmp.wrapMode = value;
				// Also updates the tracked state, because PlayAnim and PlayAnimReverse copy the
				// component mode into a state only when they start it.
				if (this.curInfo.curState != null)
				{
					this.curInfo.curState.wrapMode = this.animCmp.wrapMode;
				}
			}
		}

		/// <summary>
		/// Adds a clip fetched through ResMgr under animName, loading it synchronously if it is not
		/// yet cached. Nothing happens when a clip named animName already exists. A clip already in
		/// addedClips is passed to ReleaseAnimClip and not added twice. With no name, the clip's
		/// own name is used, and any clip already under that name is removed first, along with its
		/// recorded mixing transform and, if it came from here, its release; for example, a new
		/// "run" replaces an earlier "run".
		/// </summary>
		public void AddOneClip(string animPath, string animName)
		{
			if (animName != null && this.animCmp.GetClip(animName))
			{
				return;
			}
			animPath = UniqueString.ToLower(animPath);
			AnimationClip animationClip = daldarel.res.ResMgr.GetAnimClip(animPath);
			if (animationClip == null)
			{
				daldarel.res.ResMgr.LoadSync(animPath);
				animationClip = daldarel.res.ResMgr.GetAnimClip(animPath);
			}
			if (this.addedClips.Contains(animationClip))
			{
				daldarel.res.ResMgr.ReleaseAnimClip(animationClip);
				return;
			}
			if (string.IsNullOrEmpty(animName))
			{
				animName = animationClip.name;
				AnimationClip clip = this.animCmp.GetClip(animName);
				if (clip)
				{
					AnimationState animationState = this.animCmp[animName];
					if (this.mixMsg.ContainsKey(animationState))
					{
						animationState.RemoveMixingTransform(this.mixMsg[animationState]);
						this.mixMsg.Remove(animationState);
					}
					this.animCmp.RemoveClip(clip);
					if (this.addedClips.Contains(clip))
					{
						this.addedClips.Remove(clip);
						daldarel.res.ResMgr.ReleaseAnimClip(clip);
					}
				}
			}
			this.animCmp.AddClip(animationClip, animName);
			this.addedClips.Add(animationClip);
		}

		public void ClearClips()
		{
		}
	}
}
