/*
 * Once at start, scales local x and y by the screen size relative to 960x640, so 1920x1080 doubles
 * x and multiplies y by 1.6875. It then disables itself.
 */
using UnityEngine;

public class AlignToScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // 960x640 是策划用来做图的尺寸，为了使用原始图片，不进行resize，需要当前
        // solution与原始solution的比例，然后拉升素材，以使素材满屏
        float ratx = (float)Screen.width/960f;
        float raty = (float)Screen.height/640f;
	
        Vector3 scale = this.transform.localScale;
        scale.x *= ratx;
        scale.y *= raty;
        this.transform.localScale = scale;
        this.enabled = false;
	}
}
