/*
 * Holds rows with no fields and no row names, so only the number of rows carries data.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GoogleFu
{
	public class PropsParametersRow
	{
	}

	public class PropsParameters : MonoBehaviour
	{
		public List<PropsParametersRow> Rows = new List<PropsParametersRow>();
	}
}
