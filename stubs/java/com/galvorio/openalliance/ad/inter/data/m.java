// Stand-in for the ad SDK's class m (not the SDK): an ad data entry with nothing in it.
package com.galvorio.openalliance.ad.inter.data;

public class m {
    public m() {
    }
}
