// Stand-in for the ad SDK's InstreamView (not the SDK): a small player that draws nothing. A shared
// daemon timer plays each ad for its duration, in ticks, and reports to the listeners: the ad
// change, start, progress per tick and completion for each ad in turn, idle after the last.
package com.galvorio.torrelio.ads.instreamad;

import android.content.Context;
import android.view.View;
import com.galvorio.torrelio.ads.MediaMuteListener;
import java.util.ArrayList;
import java.util.List;
import java.util.Timer;
import java.util.TimerTask;

public final class InstreamView extends View {

    public interface OnInstreamAdClickListener {
        void onClick();
    }

    /** What onMediaError reports when play() has no ad to play. */
    public static final int ERROR_NO_AD = 1;
    static final int TICK_MILLIS = 50;
    private static final Timer timer = new Timer("InstreamView", true);

    private TimerTask task;
    private List<InstreamAd> ads = new ArrayList<>();
    private int index;
    private int position;
    private boolean muted;
    private InstreamMediaStateListener stateListener;
    private InstreamMediaChangeListener changeListener;
    private MediaMuteListener muteListener;
    private OnInstreamAdClickListener clickListener;
    private View callToActionView;
    private List<View> overlays = new ArrayList<>();

    public InstreamView(Context context) {
        super(context);
    }

    public synchronized void setInstreamAds(List<InstreamAd> ads) {
        cancelTask();
        this.ads = new ArrayList<>(ads);
        index = 0;
        position = 0;
        if (!this.ads.isEmpty() && changeListener != null)
            changeListener.onSegmentMediaChange(this.ads.get(0));
    }

    public synchronized void play() {
        if (index >= ads.size()) {
            if (stateListener != null)
                stateListener.onMediaError(position, ERROR_NO_AD, 0);
            return;
        }
        if (task != null)
            return;
        task = new TimerTask() {
            @Override
            public void run() {
                tick(this);
            }
        };
        if (stateListener != null)
            stateListener.onMediaStart(position);
        timer.scheduleAtFixedRate(task, TICK_MILLIS, TICK_MILLIS);
    }

    private synchronized void tick(TimerTask current) {
        if (current != task)
            return;
        int duration = ads.get(index).durationMillis;
        position = Math.min(position + TICK_MILLIS, duration);
        if (stateListener != null)
            stateListener.onMediaProgress(position * 100 / duration, position);
        if (position < duration)
            return;
        if (stateListener != null)
            stateListener.onMediaCompletion(position);
        position = 0;
        if (++index >= ads.size()) {
            cancelTask();
            return;
        }
        if (changeListener != null)
            changeListener.onSegmentMediaChange(ads.get(index));
        if (stateListener != null)
            stateListener.onMediaStart(position);
    }

    private void cancelTask() {
        if (task != null)
            task.cancel();
        task = null;
    }

    public synchronized void pause() {
        cancelTask();
        if (stateListener != null)
            stateListener.onMediaPause(position);
    }

    public synchronized void stop() {
        cancelTask();
        if (stateListener != null)
            stateListener.onMediaStop(position);
        position = 0;
    }

    public void onClose() {
        stop();
    }

    public synchronized void destroy() {
        stop();
        ads = new ArrayList<>();
        index = 0;
        stateListener = null;
        changeListener = null;
        muteListener = null;
        clickListener = null;
        callToActionView = null;
        overlays = new ArrayList<>();
    }

    public synchronized boolean isPlaying() {
        return task != null;
    }

    public synchronized void mute() {
        muted = true;
        if (muteListener != null)
            muteListener.onMute();
    }

    public synchronized void unmute() {
        muted = false;
        if (muteListener != null)
            muteListener.onUnmute();
    }

    @Override
    public boolean performClick() {
        OnInstreamAdClickListener listener;
        synchronized (this) {
            listener = clickListener;
        }
        if (listener == null)
            return super.performClick();
        listener.onClick();
        return true;
    }

    public synchronized View getCallToActionView() {
        return callToActionView;
    }

    public synchronized void setCallToActionView(View view) {
        callToActionView = view;
    }

    public synchronized void registerOverlays(List<View> views) {
        overlays = new ArrayList<>(views);
    }

    public synchronized void setInstreamMediaStateListener(InstreamMediaStateListener listener) {
        stateListener = listener;
    }

    public synchronized void setInstreamMediaChangeListener(InstreamMediaChangeListener listener) {
        changeListener = listener;
    }

    public synchronized void setMediaMuteListener(MediaMuteListener listener) {
        muteListener = listener;
    }

    public synchronized void setOnInstreamAdClickListener(OnInstreamAdClickListener listener) {
        clickListener = listener;
    }

    public synchronized void removeInstreamMediaStateListener() {
        stateListener = null;
    }

    public synchronized void removeInstreamMediaChangeListener() {
        changeListener = null;
    }

    public synchronized void removeMediaMuteListener() {
        muteListener = null;
    }

    @Override
    public synchronized String toString() {
        return "InstreamView[ads=" + ads.size() + ", index=" + index + ", position=" + position
                + ", playing=" + (task != null) + ", muted=" + muted + ", overlays=" + overlays + "]";
    }
}
