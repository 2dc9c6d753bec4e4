/*
 * Declares shared enums for tween direction, enable and disable conditions, UI event triggers,
 * screen alignment and touch regions, plus a struct holding an index, distance and name.
 */
using UnityEngine;
namespace AnimationOrTween
{
	/// <summary>
	/// Reverse and Forward are signed opposites, and Toggle is zero.
	/// </summary>
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1
	}

	/// <summary>
	/// The signs match Direction: -1 means after reverse, 1 means after forward, 0 means never.
	/// </summary>
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1
	}

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1
	}

	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse
	}
}
public enum Alignment
{
	None = 0,
	LeftTop = 1,
	RightTop = 2,
	LeftBot = 3,
	RightBot = 4,
	MiddleTop = 5,
	MiddleBot = 6
}
public enum TouchPosition
{
	Top = 0,
	Middle = 1,
	Bottom = 2,
	TopLeft = 3,
	TopRight = 4,
	MiddleLeft = 5,
	MiddleRight = 6,
	BottomLeft = 7,
	BottomRight = 8
}
internal struct casthit
{
	public int index;

	public float distance;

	public string name;
}
