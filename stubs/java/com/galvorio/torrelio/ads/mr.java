// Stand-in for the ad SDK's interface mr (not the SDK): an ad request handler with no methods.
package com.galvorio.torrelio.ads;

public interface mr {
}
