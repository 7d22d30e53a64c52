using System.Collections.Generic;
using UnityEngine;

namespace GoogleFu
{
	public class ShieldParametersRow
	{
		public string _name;
		public float _healthmin;
		public float _healthmax;
		public int _levelsmax;
		public int _unlocklevel;
		public int _upgradecoin;
		public int _unlockprice;
	}

	public class ShieldParameters : MonoBehaviour
	{
		public List<string> rowNames = new List<string>();
		public List<ShieldParametersRow> Rows = new List<ShieldParametersRow>();

		// An unknown name gives a row of default values, so the callers can read its fields at once.
		public ShieldParametersRow GetRow(string name)
		{
			int index = rowNames.IndexOf(name);
			return index < 0 ? new ShieldParametersRow() : Rows[index];
		}
	}
}
