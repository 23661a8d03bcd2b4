// Stand-in for a Java object of the ad SDK that implements mx (not the SDK): it records the calls
// that it gets, and toString() lists them. It implements my and mr too, so that it stands for a
// Java object of each of those interfaces.
package com.galvorio.torrelio.ads;

public class RecordingReceiver implements mx, my, mr {
    private final StringBuilder calls = new StringBuilder();

    private synchronized void record(String call) {
        calls.append(calls.length() == 0 ? "" : " ").append(call);
    }

    public void I(int index) { record("I(" + index + ")"); }

    public void V(int value) { record("V(" + value + ")"); }

    public void Z(int flag) { record("Z(" + flag + ")"); }

    public void Code(int a) { record("Code(" + a + ")"); }

    public void Code(int a, int b) { record("Code(" + a + "," + b + ")"); }

    public void Code(int a, int b, int c) { record("Code(" + a + "," + b + "," + c + ")"); }

    @Override
    public synchronized String toString() {
        return calls.toString();
    }
}
