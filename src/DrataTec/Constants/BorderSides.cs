/*
 * Flags for border sides; All = 15 is all four bits combined.
 */
using System;

namespace DrataTec.Constants
{
	[Flags()]
	public enum BorderSides
	{
		None = 0,
		Left = 1,
		Right = 2,
		Top = 4,
		Bottom = 8,
		All = 15
	}
}
