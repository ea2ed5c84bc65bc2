/*
 * Single-bit flags that combine, so a pressed, hovered mark is Pressed | Hover = 0x03.
 */
using System;

namespace SolsaRel.Specialized.Gradient.GradientSelection.BackendViewInfos
{
	[Flags]
	internal enum StopMarkState
	{
		None = 0x00,
		Pressed = 0x01,
		Hover = 0x02,
	}
}
