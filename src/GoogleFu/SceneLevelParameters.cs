/*
 * Holds rows of eleven fields (strings, ints and floats) beside a name list matched to them by
 * position, so rowNames[i] names Rows[i] and both lists must grow together.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GoogleFu
{
	public class SceneLevelParametersRow
	{
		public string _name;
		public int _waves;
		public int _unitsperwave;
		public int _totalzombies;
		public float _timebetweenwaves;
		public float _timebetweeneachzombie;
		public string _zombies;
		public int _playerspawnpoint;
		public string _zombiesspawnpoints;
		public int _reward;
		public string _scenes;
	}

	public class SceneLevelParameters : MonoBehaviour
	{
		public List<string> rowNames = new List<string>();
		public List<SceneLevelParametersRow> Rows = new List<SceneLevelParametersRow>();
	}
}
