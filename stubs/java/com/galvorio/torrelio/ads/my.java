// Stand-in for the ad SDK's interface my (not the SDK): an ad event listener with no methods.
package com.galvorio.torrelio.ads;

public interface my {
}
