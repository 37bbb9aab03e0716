/*
 * An empty marker attribute named Preserve, applied to LinkerPreserve, that carries no data.
 */
using System;

namespace ValvoZo.Droid
{
	public class PreserveAttribute : Attribute
	{
		public PreserveAttribute() { }
	}
}
