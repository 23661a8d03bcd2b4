// Stand-in for the ad SDK's MediaMuteListener (not the SDK).
package com.galvorio.torrelio.ads;

public interface MediaMuteListener {
    void onMute();

    void onUnmute();
}
