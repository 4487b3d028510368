/*
 * Loads the CheckRes scene when clicked, but ignores every click until ani_finish has set the
 * flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class GameLogo : MonoBehaviour {
    private bool m_ani_finish = false;

    void OnMouseDown() {
        if (!m_ani_finish) {
            return;
        }
        Debug.Log("start game");
        SceneManager.LoadScene("CheckRes");
    }

    public void ani_finish() {
        m_ani_finish = true;
    }
}
