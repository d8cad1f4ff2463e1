/*
 * Runs an 8-row by 6-column match-three board of DongWu pieces kept in 行列数组. A first click selects
 * a piece and a click on an orthogonal neighbour swaps the two. When the swap makes three equal
 * types in a row or column, those pieces are destroyed, scored and refilled from above; otherwise
 * the swap is undone. 是否已经消除完 gates input: it is false while a swap, destruction or fall is
 * pending, and it turns true only once the board is full and has no match. Bomb and eliminate
 * items, difficulty, pause and exit share state through GameStatic信息存储.
 */
using UnityEngine;
using System.Collections;

public class GameConrtoller : MonoBehaviour
{
	public AudioClip 点击暂停按钮音效;
	public AudioClip 点击退出音效;
	public AudioClip 点击动物音效;
	public AudioClip 无法切换位置音效;
	public AudioClip 爆炸音效;
	public AudioClip 幸运音效;

	/// <summary>
	/// Indexed [row][column], with rows 0 to 7 running bottom to top and columns 0 to 5. A cell
	/// holds null between destruction and refill.
	/// </summary>
	ArrayList 行列数组 = new ArrayList();
	/// <summary>
	/// GameDianJi判断, 已点击炸弹 and 已点击消除 act only while this is true.
	/// </summary>
	bool 是否已经消除完 =true;
	public DongWu 动物父类;
	public GameObject 动物父类的父类;

	/// <summary>
	/// Created when the first piece is queued by DongWuDestroyAdd, then drained and set back to
	/// null by DongWuDestroyList.
	/// </summary>
	ArrayList DongWuDestroy;
	DongWu DongWu当前选中;
	/// <summary>
	/// Each flag lets its intro animation play at most once.
	/// </summary>
	bool 是否已经实例化添加动物_兔_特效;
	bool 是否已经实例化添加动物_企鹅_特效;
	bool 是否已经实例化添加动物_松鼠_特效;
	bool 是否已经实例化添加动物_大熊猫_特效;
	public GameObject 登场动画_兔;
	public GameObject 登场动画_企鹅;
	public GameObject 登场动画_松鼠;
	public GameObject 登场动画_熊猫;
	int 运气爆棚;
	public GameObject 添加道具动画;
	public GameObject 选中效果;
	GameObject 当前选中效果;
	public GameObject 暂停图标;
	public GameObject 消除后爆炸效果;
	public GameObject 幸运动画;
	public Transform AudioMain;


	// Use this for initialization
	void Start ()
	{
		// A switch set to true mutes its sound: the volume becomes 0, otherwise it is 1.
		GameStatic信息存储.游戏音效音量 = GameStatic信息存储.游戏音效开关 ? 0f : 1f;
		GetComponent<AudioSource> ().volume= GameStatic信息存储.背景音乐开关 ? 0.0f : 1.0f;//在开始游戏场景选择是否要播放音乐
		// Static fields survive scene loads, so each new game resets them here.
		GameStatic信息存储.当前游戏分数 =0;
		GameStatic信息存储.当前炸弹数量 = 0;
		GameStatic信息存储.当前消除数量 =0;
		GameStatic信息存储.本局游戏时间 =0;

			AudioMain = GameObject.Find ("Main Camera").transform;//找到主相机 用来播放声音

		// Sets MaxDongWu数量 before the first pieces spawn.
		游戏难度相应设置 ();		
			//先生成行列数组向量，每一行都各自增加数组
			for (int 当前行 = 0; 当前行 < 8; 当前行++) 
			{
					ArrayList 每行数组列表 = new ArrayList ();
					for (int 当前列 = 0; 当前列 < 6; 当前列++) 
					{
						每行数组列表.Add (生成游戏对象(当前行 , 当前列));
					}
				行列数组.Add (每行数组列表);
			}
			//综上：每一行都是一个数组列表 每行数组列表保存每一列的动物临时物体信息 行列数组是所有的集合
			是否已经消除完 = false;//生成好集合之后标记 暂时假设不能消除
			// The random starting board may already hold matches. This loop clears them and keeps
			// input blocked until none are left.
			StartCoroutine(循环判断是否还有可以消除的());//有可以消除的了 切换到消除状态	
	}
	
