// Stand-in for the ad SDK's InstreamMediaChangeListener (not the SDK).
package com.galvorio.torrelio.ads.instreamad;

public interface InstreamMediaChangeListener {
    void onSegmentMediaChange(InstreamAd ad);
}
