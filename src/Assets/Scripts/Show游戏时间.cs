using UnityEngine;
using UnityEngine.UI;

public class Show游戏时间 : MonoBehaviour 
{

	// Update is called once per frame
	void Update () 
	{
	     // Format "0" rounds to whole seconds: 12.6 shows as 13秒.
	     GetComponent<Text>().text = GameStatic信息存储.本局游戏时间.ToString ("0" ) +"秒";//toString（）没有 ToString( 数值 ) 不能保留一位小数了
	}
}
