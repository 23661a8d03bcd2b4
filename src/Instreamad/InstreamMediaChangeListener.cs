using Android.Runtime;

namespace Galvorio.Torrelio.Ads.Instreamad
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamMediaChangeListener']"
    [Register ("com/galvorio/torrelio/ads/instreamad/InstreamMediaChangeListener", "", "Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaChangeListenerInvoker")]
    public interface IInstreamMediaChangeListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.instreamad']/interface[@name='InstreamMediaChangeListener']/method[@name='onSegmentMediaChange' and count(parameter)=1 and parameter[1][@type='com.galvorio.torrelio.ads.instreamad.InstreamAd']]"
        [Register ("onSegmentMediaChange", "(Lcom/galvorio/torrelio/ads/instreamad/InstreamAd;)V", "GetOnSegmentMediaChange_Lcom_galvorio_torrelio_ads_instreamad_InstreamAd_Handler:Galvorio.Torrelio.Ads.Instreamad.IInstreamMediaChangeListenerInvoker, Galvorio.Torrelio.AdsInstream")]
        void OnSegmentMediaChange (global::Galvorio.Torrelio.Ads.Instreamad.InstreamAd p0);
    }
}
