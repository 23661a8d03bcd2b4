/*
 * Checks that AdCodeProvider.Code gives back one managed peer for a single shared Java object,
 * whose Java toString names its class.
 */
using Galvorio.Torrelio.Ads;
using Xunit;

namespace Galvorio.Torrelio.AdsInstream.Tests {

	public class AdCodeProviderTests {

		[Fact]
		public void CodeReturnsTheSharedJavaObjectAsOneManagedPeer ()
		{
			AdCodeProvider first = AdCodeProvider.Code ();

			Assert.NotNull (first);
			Assert.Same (first, AdCodeProvider.Code ());
			Assert.StartsWith ("com.galvorio.torrelio.ads.eu@", first.ToString ());
		}
	}
}
