/*
 * Removes its own game object whenever JunYunDestroy is invoked.
 */
using UnityEngine;

public class 幸运动画消毁控制 : MonoBehaviour {
    public void JunYunDestroy()
    {
        Destroy(gameObject);
    }
}
