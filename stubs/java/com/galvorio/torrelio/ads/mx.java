// Stand-in for the ad SDK's interface mx (not the SDK): a receiver of codes.
package com.galvorio.torrelio.ads;

public interface mx {
    void I(int index);

    void V(int value);

    void Z(int flag);

    void Code(int a);

    void Code(int a, int b);

    void Code(int a, int b, int c);
}
