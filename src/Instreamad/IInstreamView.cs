/*
 * Declares the C# side of a Java in-stream ad view interface, so managed code can drive that view
 * and attach listeners to it through Java interop. Each member's Register attribute gives the Java
 * method name, its JNI signature and a handler name on the invoker type named in the
 * interface-level attribute, and calls reach Java by matching these strings. A rename or signature
 * change on the Java side must therefore be matched here. RegisterOverlays and SetInstreamAds pass
 * a java.util.List whose JNI signature carries no element type, so only the C# IList declarations
 * say that the elements are View or InstreamAd. Each listener is attached by a Set method that
 * takes one listener object and is detached by a Remove method that takes no argument. Java getter
 * and setter pairs appear as C# properties, while play, pause, stop, mute and similar calls stay
 * plain void methods with no parameters.
 */
using Android.Runtime;
using System.Collections.Generic;
using Java.Interop;
using Android.Views;

namespace Galvorio.Torrelio.Ads.Instreamad
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']"
	[Register ("com/galvorio/torrelio/ads/instreamad/IInstreamView", "", "Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker")]
	public partial interface IInstreamView : IJavaObject, IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void Destroy ();

		/// <summary>
		/// Joins the Java methods getCallToActionView and setCallToActionView into one C# property.
		/// Each accessor keeps its own Register attribute because Java sees two separate methods.
		/// The getter's signature ()Landroid/view/View; returns an Android View, and the setter's
		/// (Landroid/view/View;)V takes one View and returns nothing. Changing either accessor
		/// means keeping its name, signature and handler string in step with the Java method it
		/// maps to.
		/// </summary>
		global::Android.Views.View CallToActionView {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='getCallToActionView' and count(parameter)=0]"
			[Register ("getCallToActionView", "()Landroid/view/View;", "GetGetCallToActionViewHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='setCallToActionView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[Register ("setCallToActionView", "(Landroid/view/View;)V", "GetSetCallToActionView_Landroid_view_View_Handler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
			set;
		}

		/// <summary>
		/// Read-only because only isPlaying is mapped, with no matching setter, so playback state
		/// is read here and changed through the separate Play, Pause and Stop methods. The Z in the
		/// signature ()Z is the JNI code for a Java boolean, which is why the property type is
		/// bool.
		/// </summary>
		bool IsPlaying {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='isPlaying' and count(parameter)=0]"
			[Register ("isPlaying", "()Z", "GetIsPlayingHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='mute' and count(parameter)=0]"
		[Register ("mute", "()V", "GetMuteHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void Mute ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='onClose' and count(parameter)=0]"
		[Register ("onClose", "()V", "GetOnCloseHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void OnClose ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "GetPauseHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void Pause ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='play' and count(parameter)=0]"
		[Register ("play", "()V", "GetPlayHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void Play ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='registerOverlays' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;android.view.View&gt;']]"
		[Register ("registerOverlays", "(Ljava/util/List;)V", "GetRegisterOverlays_Ljava_util_List_Handler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void RegisterOverlays (IList<Android.Views.View> p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='removeInstreamMediaChangeListener' and count(parameter)=0]"
		[Register ("removeInstreamMediaChangeListener", "()V", "GetRemoveInstreamMediaChangeListenerHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void RemoveInstreamMediaChangeListener ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='removeInstreamMediaStateListener' and count(parameter)=0]"
		[Register ("removeInstreamMediaStateListener", "()V", "GetRemoveInstreamMediaStateListenerHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void RemoveInstreamMediaStateListener ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='removeMediaMuteListener' and count(parameter)=0]"
		[Register ("removeMediaMuteListener", "()V", "GetRemoveMediaMuteListenerHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void RemoveMediaMuteListener ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='setInstreamAds' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.galvorio.torrelio.ads.instreamad.InstreamAd&gt;']]"
		[Register ("setInstreamAds", "(Ljava/util/List;)V", "GetSetInstreamAds_Ljava_util_List_Handler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void SetInstreamAds (IList<InstreamAd> p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='setInstreamMediaChangeListener' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.ads.instreamad.InstreamMediaChangeListener']]"
		[Register ("setInstreamMediaChangeListener", "(Lcom/galvorio/torrelio/ads/instreamad/InstreamMediaChangeListener;)V", "GetSetInstreamMediaChangeListener_Lcom_galvorio_torrelio_ads_instreamad_InstreamMediaChangeListener_Handler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void SetInstreamMediaChangeListener (IInstreamMediaChangeListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='setInstreamMediaStateListener' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.ads.instreamad.InstreamMediaStateListener']]"
		[Register ("setInstreamMediaStateListener", "(Lcom/galvorio/torrelio/ads/instreamad/InstreamMediaStateListener;)V", "GetSetInstreamMediaStateListener_Lcom_galvorio_torrelio_ads_instreamad_InstreamMediaStateListener_Handler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void SetInstreamMediaStateListener (IInstreamMediaStateListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='setMediaMuteListener' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.ads.MediaMuteListener']]"
		[Register ("setMediaMuteListener", "(Lcom/galvorio/torrelio/ads/MediaMuteListener;)V", "GetSetMediaMuteListener_Lcom_galvorio_torrelio_ads_MediaMuteListener_Handler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void SetMediaMuteListener (IMediaMuteListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='setOnInstreamAdClickListener' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.ads.instreamad.InstreamView.OnInstreamAdClickListener']]"
		[Register ("setOnInstreamAdClickListener", "(Lcom/galvorio/torrelio/ads/instreamad/InstreamView$OnInstreamAdClickListener;)V", "GetSetOnInstreamAdClickListener_Lcom_galvorio_torrelio_ads_instreamad_InstreamView_OnInstreamAdClickListener_Handler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void SetOnInstreamAdClickListener (InstreamView.IOnInstreamAdClickListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void Stop ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='IInstreamView']/method[@name='unmute' and count(parameter)=0]"
		[Register ("unmute", "()V", "GetUnmuteHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamViewInvoker, Galvorio.Torrelio.AdsInstream")]
		void Unmute ();

	}
}
