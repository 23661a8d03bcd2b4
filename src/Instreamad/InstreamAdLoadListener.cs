using Android.Runtime;

namespace Galvorio.Torrelio.Ads.Instreamad
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamAdLoadListener']"
    [Register ("com/galvorio/torrelio/ads/instreamad/InstreamAdLoadListener", "", "Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListenerInvoker")]
    public interface IInstreamAdLoadListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamAdLoadListener']/method[@name='onAdFailed' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("onAdFailed", "(I)V", "GetOnAdFailed_IHandler:Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListenerInvoker, Galvorio.Torrelio.AdsInstream")]
        void OnAdFailed (int p0);
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamAdLoadListener']/method[@name='onAdLoaded' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.galvorio.torrelio.ads.instreamad.InstreamAd&gt;']]"
        [Register ("onAdLoaded", "(Ljava/util/List;)V", "GetOnAdLoaded_Ljava_util_List_Handler:Galvorio.Torrelio.Ads.Instreamad.IInstreamAdLoadListenerInvoker, Galvorio.Torrelio.AdsInstream")]
        void OnAdLoaded (global::System.Collections.Generic.IList<global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd> p0);
    }
}
