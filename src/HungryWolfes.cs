/*
 * Bare counters; Game's status line prints Hunger and SheepsKilled from them.
 */
using UnityEngine;

public class HungryWolfes : MonoBehaviour
{
	public float Hunger;
	public int SheepsKilled;
	public int SheepCounter;
}
