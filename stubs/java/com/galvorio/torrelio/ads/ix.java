// Stand-in for the ad SDK's class ix (not the SDK): an ad holder with nothing in it.
package com.galvorio.torrelio.ads;

public class ix {
    public ix() {
    }
}
