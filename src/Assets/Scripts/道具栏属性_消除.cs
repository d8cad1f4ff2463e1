/*
 * Toggles clear-item selection in the shared store. A click selects only when nothing is selected
 * and the item count is above zero. Otherwise it deselects and plays the failure sound. While
 * selected, the icon spins 20 degrees per second about z.
 */
using UnityEngine;

public class 道具栏属性_消除 : MonoBehaviour {
    public AudioClip 无法点击音效;
    public AudioClip 点击成功音效;
    void Update() {
        if (GameStatic信息存储.是否选中消除) { transform.Rotate(new Vector3(0, 0, 20 * Time.deltaTime)); } else { transform.Rotate(Vector3.zero); }
    }

    public void 开始旋转() {
        if (GameStatic信息存储.是否选中消除 == false && GameStatic信息存储.当前消除数量 > 0) {
            AudioSource.PlayClipAtPoint(点击成功音效, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
            GameStatic信息存储.是否选中消除 = true;
        } else {
            AudioSource.PlayClipAtPoint(无法点击音效, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
            GameStatic信息存储.是否选中消除 = false;
        }
    }
}
