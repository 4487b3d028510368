/*
 * Drives a loading screen made of a progress bar, an effect marker that slides between a start
 * anchor and an end anchor, and a title and content text pair. Start caches every child reference
 * and then sets _init, and SetProgress ignores calls until that has happened. A non-instant update
 * animates one percent per frame in a coroutine. Each new call stops the running coroutine and
 * snaps to the previous target first, so the bar never lags behind an earlier request.
 */
using Game.UI.UIComponent;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace daldarel.res
{
   public class ResProgress : MonoBehaviour
   {
      RectTransform ali;
      RectTransform startPoint;
      RectTransform endPoint;
      Text msgTitle;
      Text msgContent;

      float startX;
      float totalLength;
      float targetX;
      float targetY;

      GameObject progressBarGo;
      KProgressBar progressBar;

      int currentProgress;
      int targetProgress;

      IEnumerator _routine;

      void Start()
      {
         var tr = transform;
         progressBarGo = tr.Find("Panel/ProgressBar_lol").gameObject;
         progressBar = tr.Find("Panel/ProgressBar_lol").GetComponent<KProgressBar>();
         ali = tr.Find("Panel/Container_LoadingEffect").GetComponent<RectTransform>();
         targetY = ali.anchoredPosition.y;
         startPoint = tr.Find("Panel/Container_Start").GetComponent<RectTransform>();
         startX = startPoint.anchoredPosition.x;
         endPoint = tr.Find("Panel/Container_End").GetComponent<RectTransform>();
         msgTitle = tr.Find("Panel/MsgTitle").GetComponent<Text>();
         msgContent = tr.Find("Panel/MsgContent").GetComponent<Text>();

         // Horizontal distance the marker travels from 0 to 100 percent; for example, a start x of
         // -200 and an end x of 200 give 400.
         totalLength = endPoint.anchoredPosition.x - startX;
         currentProgress = 0;
         targetProgress = 0;
         _init = true;
      }

      private void OnDestroy()
      {
         StopAllCoroutines();
      }

      bool _init = false;

      public void SetProgress(int target, bool instant = false)
      {
         if (!_init)
         {
            return;
         }

         if (!progressBarGo.activeSelf)
         {
            progressBarGo.SetActive(true);
         }
         StopAllCoroutines();

         if (instant)
         {
            currentProgress = target;
            targetProgress = target;
            _SetProgress(target);
            return;
         }

         // Jump to the last requested value before animating, because StopAllCoroutines may have
         // cut the previous animation short.
         _SetProgress(targetProgress);
         currentProgress = targetProgress;
         targetProgress = target;
         _routine = SetProgressRoutine(this, currentProgress, targetProgress);
         StartCoroutine(_routine);
      }

      public void _SetProgress(int progress)
      {
         progressBar.Percent = progress;
         // Maps 0 to 100 onto the start-to-end span and keeps the marker's original y; with startX
         // -200 and totalLength 400, progress 25 puts it at x = -100.
         targetX = totalLength * (progress / 100f) + startX;
         ali.anchoredPosition = new Vector2(targetX, targetY);
      }

      IEnumerator SetProgressRoutine(ResProgress rp, int cur, int tar)
      {
         int current = cur;
         // Steps one unit per frame toward tar, so going from 30 to 50 takes 20 frames; the final
         // call lands exactly on tar, and it also covers the case cur == tar.
         int delta = (cur > tar) ? -1 : 1;
         while (current != tar)
         {
            rp._SetProgress(current);
            current += delta;
            yield return null;
         }

         rp._SetProgress(tar);
      }

      public void SetTipsContent(string title, string content)
      {
         msgTitle.text = title;
         msgContent.text = content;
      }

      public void ApplyFont(UnityEngine.Font font)
      {
         msgTitle.font = font;
         msgContent.font = font;
      }

      public void SetEnable(bool enable)
      {
         gameObject.SetActive(enable);
      }
   }
}
