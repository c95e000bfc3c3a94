/*
 * Defines five serializable AI mood values, numbered zero to four.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum AiFeels {
	neutral = 0, 
	excited = 1,
	aggresive = 2,
	careful = 3,
	safe = 4
}
