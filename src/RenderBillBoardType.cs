/// <summary>
/// Billboard rendering modes, normal, horizontal or vertical, numbered zero to two.
/// </summary>
public enum RenderBillBoardType
{
	Normal = 0,
	Horizontal = 1,
	Vertical = 2,
}
