/*
 * Holds rows that carry no fields and no row names, so only the row count has meaning.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GoogleFu
{
	public class PropsAttributesRow
	{
	}

	public class PropsAttributes : MonoBehaviour
	{
		public List<PropsAttributesRow> Rows = new List<PropsAttributesRow>();
	}
}
