using UnityEngine;

public class 暂停按钮 : MonoBehaviour {
    void OnMouseDown() {
        Time.timeScale = 1;
        GameStatic信息存储.是否在暂停状态 = false;
        iTween.ScaleTo(gameObject, new Vector3(0,0,0),0.3f);
    }
}
