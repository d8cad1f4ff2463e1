using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class 得分显示 : MonoBehaviour {

    public AudioClip 加分音效;

    private int temp = 0;
    private bool Bool = true;

    void Update() {
        if (temp < GameStatic信息存储.当前游戏分数 && Bool) {
            StartCoroutine(JiFen());
            Bool = false;
        }
    }

    IEnumerator JiFen() {
        if (temp < GameStatic信息存储.当前游戏分数) {
            GetComponent<Text>().text = (++temp).ToString();
            AudioSource.PlayClipAtPoint(加分音效, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
            yield return new WaitForSeconds(0.1f);
            StartCoroutine(JiFen());
        } else { Bool = true; }
    }       
}
