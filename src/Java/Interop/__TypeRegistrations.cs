/*
 * Tells the Android runtime which managed type wraps a Java class in four packages.
 * RegisterPackages passes the package prefixes and a parallel array of lookup delegates; the
 * delegate at each index serves the prefix at the same index, so the two arrays must stay in the
 * same order. Each lookup builds its package's table of 'java/Name:Managed.Name' entries on first
 * use and hands it to Lookup, which turns the managed name into a Type.
 */
using System;
using Android.Runtime;

namespace Java.Interop {

	internal class __TypeRegistrations {

		/// <summary>
		/// Each table stays null until its package is first queried and is then kept for later
		/// lookups.
		/// </summary>
		static string[] package_com_galvorio_torrelio_ads_mappings;
		static string[] package_com_galvorio_torrelio_ads_instreamad_mappings;
		static string[] package_com_galvorio_openalliance_ad_beans_inner_mappings;
		static string[] package_com_galvorio_openalliance_ad_views_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
						"com/galvorio/torrelio/ads",
						"com/galvorio/torrelio/ads/instreamad",
						"com/galvorio/openalliance/ad/beans/inner",
						"com/galvorio/openalliance/ad/views",
					},
					new Converter<string, Type>[]{
						new Converter<string, Type>(lookup_com_galvorio_torrelio_ads_package), 
						new Converter<string, Type>(lookup_com_galvorio_torrelio_ads_instreamad_package), 
						new Converter<string, Type>(lookup_com_galvorio_openalliance_ad_beans_inner_package), 
						new Converter<string, Type>(lookup_com_galvorio_openalliance_ad_views_package)
					}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// A null result means javaType is not listed in mappings; it is passed on unchanged so
			// the caller can fall back.
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null){
				return null;
			}
			// A name without an assembly qualifier is searched only in the calling assembly and
			// mscorlib; Type.GetType returns null if it is not found there.
			return Type.GetType (type);
		}

		static Type lookup_com_galvorio_torrelio_ads_package (string klass) {
			// The left side of each entry is the JNI class name and the right side the managed
			// name; for example, com/galvorio/torrelio/ads/eu resolves to
			// Galvorio.Torrelio.Ads.AdCodeProvider.
			if (package_com_galvorio_torrelio_ads_mappings == null)
				package_com_galvorio_torrelio_ads_mappings = new string[]{
					"com/galvorio/torrelio/ads/eu:Galvorio.Torrelio.Ads.AdCodeProvider",
					"com/galvorio/torrelio/ads/iw:Galvorio.Torrelio.Ads.AdCallbackBridge",
					"com/galvorio/torrelio/ads/ix:Galvorio.Torrelio.Ads.AdHolder",
				};
			return Lookup (package_com_galvorio_torrelio_ads_mappings, klass);
		}
		static Type lookup_com_galvorio_torrelio_ads_instreamad_package (string klass) {
			// The nested Java class InstreamAdLoader$Builder is listed with the managed name
			// InstreamAdLoader/Builder.
			if (package_com_galvorio_torrelio_ads_instreamad_mappings == null)
				package_com_galvorio_torrelio_ads_instreamad_mappings = new string[]{
					"com/galvorio/torrelio/ads/instreamad/InstreamAd:Galvorio.Torrelio.Ads.Instreamad.InstreamAd",
					"com/galvorio/torrelio/ads/instreamad/InstreamAdLoader:Galvorio.Torrelio.Ads.Instreamad.InstreamAdLoader",
					"com/galvorio/torrelio/ads/instreamad/InstreamAdLoader$Builder:Galvorio.Torrelio.Ads.Instreamad.InstreamAdLoader/Builder",
					"com/galvorio/torrelio/ads/instreamad/InstreamView:Galvorio.Torrelio.Ads.Instreamad.InstreamView",
				};
			return Lookup (package_com_galvorio_torrelio_ads_instreamad_mappings, klass);
		}
		static Type lookup_com_galvorio_openalliance_ad_beans_inner_package (string klass) {
			// Holds a single entry, so any other class in this package looks up as null.
			if (package_com_galvorio_openalliance_ad_beans_inner_mappings == null)
				package_com_galvorio_openalliance_ad_beans_inner_mappings = new string[]{
					"com/galvorio/openalliance/ad/beans/inner/PlacementAdReqParam:Galvorio.Openalliance.Ad.Beans.Inner.PlacementAdReqParam",
				};
			return Lookup (package_com_galvorio_openalliance_ad_beans_inner_mappings, klass);
		}
		static Type lookup_com_galvorio_openalliance_ad_views_package (string klass) {
			// Four view classes, each mapped to a managed type of the same simple name.
			if (package_com_galvorio_openalliance_ad_views_mappings == null)
				package_com_galvorio_openalliance_ad_views_mappings = new string[]{
					"com/galvorio/openalliance/ad/views/PlacementImageView:Galvorio.Openalliance.Ad.Views.PlacementImageView",
					"com/galvorio/openalliance/ad/views/PlacementMediaView:Galvorio.Openalliance.Ad.Views.PlacementMediaView",
					"com/galvorio/openalliance/ad/views/PlacementVideoView:Galvorio.Openalliance.Ad.Views.PlacementVideoView",
					"com/galvorio/openalliance/ad/views/PPSPlacementView:Galvorio.Openalliance.Ad.Views.PPSPlacementView",
				};
			return Lookup (package_com_galvorio_openalliance_ad_views_mappings, klass);
		}
	}
}
