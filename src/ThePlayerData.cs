/*
 * Plain public-field holder for a money list and a maximum level.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
 
public class ThePlayerData {
	public List <int> LIST_PLAYER_MONEY = new List<int>();
	public int MAX_CURRENT_PLAYER_LEVEL;
}
