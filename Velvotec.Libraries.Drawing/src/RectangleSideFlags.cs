/*
 * Flag and plain enums naming rectangle corners, edges and sides; in each flag enum the single
 * bits are 1, 2, 4 and 8, and All is 15.
 */
using System;
namespace Velvotec.Libraries.Drawing
{
	
	[Flags]
	public enum CornerLocationFlags
	{
		
		None = 0,
		
		TopLeft = 1,
		
		TopRight = 2,
		
		BottomLeft = 4,
		
		BottomRight = 8,
		
		All = 15
	}
	
	public enum RectangleEdgeKind
	{
		
		Top,
		
		Right,
		
		Bottom,
		
		Left
	}
	
	[Flags]
	public enum RectangleSideFlags
	{
		
		None = 0,
		
		Top = 1,
		
		Bottom = 2,
		
		Left = 4,
		
		Right = 8,
		
		All = 15
	}
}
