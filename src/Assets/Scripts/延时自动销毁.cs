/*
 * Parents the notice to Canvass, offset upward by the parent's y divided by 1.6. It grows the
 * notice, holds it 1.5 s, shrinks it, and destroys it 0.3 s later. It then clears UiController's
 * flag so another notice can spawn.
 */
using UnityEngine;
using System.Collections;

public class 延时自动销毁 : MonoBehaviour {

    public GameObject temp;

    void Start()
    {
        transform.parent = GameObject.Find("Canvass").transform;
        GetComponent<RectTransform>().position = transform.parent.transform.position + new Vector3(0, transform.parent.transform.position.y / 1.6f, 0);
        StartCoroutine(显示后销毁());
    }

    IEnumerator 显示后销毁()
    {
        iTween.ScaleTo(gameObject, Vector3.one, 1 * Time.deltaTime);
        yield return new WaitForSeconds(1.5f);
        iTween.ScaleTo(gameObject, Vector3.zero, 0.2f * Time.deltaTime);
        yield return new WaitForSeconds(0.3f);
        Destroy(gameObject);
        UiController.Show更多地图敬请期待 = false;
    }
}
