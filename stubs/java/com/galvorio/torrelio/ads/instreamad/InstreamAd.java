// Stand-in for the ad SDK's InstreamAd (not the SDK): an ad that lasts a few hundred milliseconds.
package com.galvorio.torrelio.ads.instreamad;

public class InstreamAd {
    final int durationMillis;

    InstreamAd(int durationMillis) {
        this.durationMillis = durationMillis;
    }

    @Override
    public String toString() {
        return "InstreamAd(" + durationMillis + " ms)@" + Integer.toHexString(System.identityHashCode(this));
    }
}
