/*
 * Singleton with static setters. Show toggles the up and down nodes together, and Direction sets
 * the direction node's local Z rotation to the negated value in degrees. Start hides both nodes.
 */
using UnityEngine;

namespace daldarel
{
	public class SuduxianEffect : global::Misc.SingletonComponent<SuduxianEffect>
	{
		[SerializeField]
		private Transform DirectionNode;

		[SerializeField]
		private GameObject UpNode;

		[SerializeField]
		private GameObject DownNode;

		public static bool Show
		{
			set
			{
				Instance.UpNode.SetActive(value);
				Instance.DownNode.SetActive(value);
			}
		}

		static public float Direction
		{
			set
			{
				Instance.DirectionNode.localRotation = Quaternion.Euler(0, 0, -value);
			}
		}

		void Start()
		{
			Show = false;
		}
	}
}
