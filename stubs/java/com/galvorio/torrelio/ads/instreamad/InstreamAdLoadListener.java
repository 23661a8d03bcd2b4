// Stand-in for the ad SDK's InstreamAdLoadListener (not the SDK).
package com.galvorio.torrelio.ads.instreamad;

import java.util.List;

public interface InstreamAdLoadListener {
    void onAdLoaded(List<InstreamAd> ads);

    void onAdFailed(int errorCode);
}
