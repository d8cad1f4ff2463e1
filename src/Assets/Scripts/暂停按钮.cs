/*
 * A click restores time scale 1, clears the pause flag and shrinks this object.
 */
using UnityEngine;

public class 暂停按钮 : MonoBehaviour {
    void OnMouseDown() {
        Time.timeScale = 1;
        GameStatic信息存储.是否在暂停状态 = false;
        iTween.ScaleTo(gameObject, Vector3.zero,0.3f);
    }
}
