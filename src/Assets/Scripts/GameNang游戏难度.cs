/*
 * Three difficulty levels; the menu stores the chosen one statically before loading the first
 * level.
 */
using UnityEngine;

public enum GameNang游戏难度 { 爆爽, 普通, 困难 };
