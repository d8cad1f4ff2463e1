/*
 * Toggles bomb selection in the shared store. A click selects only when no bomb is selected and
 * bombs remain. Otherwise it deselects and plays the failure sound. While selected, the icon spins
 * 20 degrees per second about z.
 */
using UnityEngine;

public class 道具栏属性 : MonoBehaviour {
    public AudioClip 无法点击音效;
    public AudioClip 点击成功音效;
    void Update() {
        if (GameStatic信息存储.是否选中炸弹) { transform.Rotate(new Vector3(0, 0, 20 * Time.deltaTime)); } else { transform.Rotate(Vector3.zero); }
    }

    public void 开始旋转() {
        if (GameStatic信息存储.是否选中炸弹 == false  && GameStatic信息存储.当前炸弹数量 > 0) {
            AudioSource.PlayClipAtPoint(点击成功音效, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
            GameStatic信息存储.是否选中炸弹 = true;
        } else {
            AudioSource.PlayClipAtPoint(无法点击音效, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
            GameStatic信息存储.是否选中炸弹 = false;
        }
    }
}
