// Stand-in for the ad SDK's InstreamMediaStateListener (not the SDK).
package com.galvorio.torrelio.ads.instreamad;

public interface InstreamMediaStateListener {
    void onMediaStart(int position);

    void onMediaProgress(int percent, int position);

    void onMediaPause(int position);

    void onMediaStop(int position);

    void onMediaCompletion(int position);

    void onMediaError(int position, int errorCode, int extra);
}
