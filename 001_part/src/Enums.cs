/*
 * Declares serializable enums with explicit integer values. Unity stores enum fields as their
 * numbers, so changing or reordering a value changes what settings already saved in scenes or
 * prefabs resolve to.
 */
using System;

[Serializable]
public enum AAMode {
	FXAA2 = 0,
	FXAA3Console = 1,
	FXAA1PresetA = 2,
	FXAA1PresetB = 3,
	NFAA = 4,
	SSAA = 5,
	DLAA = 6,
}

[Serializable]
public enum BloomScreenBlendMode {
	Screen = 0,
	Add = 1,
}

[Serializable]
public enum BokehDestination {
	/// <summary>
	/// Numbering starts at 1, and BackgroundAndForeground is 3, the sum of the other two values.
	/// </summary>
	Background = 1,
	Foreground = 2,
	BackgroundAndForeground = 3,
}

[Serializable]
public enum ColorCorrectionMode {
	Simple = 0,
	Advanced = 1,
}

[Serializable]
public enum ConstraintAxis {
	X = 0,
	Y = 1,
	Z = 2,
}

[Serializable]
public enum ControlState {
	WaitingForFirstTouch = 0,
	WaitingForSecondTouch = 1,
	MovingCharacter = 2,
	WaitingForMovement = 3,
	ZoomingCamera = 4,
	RotatingCamera = 5,
	WaitingForNoFingers = 6,
}

[Serializable]
public enum Dof34QualitySetting {
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}

[Serializable]
public enum DofBlurriness {
	/// <summary>
	/// The values 1, 2 and 4 skip 3, so casting 3 to this type gives an unnamed value.
	/// </summary>
	Low = 1,
	High = 2,
	VeryHigh = 4,
}

[Serializable]
public enum DofResolution {
	/// <summary>
	/// Starts at 2 rather than 0, so default(DofResolution) is not a named member.
	/// </summary>
	High = 2,
	Medium = 3,
	Low = 4,
}

[Serializable]
public enum EdgeDetectMode {
	Thin = 0,
	Thick = 1,
}

[Serializable]
public enum GUIComponent {
	Health = 0,
	Bullet = 1,
	Clip = 2,
	Init = 3,
}

[Serializable]
public enum HDRBloomMode {
	Auto = 0,
	On = 1,
	Off = 2,
}

[Serializable]
public enum LensflareStyle34 {
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}

[Serializable]
public enum RotateC {
	Classic = 0,
	Accelerometer = 1,
	gyroscope = 2,
}

[Serializable]
public enum ShaftsScreenBlendMode {
	Screen = 0,
	Add = 1,
}

[Serializable]
public enum SunShaftsResolution {
	Low = 0,
	Normal = 1,
	High = 2,
}

[Serializable]
public enum TweakMode34 {
	Basic = 0,
	Complex = 1,
}
