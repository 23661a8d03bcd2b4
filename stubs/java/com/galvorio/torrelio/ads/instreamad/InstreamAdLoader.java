// Stand-in for the ad SDK's InstreamAdLoader (not the SDK): loadAd() answers at once, on the
// caller's thread, with two new short ads, or with a failure for an empty ad id.
package com.galvorio.torrelio.ads.instreamad;

import android.content.Context;
import java.util.ArrayList;
import java.util.List;

public final class InstreamAdLoader {
    /** What onAdFailed reports for an empty ad id. */
    public static final int ERROR_INVALID_AD_ID = 3;

    private final String adId;
    private final InstreamAdLoadListener listener;

    private InstreamAdLoader(Builder builder) {
        adId = builder.adId;
        listener = builder.listener;
    }

    public void loadAd() {
        if (listener == null)
            return;
        if (adId == null || adId.isEmpty()) {
            listener.onAdFailed(ERROR_INVALID_AD_ID);
            return;
        }
        List<InstreamAd> ads = new ArrayList<>();
        ads.add(new InstreamAd(300));
        ads.add(new InstreamAd(400));
        listener.onAdLoaded(ads);
    }

    public static final class Builder {
        private final String adId;
        private InstreamAdLoadListener listener;

        public Builder(Context context, String adId) {
            this.adId = adId;
        }

        public Builder setInstreamAdLoadListener(InstreamAdLoadListener listener) {
            this.listener = listener;
            return this;
        }

        public InstreamAdLoader build() {
            return new InstreamAdLoader(this);
        }
    }
}
