// Stand-in for the ad SDK's class eu (not the SDK): Code() hands out one shared instance.
package com.galvorio.torrelio.ads;

public class eu {
    private static final eu shared = new eu();

    public static eu Code() {
        return shared;
    }
}
