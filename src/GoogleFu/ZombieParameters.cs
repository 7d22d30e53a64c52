using System.Collections.Generic;
using UnityEngine;

namespace GoogleFu
{
	public class ZombieParametersRow
	{
		public string _name;
		public float _speed;
		public int _attack;
		public float _health;
		public int _chancetodrop;
		public string _comment;
	}

	public class ZombieParameters : MonoBehaviour
	{
		public List<string> rowNames = new List<string>();
		public List<ZombieParametersRow> Rows = new List<ZombieParametersRow>();

		// An unknown name gives a row of default values, so the callers can read its fields at once.
		public ZombieParametersRow GetRow(string name)
		{
			int index = rowNames.IndexOf(name);
			return index < 0 ? new ZombieParametersRow() : Rows[index];
		}
	}
}
