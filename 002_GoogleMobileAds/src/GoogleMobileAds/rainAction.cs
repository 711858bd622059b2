/*
 * Declares shared enums for weapon setup and ad placement, and two interfaces that describe banner
 * and interstitial ad clients. Nothing here holds state or logic: implementing classes supply all
 * behavior, and the interfaces only fix the method shapes those clients must expose.
 */
using UnityEngine;

/// <summary>
/// Each enum member has an explicit value, so reordering members keeps the integer each name maps
/// to.
/// </summary>
public enum Auto
{
	Full = 0,
	Semi = 1
}

public enum BulletHoleSystem
{
	Tag = 0,
	Material = 1,
	Physic_Material = 2
}

public enum DamageType
{
	Direct = 0,
	Explosion = 1
}

public enum ProjectileType
{
	Standard = 0,
	Seeker = 1,
	ClusterBomb = 2
}

public enum WeaponType
{
	Projectile = 0,
	Raycast = 1,
	Beam = 2
}



namespace GoogleMobileAds
{
	namespace Api
	{
		public enum AdPosition
		{
			Top = 0,
			Bottom = 1
		}
	}
}

namespace GoogleMobileAds
{
	namespace Api
	{
		public enum Gender
		{
			Unknown = 0,
			Male = 1,
			Female = 2
		}
	}
}

namespace GoogleMobileAds
{
	namespace Common
	{
		/// <summary>
		/// With no access modifier, this interface is internal to its assembly.
		/// </summary>
		interface IGoogleMobileAdsBannerClient
		{
			void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, GoogleMobileAds.Api.AdPosition position);
			void LoadAd(GoogleMobileAds.Api.AdRequest request);
			void ShowBannerView();
			void HideBannerView();
			void DestroyBannerView();
		}
	}
}

namespace GoogleMobileAds
{
	namespace Common
	{
		interface IGoogleMobileAdsInterstitialClient
		{
			void CreateInterstitialAd(string adUnitId);
			void LoadAd(GoogleMobileAds.Api.AdRequest request);
			bool IsLoaded();
			void ShowInterstitial();
			void DestroyInterstitial();
		}
	}
}

namespace Poly2Tri
{
	public enum TriangulationMode
	{
		Unconstrained = 0,
		Constrained = 1,
		Polygon = 2
	}
}

namespace Poly2Tri
{
	public enum Orientation
	{
		CW = 0,
		CCW = 1,
		Collinear = 2
	}
}

namespace Poly2Tri
{
	public enum TriangulationAlgorithm
	{
		DTSweep = 0
	}
}
