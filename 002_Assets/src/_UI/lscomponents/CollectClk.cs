/*
 * Makes a button report its object's instance ID to the AggregateClk on root when clicked, so root
 * holds the ID of the last clicked button; without a root, a click does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace daldarel.ui
{
    public class CollectClk : MonoBehaviour
    {
        public GameObject root;

        Button btn;
        int inst_id;

        void Start()
        {
            inst_id = gameObject.GetInstanceID();
            btn = GetComponent<Button>();
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() => OnClick());
        }

        void OnClick()
        {
            if (root == null)
            {
                return;
            }
            root.GetComponent<AggregateClk>().inst_id = inst_id;
        }

    }
}
