using Android.Runtime;

namespace Galvorio.Torrelio.Ads
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']"
    [Register ("com/galvorio/torrelio/ads/mx", "", "Galvorio.Torrelio.Ads.ICodeReceiverInvoker")]
    public interface ICodeReceiver : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']/method[@name='I' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("I", "(I)V", "GetI_IHandler:Galvorio.Torrelio.Ads.ICodeReceiverInvoker, Galvorio.Torrelio.AdsInstream")]
        void SetIndex (int p0);
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']/method[@name='V' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("V", "(I)V", "GetV_IHandler:Galvorio.Torrelio.Ads.ICodeReceiverInvoker, Galvorio.Torrelio.AdsInstream")]
        void SetValue (int p0);
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']/method[@name='Z' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("Z", "(I)V", "GetZ_IHandler:Galvorio.Torrelio.Ads.ICodeReceiverInvoker, Galvorio.Torrelio.AdsInstream")]
        void SetFlag (int p0);
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']/method[@name='Code' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("Code", "(I)V", "GetCode_IHandler:Galvorio.Torrelio.Ads.ICodeReceiverInvoker, Galvorio.Torrelio.AdsInstream")]
        void Code (int p0);
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']/method[@name='Code' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register ("Code", "(II)V", "GetCode_IIHandler:Galvorio.Torrelio.Ads.ICodeReceiverInvoker, Galvorio.Torrelio.AdsInstream")]
        void Code (int p0, int p1);
        
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads']/interface[@name='mx']/method[@name='Code' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register ("Code", "(III)V", "GetCode_IIIHandler:Galvorio.Torrelio.Ads.ICodeReceiverInvoker, Galvorio.Torrelio.AdsInstream")]
        void Code (int p0, int p1, int p2);
    }
}
