using Android.Runtime;

namespace Galvorio.Torrelio.Ads.Instreamad
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamMediaStateListener']"
	[Register ("com/galvorio/torrelio/ads/instreamad/InstreamMediaStateListener", "", "Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerInvoker")]
	public partial interface IInstreamMediaStateListener : IJavaObject, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamMediaStateListener']/method[@name='onMediaCompletion' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onMediaCompletion", "(I)V", "GetOnMediaCompletion_IHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerInvoker, Galvorio.Torrelio.AdsInstream")]
		void OnMediaCompletion (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamMediaStateListener']/method[@name='onMediaError' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("onMediaError", "(III)V", "GetOnMediaError_IIIHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerInvoker, Galvorio.Torrelio.AdsInstream")]
		void OnMediaError (int p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamMediaStateListener']/method[@name='onMediaPause' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onMediaPause", "(I)V", "GetOnMediaPause_IHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerInvoker, Galvorio.Torrelio.AdsInstream")]
		void OnMediaPause (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamMediaStateListener']/method[@name='onMediaProgress' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("onMediaProgress", "(II)V", "GetOnMediaProgress_IIHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerInvoker, Galvorio.Torrelio.AdsInstream")]
		void OnMediaProgress (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamMediaStateListener']/method[@name='onMediaStart' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onMediaStart", "(I)V", "GetOnMediaStart_IHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerInvoker, Galvorio.Torrelio.AdsInstream")]
		void OnMediaStart (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamMediaStateListener']/method[@name='onMediaStop' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onMediaStop", "(I)V", "GetOnMediaStop_IHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaStateListenerInvoker, Galvorio.Torrelio.AdsInstream")]
		void OnMediaStop (int p0);

	}
}
