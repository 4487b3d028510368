/*
 * Turns four direction keys into a camera-relative move vector and reports joystick start, move
 * and end through the event center. Input comes either from the static ProcessInput, which takes
 * up to four key codes from outside, or from Update polling the keyboard when not on "pc" or in
 * the editor. Both paths add up per-key unit vectors from analogData and hand the total to
 * _ProcessInput. The static inst is the last instance whose Update found a main camera, so
 * ProcessInput does nothing until such an Update has run. inMove, lastPos and lastCameraRight
 * carry state between calls so repeated move events are skipped.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnalogJoystick : MonoBehaviour
{
    /// <summary>
    /// True from the start event until the end event.
    /// </summary>
    bool inMove = false;
    /// <summary>
    /// Raw summed input of the last move sent; it is reset to zero on start so the next non-zero
    /// call differs and sends the first move.
    /// </summary>
    Vector2 lastPos = new Vector2(0,0);
    Vector3 lastCameraRight = new Vector3(0,0,0);

    static AnalogJoystick inst = null;
    /// <summary>
    /// Unit axis per key; opposite keys cancel, so W plus D gives (1,1), which is normalized later.
    /// </summary>
    static Dictionary<KeyCode,Vector2> analogData = new Dictionary<KeyCode,Vector2>(){{KeyCode.W,new Vector2(0,1)},
                                                                              {KeyCode.A,new Vector2(-1,0)},
                                                                              {KeyCode.S,new Vector2(0,-1)},
                                                                              {KeyCode.D,new Vector2(1,0)}};

    /// <summary>
    /// Starts with each of W, A, S, D mapped to itself; ChangeWASD overwrites entries or adds new
    /// ones.
    /// </summary>
    public static Dictionary<KeyCode,KeyCode> KET_SET  = new Dictionary<KeyCode,KeyCode>(){{KeyCode.W,KeyCode.W},
                                                                              {KeyCode.A,KeyCode.A},
                                                                              {KeyCode.S,KeyCode.S},
                                                                              {KeyCode.D,KeyCode.D}};

    public static void ChangeWASD(int key1,int key2)
    {
        KET_SET[(KeyCode)key1] = (KeyCode)key2;
    }

    public static void ProcessInput(int key1,int key2,int key3,int key4)
    {
        Vector2 val = new Vector2(0,0);
        // Zero or negative means the slot is empty.
        if (key1 > 0)
        {
            KeyCode username = (KeyCode)key1;
            Vector2 temp11 = val;
            // A code outside W, A, S, D throws KeyNotFoundException here.
            Vector2 temp22 = analogData[(KeyCode)username];
            val = temp11 + temp22;
        }
        if (key2 > 0)
        {
            KeyCode username2 = (KeyCode)key2;
            Vector2 temp11 = val;
            Vector2 temp22 = analogData[(KeyCode)username2];
            val = temp11 + temp22;
        }
        if (key3 > 0)
        {
            KeyCode username3 = (KeyCode)key3;
            Vector2 temp11 = val;
            Vector2 temp22 = analogData[(KeyCode)username3];
            val = temp11 + temp22;
        }
        if (key4 > 0)
        {
            KeyCode username4 = (KeyCode)key4;
            Vector2 temp11 = val;
            Vector2 temp22 = analogData[(KeyCode)username4];
            val = temp11 + temp22;
        }
        // The sum is discarded if no instance has registered yet.
        if (inst == null)
        {
            return;
        }
        inst._ProcessInput(val);
    }

    /// <summary>
    /// The start call only flips inMove and sends no move, so the first move event arrives on the
    /// next non-zero call.
    /// </summary>
    void _ProcessInput(Vector2 pos)
    {

        Camera cat = DaldarelGlobal.GetMainCamera();
        if (cat == null)
        {
            return;
        }
        if (!inMove)
        {
            if (pos.x != 0 || pos.y != 0)
            {
            inMove = true;
            lastPos = new Vector2(0,0);
            daldarel.EventCenter.AddJoystickStartEvent();
            }
        }
        else
        {
            if (pos.x == 0 && pos.y == 0)
            {
                inMove = false;
                daldarel.EventCenter.AddJoystickEndEvent();
            } 
            else 
            {
                // Skips when both the raw input and the camera's right axis are unchanged, so
                // rotating the camera resends the move.
                if (pos.x == lastPos.x && pos.y == lastPos.y && lastCameraRight == cat.transform.right)
                {
                    return;
                }
                lastPos = pos;
                pos.Normalize();
                Transform ck = cat.transform;
                lastCameraRight = ck.right;
                Vector3 x = lastCameraRight;
                // Cross(right, up) is the camera's flattened forward. With right (1,0,0) and pos
                // (1,1) normalized to (0.707,0.707), the sum is (0.707,0,0.707), which after
                // normalizing and scaling by 5 becomes (3.54,0,3.54).
                Vector3 y = Vector3.Cross(x, Vector3.up) * pos.y;
                x = x * pos.x;
                y = y + x;
                y.Normalize();

                // Every move event has length 5.
                y = y * 5;

                daldarel.EventCenter.AddJoystickMoveEvent(y);

            }
        }
    }

    void Update()
    {
        if (DaldarelGlobal.GetMainCamera() == null)
        {
            return;
        }

        // Registration happens only once a main camera exists.
        inst = this;

        // On pc or in the editor, input must arrive through ProcessInput.
        if (DaldarelGlobal.Platform == "pc" || DaldarelGlobal.InEditor)
        {
            return;
        }
        Vector2 val = new Vector2(0,0);
        // Polls the physical W, A, S, D keys, not the KET_SET targets.
        foreach (KeyCode item in analogData.Keys)
        {
            if (Input.GetKey(item))
            {
                KeyCode username = item;
                Vector2 temp11 = val;
                Vector2 temp22 = analogData[(KeyCode)username];
                val = temp11 + temp22;
            }
        }
        _ProcessInput(val);
    }
}
