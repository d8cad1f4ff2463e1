/*
 * Static values shared by all scripts and kept across scenes: audio, pause and item flags, item
 * counts, difficulty, type count, score and play time.
 */
using UnityEngine;

public static class GameStatic信息存储 
{
	public static float 背景音量;
	public static float 游戏音效音量;
	public static float 本局游戏时间;
	public static int 道具获得概率 = 10;

	public static bool 背景音乐开关;
	public static bool 游戏音效开关;
	public static bool 是否选中炸弹;
	public static bool 是否选中消除;
	public static bool 是否在暂停状态;

	public static int 当前炸弹数量;
	public static int 当前消除数量;

	public static GameNang游戏难度 GameNang难度;
	public static int MaxDongWu数量;
	public static int 当前游戏分数;

}
