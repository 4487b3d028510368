/*
 * Swaps an intact model for a breakable one on demand. In Awake each group shows Complete, hides
 * Destructable and registers its GameObject once in the shared static list; OnDestroy removes it.
 * EnableDestruction finds a group by instance ID, turns off its collider, hides Complete and
 * starts the pieces breaking apart from the given point.
 */
using UnityEngine;
using System.Collections.Generic;

namespace daldarel
{
    public class DestructableGroup : MonoBehaviour {

        public static List<GameObject> allObjs = new List<GameObject>();

        public GameObject Complete;
        public GameObject Destructable;

        void Awake()
        {
            if (Complete != null)
            {
                Complete.SetActive(true);
            }
            if (Destructable != null)
            {
                Destructable.SetActive(false);
            }
            // The linear scan keeps the list free of duplicate entries for the same GameObject.
            bool exist = false;
            for (int i = 0; i < allObjs.Count; ++i)
            {
                if (allObjs[i] == gameObject)
                {
                    exist = true;
                    break;
                }
            }
            if (!exist)
            {
                allObjs.Add(gameObject);
            }
        }

        void OnDestroy()
        {
            for (int i = allObjs.Count - 1; i >= 0; --i)
            {
                if (allObjs[i] == gameObject)
                {
                    allObjs.RemoveAt(i);
                    break;
                }
            }
        }

        void DoEnableDestruction(Vector3 pos)
        {
            GetComponent<Collider>().enabled = false;
            if (Complete != null)
            {
                Complete.SetActive(false);
            }
            if (Destructable != null)
            {
                Destructable.SetActive(true);
                Destructable.GetComponent<DestructableObject>().BeginDestruction(pos);
            }
        }

        /// <summary>
        /// instID must be the GameObject's instance ID, since the list holds GameObjects rather
        /// than components. An unknown ID does nothing.
        /// </summary>
        public static void EnableDestruction(int instID, Vector3 pos)
        {
            for (int i = allObjs.Count - 1; i >= 0; --i)
            {
                if (allObjs[i].GetInstanceID() == instID)
                {
                    allObjs[i].GetComponent<DestructableGroup>().DoEnableDestruction(pos);
                    break;
                }
            }
        }
    }
}
