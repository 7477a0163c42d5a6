/*
 * Declares five serializable enums of image-effect options: TweakMode34, HDR bloom, anti-aliasing,
 * lens flare style and bloom blend mode. The file defines only values and no behaviour.
 */
using System;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	[Serializable]
	public enum TweakMode34
	{
		Basic,
		Complex
	}

	[Serializable]
	public enum HDRBloomMode
	{
		Auto,
		On,
		Off
	}

	[Serializable]
	public enum AAMode
	{
		FXAA2,
		FXAA3Console,
		FXAA1PresetA,
		FXAA1PresetB,
		NFAA,
		SSAA,
		DLAA
	}

	[Serializable]
	public enum LensflareStyle34
	{
		Ghosting,
		Anamorphic,
		Combined
	}

	[Serializable]
	public enum BloomScreenBlendMode
	{
		Screen,
		Add
	}
}
