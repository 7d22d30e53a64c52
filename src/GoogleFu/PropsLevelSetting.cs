/*
 * Pairs rowNames with Rows by position, so rowNames[i] names Rows[i]; every row field is a string.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GoogleFu
{
	public class PropsLevelSettingRow
	{
		public string _NUMOFRTPROPS;
		public string _TYPEOFRTPROPS;
		public string _PROPSBAGCAPACITY;
	}

	public class PropsLevelSetting : MonoBehaviour
	{
		public List<string> rowNames = new List<string>();
		public List<PropsLevelSettingRow> Rows = new List<PropsLevelSettingRow>();
	}
}
