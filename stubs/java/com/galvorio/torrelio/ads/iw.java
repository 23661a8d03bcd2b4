// Stand-in for the ad SDK's class iw (not the SDK): it keeps its context and request handler and
// records each call with its arguments; toString() returns the latest record, at first the
// constructor's.
package com.galvorio.torrelio.ads;

import android.content.Context;
import com.galvorio.openalliance.ad.inter.data.m;

public class iw {
    private final Context context;
    private final mr handler;
    private String latest;

    public iw(Context context, mr handler) {
        this.context = context;
        this.handler = handler;
        latest = "iw(" + context + "," + handler + ")";
    }

    public void Code() { latest = "Code()"; }

    public void Code(boolean value) { latest = "Code(" + value + ")"; }

    public void Code(m entry) { latest = "Code(" + entry + ")"; }

    public void Code(String text) { latest = "Code(" + (text == null ? "null" : "\"" + text + "\"") + ")"; }

    public void Code(long a, int b) { latest = "Code(" + a + "," + b + ")"; }

    public void Code(long a, int b, Integer c) { latest = "Code(" + a + "," + b + "," + c + ")"; }

    public void V() { latest = "V()"; }

    @Override
    public String toString() {
        return latest;
    }
}