	// Update is called once per frame
	void Update ()
	{
	  // Runs every frame so that the type count and item odds follow the score.
	  游戏难度相应设置 ();
	  GameStatic信息存储.本局游戏时间 += Time.deltaTime;//一直刷新游戏时间并统计
		游戏难度_游戏分数_实例化动物特效 ();
	}
	DongWu 生成游戏对象(int 行 ,int 列) //外放一个生成动物动态对象的方法 专门负责生成新对象 并完成初始化赋值 相关联对象之间、
	{
		DongWu 新动物 = GameObject.Instantiate (动物父类) as DongWu;
		新动物.transform.parent = 动物父类的父类.transform;
		新动物.当前行 = 行;
		新动物.当前列 = 列;
		新动物.gameConrtooler = this;//写完这两个成员变量就决定了该类的状态了
		新动物.DongWu初始化 ();
		return 新动物;
	}

	public void GameDianJi判断(DongWu Game对象)//点击生成动物 选中状态后，进入判断状态：消除 || 交换位置
	{
		        if(是否已经消除完)//控制能否继续操作的开关
				{
					if(DongWu当前选中 == null)//如果没有正被选中
					{
						AudioSource.PlayClipAtPoint(点击动物音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
						当前选中效果 = Instantiate(选中效果,Vector3.zero,Quaternion.identity) as GameObject;
						当前选中效果.transform.parent = Game对象.transform;//这两句是控制这个特效物体的背景设置为当前选中的动物背景子物体
						当前选中效果.transform.localPosition = Vector3.zero;
						DongWu当前选中 = Game对象;
					}
					else if(判断是否在移动范围内(DongWu当前选中 , Game对象))//特效生成算是在点击的时候就可以看到效果了
					{     //如果有特效和范围声音产生 那么此时我们可以判断Game对象是不是与当前选中的相邻
						AudioSource.PlayClipAtPoint(点击动物音效,AudioMain.position,GameStatic信息存储.游戏音效音量);//中间不要选另外一个物体

						// Reached only for an orthogonal neighbour. The selection stays set so the
						// coroutine can swap it with Game对象.
						Destroy(当前选中效果.gameObject);//再次点击则没了
						是否已经消除完 = false;//这时进来则标记 状态已经可以消除
						StartCoroutine(延时判断并销毁可消除对象(Game对象));//开启协程 协程方法中再判断是否能消除动物对象
					}
					else//特效生成算是在点击的时候就可以看到效果了
					{// 并且此时如果另一个点击物体在我们的四周 则另一实例对象为true 否则为false则不是相邻 不能进行交换位置
						//触发另外的声音 避免弄混 将特效和动物对象都消除
						AudioSource.PlayClipAtPoint(无法切换位置音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
						// Any piece that is not a neighbour, including the selected piece itself
						// (distance 0), cancels the selection without a swap.
						Destroy(当前选中效果.gameObject);
						是否已经消除完 = true;
						DongWu当前选中 = null;
					}
				}
	}
	IEnumerator 延时判断并销毁可消除对象(DongWu a)// 传递要对比判断是否能够销毁的动物对象 转移的要加入新的动物对象
	{
		// Swapping first lets DongWuJudgeAlike see the board as it would be after the move. The
		// 0.3 s wait lets the tween play.
		DongWu属性交换 (DongWu当前选中,a);//先交换
		
		yield return new WaitForSeconds(0.3f);
		if(DongWuJudgeAlike())//判断待消除动物是否有找到能消除的
		{//如果为真 则把所有两个对象 不管能够消除还是不能消除都写进容器 再触发销毁对象方法
		  DongWuDestroyList();//这个方法才是算销毁对象的方法
		  StartCoroutine( 全程判断向下移动() );
		  StartCoroutine(循环判断是否还有可以消除的());
		  DongWu当前选中 =null;
		}
		else//如果不满足以上条件
		{//再交换回去
			yield return new WaitForSeconds(0.3f);
			// The same call restores both cells, because DongWu属性交换 reads the pieces' current
			// coordinates.
			DongWu属性交换 (DongWu当前选中,a);//两个没有相连的对象要切换回来
			DongWu当前选中 =null;
			是否已经消除完 =true;
		}
	}
	/// <summary>
	/// Repeats the cycle of match, destroy and fall until the board is full and has no match, then
	/// reopens input. Each pass waits 1 s and then waits until no row holds null.
	/// </summary>
	IEnumerator 循环判断是否还有可以消除的()
	{
		是否已经消除完 = false;
		yield return new WaitForSeconds(1.0f);
		foreach(ArrayList 每行数组列表 in 行列数组) while(每行数组列表.Contains(null)) yield return null;//等下落补满再判断
		if(DongWuJudgeAlike ())
		{
			DongWuDestroyList();
			StartCoroutine(全程判断向下移动());
			yield return new WaitForSeconds(0.5f);
			// Each pass ends after starting the next one, so only the last pass sets the gate back
			// to true.
			StartCoroutine(循环判断是否还有可以消除的());
		}
		else
		{
			是否已经消除完 = true;
		}
	}

		/// <summary>
		/// For each queued piece it spawns an explosion, destroys the piece, empties its cell and
		/// adds one point. For example, a row of three and a column of three that share one piece
		/// score 5. A null queue does nothing.
		/// </summary>
		void DongWuDestroyList()//根据是否有相邻的集合 开始遍历这两个容器的内容
		{
			if(DongWuDestroy !=null)//如果是与点击的对象相邻集合则直接满足if
			{
				AudioSource.PlayClipAtPoint(爆炸音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
				
				for(int temp =0 ; temp < DongWuDestroy.Count ; temp++)//遍历自身数组集合，销毁游戏物体
				{
				  DongWu temp2 = DongWuDestroy[temp]as DongWu;
				  GameObject 临时 = Instantiate(消除后爆炸效果)as GameObject;
				  临时.transform.position = temp2.transform.position;
				  // Unity defers Destroy to the end of the frame, so temp2's row and column are
				  // still readable on the next line.
				  Destroy(temp2.gameObject);
				  SetDongWuList( temp2.当前行,temp2.当前列, null);
				  GameStatic信息存储.当前游戏分数 ++;
				}
				StartCoroutine(全程判断向下移动());
				DongWuDestroy =null;
			} 
		}
	/// <summary>
	/// After 0.5 s it scans rows from the top (7) down. Each empty cell is filled by shifting every
	/// piece above it in that column down one row and adding a new piece at row 7. Scanning from
	/// the top keeps every cell above the current row filled, so the shift never reads null.
	/// </summary>
	IEnumerator 全程判断向下移动()//将可消除道具全部消除掉 
	{
		yield return new WaitForSeconds(0.5f);
		for(int Y=7 ; Y > -1 ; Y--)
		{
			bool temps = false;
			for(int X=0 ; X < 6 ; X++)
			{
				//当Y当前行是第一行并且对应值得实例对象得当前行为空 那么此列都将去下面产生对象
				//当Y当前行不是第一行并且对应值得实例对象得当前行为空 
				DongWu temp = GetDongWuList(Y,X);
				if(temp == null)
				{
					temps =true;
					if(Y == 7)//当前所在行是第一行 并且对应值得实例对象得当前行为空 那么此列都将去下面产生对象
					{
						// The int Random.Range excludes its upper bound. With 100, a 1 (bomb) or a
						// 2 (eliminate) each come up once in 99 refills.
						运气爆棚 = Random.Range(1,GameStatic信息存储.道具获得概率);
						if(运气爆棚==1)
						{
							AudioSource.PlayClipAtPoint(幸运音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
							Instantiate(幸运动画);
							GameObject 临时生成的道具 = Instantiate(添加道具动画) as GameObject;
							添加幸运道具脚本 属性 = 临时生成的道具.GetComponent<添加幸运道具脚本>();
							属性.StartPlay(new Vector3(-10.1f,-20.6f,0));
							GameStatic信息存储.当前炸弹数量 ++;
						}
						else if(运气爆棚==2)
						{
							AudioSource.PlayClipAtPoint(幸运音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
							Instantiate(幸运动画);
							GameObject 临时生成的道具 = Instantiate(添加道具动画) as GameObject;
							添加幸运道具脚本 属性 = 临时生成的道具.GetComponent<添加幸运道具脚本>();
							属性.StartPlay(new Vector3(4.0f,-22.0f,0));
							GameStatic信息存储.当前消除数量 ++;
						}
					  // A piece made at row 8 is placed above the board (y = 24.2) and then
					  // renumbered to row 7, so it tweens down into place.
					  DongWu temp3 = 生成游戏对象(8 , X);//那么就在有效范围外（8）产生新的对象 并保存在行列表中
					  temp3.当前行 -=1;
					  temp3.iTweenMouse();
					  SetDongWuList(temp3.当前行 , X , temp3);//这里和他的GameObject 都建立了动画的关系
					}
					else//当前所在行不是第一行
					{
						for(int i=Y+1 ; i < 8 ; i++)//从当前行的下一行开始遍历该列
						{ //其实想让动画移动 唯一的方法就是经过移动方法 那么这个分割的方法是关于 对象的移动方法
						  //目的是为了使得行列数组与游戏物体循环和动画效果
						  //i正在遍历的下一行对象   X 需要更改对象当前列的值为X当前列的值因为是同一列 
							temp = GetDongWuList(i , X);
							// Each piece steps down one row. The cell it leaves is overwritten by
							// the next piece up, and the top cell is overwritten by the new piece.
							temp.当前行 -=1;
							temp.iTweenMouse();
							SetDongWuList(temp.当前行 , X , temp);//以此方式通过行列数组的方式来直接移动每一个可移动的对象
						}
						运气爆棚 = Random.Range (1,GameStatic信息存储.道具获得概率);
						if(运气爆棚==1)
						{
							AudioSource.PlayClipAtPoint(幸运音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
							Instantiate(幸运动画);
							GameObject 临时生成的道具 = Instantiate(添加道具动画) as GameObject;
							添加幸运道具脚本 属性 = 临时生成的道具.GetComponent<添加幸运道具脚本>();
							属性.StartPlay(new Vector3(-10.1f,-20.6f,0));
							GameStatic信息存储.当前炸弹数量++;
						}
						else if(运气爆棚==2)
						{
							AudioSource.PlayClipAtPoint(幸运音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
							Instantiate(幸运动画);
							GameObject 临时生成的道具 = Instantiate(添加道具动画) as GameObject;
							添加幸运道具脚本 属性 = 临时生成的道具.GetComponent<添加幸运道具脚本>();
							属性.StartPlay(new Vector3(4.0f,-22.0f,0));
							GameStatic信息存储.当前消除数量 ++;
						}
					  DongWu temp3 = 生成游戏对象(8 , X);
					  temp3.当前行 -=1;
					  temp3.iTweenMouse();
					  SetDongWuList(temp3.当前行 , X , temp3);
					}
				}
				else
				{
				   temps =false;
				}
			}
			if(temps)
			{
				yield return new WaitForSeconds(0.2f);
			}
		}
	}

	/// <summary>
	/// The first two calls fill DongWuDestroy. Running them again in the return adds nothing,
	/// because DongWuDestroyAdd skips pieces that are already queued.
	/// </summary>
	bool DongWuJudgeAlike()//判断生成之后的所有对象是否
	{
		DongWu判断行 ();
		DongWu判断列 ();
		return DongWu判断行()||DongWu判断列();
	}

	/// <summary>
	/// Triples start at columns 0 to 3, which reaches column 5. A run of four matches as two
	/// overlapping triples.
	/// </summary>
	bool DongWu判断行()//判断行 的方法 找到行之后返回布尔值 并且传递参数给DongWuDestoryAdd
	{
		bool a = false;
		for(int i=0 ; i < 8 ; i++)//遍历行 每行集合存储6列值数组
		{
			for(int j=0;j < 4;j++)//遍历列 来横向判断每行的动物 用j 因为的i 已经定义好 负责找每个集合 遍历的是集合
			{
			   DongWu temp = GetDongWuList(i,j);//当前行，当前列
			   DongWu temp2 = GetDongWuList(i,j+1);//同一行，下一列
			   DongWu temp3 = GetDongWuList(i,j+2);//同一行，多加一列
			   if((temp.当前动物类型  == temp2.当前动物类型)&&(temp2.当前动物类型  == temp3.当前动物类型))
			   {
			     DongWuDestroyAdd(temp);
			     DongWuDestroyAdd(temp2);
			     DongWuDestroyAdd(temp3);//以上是每行的对比  .DongWu当前列 已经不相等了
			     a=true;
			   }
			}

		}
		return a;
	}
	/// <summary>
	/// Here i is the column and j the row. Start rows 0 to 5 reach row 7.
	/// </summary>
	bool DongWu判断列()//判断列 同理
	{
		bool a = false;
		for(int i=0 ; i < 6 ; i++)//遍历列
		{
			for(int j=0;j < 6;j++)//遍历行
			{
				//以下是每列的对比
				DongWu temp = GetDongWuList( j  , i);
				DongWu temp2 = GetDongWuList(j+1 , i);
				DongWu temp3 = GetDongWuList(j+2 , i);
				if((temp.当前动物类型  == temp2.当前动物类型)&&(temp2.当前动物类型  == temp3.当前动物类型))
				{
					DongWuDestroyAdd(temp);
					DongWuDestroyAdd(temp2);
					DongWuDestroyAdd(temp3);//同理
					a=true;
				}
			}
		}
		return a;
	}

	void DongWuDestroyAdd(DongWu a)
	{//创建数组调用地方容器 实现两方法体都写进去 判断是否有重复动物 如果有新的动物就添加到容器中
	//并创建一个方法 在以上过程中调用这个方法
		if(DongWuDestroy == null)
		{
			DongWuDestroy = new ArrayList();
		}
		// Keeps each piece once, so a piece that is shared or found twice is destroyed and scored
		// once.
		if(DongWuDestroy.IndexOf (a) == -1)
		{
			DongWuDestroy.Add(a);
		}
	}
	DongWu GetDongWuList(int DongWu当前行 ,int DongWu当前列)
	{
		ArrayList temps = 行列数组 [DongWu当前行] as ArrayList;//传递的参数是DongWu当前行 和当前列
		return temps[DongWu当前列] as DongWu; //遍历两个数组取到当前列
	}
	void SetDongWuList(int DongWu当前行 ,int DongWu当前列, DongWu a)
	{
		ArrayList temps = 行列数组 [DongWu当前行] as ArrayList;
		temps[DongWu当前列] = a;
	}

	/// <summary>
	/// Writes each piece into the other's cell using the coordinates from before the swap, then
	/// exchanges the coordinates. Swapping the coordinates first would write each piece back into
	/// its own cell.
	/// </summary>
	void DongWu属性交换(DongWu a ,DongWu b)
	{
		SetDongWuList (a.当前行, a.当前列, b);//实现交换状态
		SetDongWuList (b.当前行, b.当前列, a);

		int temp2 = a.当前行;
		a.当前行 = b.当前行;
		b.当前行 = temp2;
		
		temp2 = a.当前列;
		a.当前列 = b.当前列;
		b.当前列 = temp2;

			a.iTweenMouse();
			b.iTweenMouse();
	}

	bool 判断是否在移动范围内(DongWu a ,DongWu b)//相邻一格 return
	{
		// (2,3) and (3,3) give 1, diagonal (2,3) and (3,4) give 2, and the same piece gives 0.
		return Mathf.Abs(a.当前行 - b.当前行)+ Mathf.Abs(a.当前列 - b.当前列)==1;
	}
	/// <summary>
	/// Sets the item odds and the number of types that new pieces draw from, by difficulty and
	/// score. For example, 普通 with a score of 150 gives 6 types and 1-in-199 odds per item. Pieces
	/// already on the board keep their types.
	/// </summary>
	void 游戏难度相应设置()
	{
		switch (GameStatic信息存储.GameNang难度) 
		{
		case GameNang游戏难度.爆爽:
			GameStatic信息存储.道具获得概率 =100;

			if (GameStatic信息存储.当前游戏分数 > 500)
			{
				GameStatic信息存储.MaxDongWu数量=6;
			}
			else if (GameStatic信息存储.当前游戏分数 > 200)
			{
				GameStatic信息存储.MaxDongWu数量=5;
			}
			else
			{
				GameStatic信息存储.MaxDongWu数量=4;
			}
			break;
		case GameNang游戏难度.普通:
			GameStatic信息存储.道具获得概率 =200;

				if (GameStatic信息存储.当前游戏分数 > 500)
				{
					GameStatic信息存储.MaxDongWu数量=8;
				}
				else if (GameStatic信息存储.当前游戏分数 > 200)
				{
					GameStatic信息存储.MaxDongWu数量=7;
				}
				else if (GameStatic信息存储.当前游戏分数 > 100)
				{
					GameStatic信息存储.MaxDongWu数量=6;
				}
				else
				{
					GameStatic信息存储.MaxDongWu数量=5;
				}
			break;
		case GameNang游戏难度.困难:
			GameStatic信息存储.道具获得概率 = 300;
			if (GameStatic信息存储.当前游戏分数 >300)
			{
				GameStatic信息存储.MaxDongWu数量 = 9;
			}
			else if (GameStatic信息存储.当前游戏分数 > 200)
			{
				GameStatic信息存储.MaxDongWu数量 = 8;
			}
			else if (GameStatic信息存储.当前游戏分数 > 100)
			{
				GameStatic信息存储.MaxDongWu数量 = 7;
			}
			else if (GameStatic信息存储.当前游戏分数 > 50)
			{
				GameStatic信息存储.MaxDongWu数量 = 6;
			}
			else
			{
				GameStatic信息存储.MaxDongWu数量 = 5;
			}
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Plays an intro animation and sound once when the type count reaches a new level. The else-if
	/// chain plays at most one per frame.
	/// </summary>
	void 游戏难度_游戏分数_实例化动物特效()
	{
		switch (GameStatic信息存储.GameNang难度) 
		{
			case GameNang游戏难度.爆爽:
				if (GameStatic信息存储.MaxDongWu数量 == 6 && !是否已经实例化添加动物_兔_特效) 
				{
					Instantiate (登场动画_兔);
					AudioSource.PlayClipAtPoint(幸运音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
			  	是否已经实例化添加动物_兔_特效 = true;
				}
				break;
			case GameNang游戏难度.普通:
				if (GameStatic信息存储.MaxDongWu数量 ==6&& !是否已经实例化添加动物_兔_特效) 
				{
					Instantiate(登场动画_兔);
					AudioSource.PlayClipAtPoint(幸运音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
					是否已经实例化添加动物_兔_特效 =true;
				}
				else if(GameStatic信息存储.MaxDongWu数量 ==7&& !是否已经实例化添加动物_企鹅_特效)
				{
					Instantiate(登场动画_企鹅);
					AudioSource.PlayClipAtPoint(幸运音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
					是否已经实例化添加动物_企鹅_特效 = true;
				}
				else if(GameStatic信息存储.MaxDongWu数量 == 8&&!是否已经实例化添加动物_松鼠_特效)
				{
					Instantiate(登场动画_松鼠);
					AudioSource.PlayClipAtPoint(幸运音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
					是否已经实例化添加动物_松鼠_特效 = true;
				}
				break;
			case GameNang游戏难度.困难:
				if (GameStatic信息存储.MaxDongWu数量 ==6 && !是否已经实例化添加动物_兔_特效)
				{
					Instantiate(登场动画_兔);
					AudioSource.PlayClipAtPoint(幸运音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
					是否已经实例化添加动物_兔_特效 = true;
				}
				else if(GameStatic信息存储.MaxDongWu数量 ==7&& !是否已经实例化添加动物_企鹅_特效)
				{
					Instantiate(登场动画_企鹅);
					AudioSource.PlayClipAtPoint(幸运音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
					是否已经实例化添加动物_企鹅_特效 = true;
				}
				else if(GameStatic信息存储.MaxDongWu数量 == 8 && !是否已经实例化添加动物_松鼠_特效)
				{
					Instantiate(登场动画_松鼠);
					AudioSource.PlayClipAtPoint(幸运音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
					是否已经实例化添加动物_松鼠_特效 = true;
				}
				else if(GameStatic信息存储.MaxDongWu数量 == 9 && !是否已经实例化添加动物_大熊猫_特效)
				{
					Instantiate(登场动画_熊猫);
					AudioSource.PlayClipAtPoint(幸运音效,AudioMain.position,GameStatic信息存储.游戏音效音量);
					是否已经实例化添加动物_大熊猫_特效 = true;
				}
				break;
			default:
				break;
		}
	}

//以下是方法类 
	public void 点击退出按钮()
	{
	  AudioSource.PlayClipAtPoint(点击退出音效 , transform.position ,GameStatic信息存储.游戏音效音量);
	  // timeScale and the pause flag are global, so both are reset before the start scene loads.
	  Time.timeScale = 1;
	  GameStatic信息存储.是否在暂停状态 = false;
	  Application.LoadLevel("开始游戏场景");
	}
	
	/// <summary>
	/// Freezes time only after the 0.3 s icon tween, and only if the game is still paused by then.
	/// </summary>
	public void 点击暂停按钮()
	{
		if(GameStatic信息存储.是否在暂停状态) return;
		
		AudioSource.PlayClipAtPoint(点击暂停按钮音效 , AudioMain.position ,GameStatic信息存储.游戏音效音量);
		GameStatic信息存储.是否在暂停状态 = true;
		iTween.ScaleTo(暂停图标 , new Vector3(3,3,1.0f) , 0.3f);
		
		StartCoroutine(暂停按钮延时Stops());
	}
	IEnumerator 暂停按钮延时Stops()
	{
	   yield return new WaitForSeconds(0.3f);
	   if(GameStatic信息存储.是否在暂停状态) Time.timeScale = 0;
	   
	}
	/// <summary>
	/// Spends one bomb and clears a's whole row and column, 8 + 6 - 1 = 13 pieces. The centre is
	/// queued once even though all four loops include it.
	/// </summary>
	public void 已点击炸弹(DongWu a)//DongWu调用方法
	{//消除所在行及所在列的元素并赋给对应的集合当作容器
		if(是否已经消除完)
		{
			GameStatic信息存储.当前炸弹数量 --;
			将一行及一列添加到消毁集合中(a);
			DongWuDestroyList();
			StartCoroutine(全程判断向下移动());
			StartCoroutine(循环判断是否还有可以消除的());
		}

	}
	public void 已点击消除(DongWu a)//DongWu调用方法
	{
	  if(是否已经消除完)//以一个对象为标准来判断是否能执行消除
		{
			GameStatic信息存储.当前消除数量 --;
			判断所有相同的动物并添加到消毁集合中(a);
			DongWuDestroyList ();
			StartCoroutine(全程判断向下移动());
			StartCoroutine (循环判断是否还有可以消除的());
		}
	}
	
	void 将一行及一列添加到消毁集合中(DongWu a)
	{
		for(int i = a.当前行 ; i < 8 ; i++)
		{
		 DongWu temp = GetDongWuList(i , a.当前列);
		 DongWuDestroyAdd (temp);
		}
		for(int i = a.当前行 ; i > -1 ; i--)
		{
			DongWu temp = GetDongWuList(i ,a.当前列);
			DongWuDestroyAdd (temp);
		}
		for(int i = a.当前列 ; i < 6 ; i++)
		{
			DongWu temp = GetDongWuList (a.当前行  , i);
			DongWuDestroyAdd (temp);
		}
		for(int i = a.当前列 ; i > -1 ; i--)
		{
			DongWu temp = GetDongWuList (a.当前行 , i);
			DongWuDestroyAdd (temp);
		}
	}

	/// <summary>
	/// Queues every piece whose type equals a's, including a itself.
	/// </summary>
	void 判断所有相同的动物并添加到消毁集合中(DongWu a)
	{
		for(int i =0 ; i < 8 ; i++)
		{
			for(int j =0 ; j < 6 ; j++)
			{
				DongWu temp = GetDongWuList (i , j);
				if(temp.当前动物类型 == a.当前动物类型)
				{
					DongWuDestroyAdd (temp);
				}
			}
		}
	}
}
